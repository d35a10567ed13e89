/*
 * Declares the delegates for connection and data events and the ICyririoClient contract:
 * connecting and disconnecting, sending raw text, XML and typed commands in blocking and
 * non-blocking forms, sending firmware and images, and reading files and lists, with the current
 * COM port exposed.
 */
namespace LORVINOR.Foundation.Communication.Cyririo
{
	public delegate void SensorConnectedHandler(bool connected);
}

namespace LORVINOR.Foundation.Communication.Cyririo.Device
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using LORVINOR.Foundation.Communication.Cyririo.Message;

	/// <summary>
	/// Delegat wenn Daten empfangen werden.
	/// </summary>
	/// <param name="message"></param>
	public delegate void CyririoDataReceivedEventHandler(CyririoMessage message);
	public delegate void CyririoDataSentEventHandler(CyririoDataSent pc);

	public interface ICyririoClient
	{
		bool Connected { get;}
		void Disconnect();
		void Connect();
		void SendRawData(string data);
		bool SendRawDataBlocking(string data, char answerType, out string receivedData);
		void SendXmlCommand(string data);
		/// <summary>
		/// Updated die DSP
		/// </summary>
		/// <param name="data">firmwarefilename.hox</param>
		void SendFirmwareDsp(string data);
		void SendImage(Image image);
		void SendCommandData(char commandType, string data);
		void SendCommandDataNonBlocking(char commandType, string data);
		/// <summary>
		/// The three blocking overloads differ only in whether an answer type is given and whether
		/// the received text is passed back.
		/// </summary>
		bool SendCommandDataBlocking(char commandType, string data, char answerType, out string receivedData);
		bool SendCommandDataBlocking(char commandType, string data, out string receivedData);
		bool SendCommandDataBlocking(char commandType, string data);
		bool SnapFile(string fileName, out MemoryStream fileData);
		bool GetJsLicenseList(out List<string> files);
		bool GetFileList(bool incHiddenFiles, out List<String> files);

		string CurrentComPort { get; }
	}
}
