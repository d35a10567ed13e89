/*
 * Holds one received frame as a type character plus its payload bytes. CyririoTransport queues
 * these in Responses and uses 'z' when no type is recognized.
 */
using System;

namespace LORVINOR.Foundation.Communication.Cyririo.Transport
{
	public class CommandPair
	{
		#region Attribute
		private byte[] _data;
		private char _commandType;
		#endregion

		#region Properties
		public char CommandType
		{
			get
			{
				return _commandType;
			}
			set
			{
				_commandType = value;
			}
		}
		
		/// <summary>
		/// Der DatenString der Nachricht im Command-Format.
		/// </summary>
		public byte[] Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
		#endregion

		#region Ctor

		public CommandPair()
		{
		}
		public CommandPair(char commandType, byte[] data)
		{
			CommandType = commandType;
			Data = data;
		}

		#endregion

	}
}
