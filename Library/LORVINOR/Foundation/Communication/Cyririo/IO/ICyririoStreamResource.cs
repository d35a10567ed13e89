/*
 * Abstracts the byte stream under a transport: connection state, raw reads and writes, a count of
 * waiting bytes, and serial line settings.
 */
using System.IO.Ports;

namespace LORVINOR.Foundation.Communication.Cyririo.IO
{
	public delegate void SerialConnectionDataReceivedEventHandler();

	public interface ICyririoStreamResource
	{
		bool Connected { get;}
		void Disconnect();
		void Connect();
		void Write(byte[] buffer, int offset, int count);
		int Read(byte[] buffer, int offset, int count);
		int ReadByte();
		/// <summary>
		/// CyririoTransport keeps reading frames while this stays above zero.
		/// </summary>
		int DataAvailable { get; }
		string CurrentComPort { get; }
		int Baudrate { get; set; }
		Parity Paritaet { get; set; }
		int Datenbit { get; set; }
		StopBits Stopbit { get; set; }
	}
}
