namespace LORVINOR.Foundation.Communication.Cyririo.Message
{
	using System;
	using System.Text;

	public partial class CyririoMessage
	{
		#region ICyririoMessage Members

		/// <summary>
		/// Reads a frame as GenerateData builds it: [type code][length][payload][0], without the
		/// prefix and the checksum.
		/// </summary>
		/// <param name="frame">The frame bytes.</param>
		public void Initialize(byte[] frame)
		{
			CommandType = Convert.ToChar(frame[0]);
			DataString = Encoding.Default.GetString(frame, 2, frame[1]);
			MemoryStream = null;
		}

		/// <summary>
		/// The frame of GenerateData as hex pairs separated by spaces, e.g. "31 00 00", the form
		/// that DoubleHexStringToByteArray reads back.
		/// </summary>
		/// <param name="data">The frame as hex text.</param>
		public void GenerateData(out string data)
		{
			byte[] bytes;
			ushort buildHeader;
			GenerateData(out bytes, out buildHeader);
			data = BitConverter.ToString(bytes).Replace('-', ' ');
		}
		#endregion
	}
}
