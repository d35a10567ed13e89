/*
 * Turns a typed command into the bytes a transport writes. GenerateData switches on CommandType.
 * Most types give the layout {type, length, payload, 0} with buildHeader 1, so CyririoTransport
 * wraps the bytes in its four-byte send prefix and two CRC bytes. '$' parses DataString as hex
 * pairs to get the payload, and 't', 'B' and '0' send the DataString bytes as they are. The static
 * factory returns an empty message.
 */
namespace LORVINOR.Foundation.Communication.Cyririo.Message
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	

	#region CyririoMessage

	public partial class CyririoMessage : ICyririoMessage
	{
		string _dataString;
		char _typeCode;
		private MemoryStream _memoryStream;

		public CyririoMessage()
		{
		}

		public CyririoMessage(char commandType, string data)
		{
			CommandType = commandType;
			DataString = data;
			MemoryStream = null;
		}

		public CyririoMessage(char commandType, MemoryStream ms)
		{
			CommandType = commandType;
			DataString = String.Empty;
			MemoryStream = ms;
		}

		/// <summary>
		/// Der Datenstring der Nachricht.
		/// </summary>
		public string DataString
		{
			get
			{
				return _dataString;
			}
			set
			{
				_dataString = value;
			}
		}

		/// <summary>
		///Gibt an, welche Art des Befehls es ist.
		/// </summary>
		public char CommandType
		{
			get
			{
				return _typeCode;
			}
			set
			{
				_typeCode = value;
			}
		}

		/// <summary>
		/// Der Datenstrom des Bildes.
		/// </summary>
		public MemoryStream MemoryStream
		{
			get
			{
				return _memoryStream;
			}
			set
			{
				_memoryStream = value;
			}
		}


		#region ICyririoMessage Members

		public void GenerateData(out byte[] data, out ushort buildHeader)
		{
			string strLength;
			byte stringLength;
			byte[] dataArray;
		
			// Example: type 'X' with DataString "AB" goes through the default branch and gives
			// {0x58, 0x02, 0x41, 0x42, 0x00}.
			switch (CommandType)
			{
				// A trigger frame is always four bytes, {'#', 1, value, 0}. Values above 255 are
				// replaced by 1, and text that is not a number throws in Convert.
				case '#':
					//Trigger
					if(Convert.ToInt16(DataString) > 255)
					{
						DataString = "1";
					}
					strLength = String.Format("{0:X2}", 1);
					stringLength = Convert.ToByte(strLength,16);
					data = new byte[4];
					data[1] = stringLength;
					data[2] = Convert.ToByte(DataString);
					break;

				case 'P':
					//Senden eines SQT-Datenstreams.
					strLength = String.Format("{0:X2}", DataString.Length);
					// Formatting the length as hex and parsing it back yields the length itself.
					// Above 255 characters Convert.ToByte throws OverflowException.
					stringLength = Convert.ToByte(strLength,16);
					data = new byte[DataString.Length + 3];
					data[1] = stringLength;
					Encoding.Default.GetBytes(DataString).CopyTo(data, 2);
					break;

				case '$':	// Senden Hexdaten HexString2Bin.BIN
					strLength = String.Format("{0:X2}", DataString.Length);
					stringLength = Convert.ToByte(strLength,16);
					if(DataString.Length > 0)
					{
						// Spaces are removed first, so "01 A2" gives {0x01, 0xA2} and the frame
						// {'$', 2, 0x01, 0xA2, 0}.
						dataArray = DoubleHexStringToByteArray(DataString);
						strLength = String.Format("{0:X2}", dataArray.Length);
						stringLength = Convert.ToByte(strLength,16);
						data = new byte[dataArray.Length + 3];
						data[1] = stringLength;
						dataArray.CopyTo(data, 2);
					}
					else
					{
						data = new byte[3];
						data[1] = 0;
					}
					break;

				case 't':
				case 'B':
				case '0': // Hilfeseite holen
					// These types skip the frame layout: there is no type byte, length or trailing
					// zero, and buildHeader 0 makes the transport write the bytes without prefix
					// or CRC.
					data = Encoding.Default.GetBytes(DataString);
					buildHeader = 0;
					return;

				case 'Y': // Aknowledge
					data = new byte[4];
					data[1] = 1;
					// DataString holds the packet number as decimal text. CyririoTransport sends
					// this after a received package passes its CRC check.
					data[2] = Convert.ToByte(DataString);
					break;
				default:
					strLength = String.Format("{0:X2}", DataString.Length);
					stringLength = Convert.ToByte(strLength,16);
					data = new byte[DataString.Length + 3];
					data[1] = stringLength;
					Encoding.Default.GetBytes(DataString).CopyTo(data, 2);
					break;
			}

			data[0] = Convert.ToByte(_typeCode);
			data[data.Length-1] = 0;
			buildHeader = 1;
		}
		#endregion

		private byte[] DoubleHexStringToByteArray(string s)
		{
 			if(s == String.Empty)
			{
				return new byte[0];
			}
			else
			{
				s = s.Replace(" ","");
			}
			byte[] buffer = new byte[s.Length/2];
			for (int index=0; index < s.Length; index=index+2)
			{
				try
				{
					// A trailing odd digit is dropped and a pair that is not valid hex stays 0,
					// because the exception is swallowed.
					buffer[(index/2)] = Convert.ToByte(s.Substring(index,2),16);
				}
				catch{}
			}
			return buffer;
		}		
	}
	#endregion

	#region CyririoMessageFactory

	static class CyririoMessageFactory
	{
		/// <summary>
		/// Erzeugt eine Instanz einer Mahmessage für SEFZ-Commands.
		/// </summary>
		public static ICyririoMessage CreateCyririoMessage()
		{
			return new CyririoMessage();
		}
	}
	#endregion
}
