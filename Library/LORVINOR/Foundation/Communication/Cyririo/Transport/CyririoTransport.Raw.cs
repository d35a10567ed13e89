namespace LORVINOR.Foundation.Communication.Cyririo.Transport
{
	using System;
	using LORVINOR.Foundation.Communication.Cyririo.IO;
	using LORVINOR.Foundation.Communication.Cyririo.Message;

	internal partial class CyririoTransport
	{
		/// <summary>
		/// Sendet Text ohne Rahmen, wie ein 't'-Befehl: die Bytes in Encoding.Default, ohne Prefix
		/// und ohne Checksumme.
		/// </summary>
		/// <param name="data">Der Text.</param>
		internal override void SendRawData(string data)
		{
			SendMessage(new CyririoMessage('t', data));
		}

		/// <summary>
		/// Liest die Bytes, die gerade am Port anstehen.
		/// </summary>
		/// <param name="streamResource">Der Port.</param>
		/// <returns>Die gelesenen Bytes, leer wenn nichts ansteht.</returns>
		private byte[] ReadRequestResponse(ICyririoStreamResource streamResource)
		{
			byte[] buffer = new byte[streamResource.DataAvailable];
			int read = streamResource.Read(buffer, 0, buffer.Length);
			Array.Resize(ref buffer, read);
			return buffer;
		}
	}
}
