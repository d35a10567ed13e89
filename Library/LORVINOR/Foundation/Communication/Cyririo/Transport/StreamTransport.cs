/*
 * Base class for transports over an ICyririoStreamResource. It keeps the resource given at
 * construction and forwards connect, disconnect, connection state, the waiting byte count and the
 * port name to it. Subclasses such as CyririoTransport supply message framing, raw sending and
 * request reading.
 */
namespace LORVINOR.Foundation.Communication.Cyririo.Transport
{
	using LORVINOR.Foundation.Communication.Cyririo.IO;
	using LORVINOR.Foundation.Communication.Cyririo.Message;

	public delegate void LrRawDataReceivedEventHandler(bool succ, byte[] data);

	public abstract class StreamTransport
	{
		#region Member
		protected ICyririoStreamResource _streamResource;
		#endregion 

		#region Ctor
		/// <summary>
		/// The resource is stored as given with no null check, so a null resource fails only when a
		/// member first uses it.
		/// </summary>
		internal StreamTransport(ICyririoStreamResource streamResource)
		{
			_streamResource = streamResource;
		}
		#endregion

		#region Absract Members
		internal abstract void SendMessage(ICyririoMessage message);
		internal abstract void SendRawData(string data);
		internal abstract byte[] ReadRequest();
		#endregion


		#region Public Members

		protected ICyririoStreamResource StreamResource
		{
			get
			{
				return _streamResource;
			}
		}

		internal void Disconnect()
		{
			StreamResource.Disconnect();
		}

		internal bool Connected
		{
			get
			{
				return StreamResource.Connected ;
			}
		}

		internal void Connect()
		{
			StreamResource.Connect();
		}

		internal int DataAvailable
		{
			get
			{
				return StreamResource.DataAvailable;
			}
		}

		internal string CurrentComPort
		{
			get
			{
				return StreamResource.CurrentComPort;
			}
		}

		#endregion
	}
}
