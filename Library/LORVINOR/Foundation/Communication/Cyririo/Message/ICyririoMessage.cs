namespace LORVINOR.Foundation.Communication.Cyririo.Message
{
	/// <summary>
	/// Builds and parses protocol frames. The buildHeader output of GenerateData is the header flag,
	/// where 1 means add prefix and checksum.
	/// </summary>
	public interface ICyririoMessage
	{
		void Initialize(byte[] frame);
		void GenerateData(out byte[] data, out ushort buildHeader);
		void GenerateData(out string data);
	}
}
