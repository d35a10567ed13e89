namespace LORVINOR.Foundation.Communication.Cyririo.Transport
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Collections;
	using System.IO.Ports;
	using LORVINOR.Foundation.Communication.Cyririo.IO;
	using LORVINOR.Foundation.Communication.Cyririo.Message;

	internal partial class CyririoTransport : StreamTransport
	{
		private int errorCounter;

		#region Constants
		/// <summary>
		/// Prefix für das Senden von Package wird bei SendMessage hinzugefügt.
		/// </summary>
		private readonly byte[] SENDPREFIX = { 0xEE, 0xEE, 0xEE, 0xEE, };			
		/// <summary>
		/// Prefix zum Erkennen eigentliches Data.
		/// </summary>
		internal readonly byte[] PACKET_PREFIX = { 0x01, 0x58, 0x52, 0x31, };
		/// <summary>
		/// Only the first four bytes are compared at the start of a reply; all six are checked
		/// inside package data.
		/// </summary>
		internal readonly byte[] RAW_PREFIX = { 0x01, 0x58, 0x1E, 0x61, 0x70, 0x2f }; 
		#endregion

		/// <summary>
		/// Innerhalb der Sammlung stehen nur "Paare" aus Typecode und Datenstring.
		/// </summary>
		private Queue<CommandPair> _responses = new Queue<CommandPair>();

		/// <summary>
		/// Requires a SerialPortAdapter; any other resource throws on the cast. Each serial data
		/// event runs one ReadDataPair.
		/// </summary>
		internal CyririoTransport(ICyririoStreamResource streamResource)
			: base(streamResource)
		{
			((SerialPortAdapter)streamResource).serialDataReceived += CyririoTransport_serialDataReceived;
		}


		/// <summary>
		/// Sendet eine SEFZ - Nachricht.
		/// </summary>
		/// <param name="message">Nachricht im SEFZ-Format.</param>
		internal override void SendMessage(ICyririoMessage message)
		{
			byte[] data = null;
			ushort buildHeader = 0;
			message.GenerateData(out data, out buildHeader);

			byte[] reqBytes = default(byte[]);

			if (buildHeader == 1)
			{
				reqBytes = GenerateHeader(data);
			}
			else
			{
				reqBytes = data;
			}

			StreamResource.Write(reqBytes, 0, reqBytes.Length);
		}


		/// <summary>
		/// Frame is prefix + data + 2 checksum bytes, computed over data only. Since data already
		/// ends in a zero byte, the checksum overwrites that byte and the last data byte, e.g.
		/// 4+4+2=10 bytes with the checksum at 8 and 9.
		/// </summary>
		private byte[] GenerateHeader(byte[] data)
		{
			byte[] crcValue = DoubleHexStringToByteArray(CalculateCrc14(data));

			byte[] request = new byte[SENDPREFIX.Length + data.Length + crcValue.Length];

			SENDPREFIX.CopyTo(request, 0);
			data.CopyTo(request, SENDPREFIX.Length);
			crcValue.CopyTo(request, request.Length - 2);
			return request;
		}

		/// <summary>
		/// Erstellt die CRC (Kennzeichnet einen Chiffrierten oder Hasfunktions-wert)
		/// </summary>
		/// <param name="data">Daten der Message.</param>
		/// <returns>crcoutput as string.</returns>
		private string CalculateCrc14(byte[] data)
		{
			// Under two bytes gives no checksum, leaving the frame two bytes short so the copy at
			// Length-2 overlays the data.
			if (data.Length < 2)
			{
				return String.Empty;
			} 

			
			// Masks bit 7 of both bytes so neither checksum byte exceeds 0x7F.
			return String.Format("{0:X4}", CalculateCrc16(data) & 0x7F7F);
		}

		/// <summary>
		/// Erstellt Lookup die CRC.
		/// </summary>
		/// <param name="data">Die Daten der Message.</param>
		/// <returns>Die crc</returns>
		private int CalculateCrc16(byte[] data)
		{
			if (data.Length < 2)
			{
				return 0;
			}

			int count = data.Length;
			int crc = 0;

			for (int i = 0; i < count; i++)
			{
				// Table-driven 16-bit CRC; the cast keeps the shifted value within 16 bits before
				// indexing.
				crc = (ushort)(crc << 8) ^ 
					Crc16Lookup.crcTab[(ushort)(crc >> 8) ^ data[i]];
			}
			return crc;
		}

		private byte[] DoubleHexStringToByteArray(string s)
		{
			if (s == String.Empty)
			{
				return new byte[0];
			}
			else
			{
				s = s.Replace(" ", "");
			}
			byte[] buffer = new byte[s.Length / 2];
			for (int index = 0; index < s.Length; index = index + 2)
			{
				try
				{
					buffer[(index / 2)] = Convert.ToByte(s.Substring(index, 2), 16);
				}
				catch { }
			}
			return buffer;
		}

		public Queue<CommandPair> Responses
		{
			get
			{
				return _responses;
			}
		}

		internal enum CurrentMode
		{
			RAW_MODE_Z,
			RAW_MODE_NON_Z,
			PACKAGE_MODE_Z,
			PACKAGE_MODE_NON_Z,
			PACKAGE_MODE,
			UNDEFINED
		}

		/// <summary>
		/// Prefix einer Nachricht ohne Daten.
		/// </summary>
		internal static class RawNonZPrefix
		{
			public const int Prefix = 0;
			public const int PacketType = 6;
			public const int PrefixLength = 7;
		}

		/// <summary>
		/// Prefix einer Nachricht mit Daten.
		/// </summary>
		internal static class PackagePrefix
		{
			public const int Prefix = 0;
			public const int ReaderId = 4;
			public const int PacketNumber = 8;
			public const int TimeStamp = 9;
			public const int DataSize = 13;
			public const int PrefixLength = 15;
		}

		/// <summary>
		/// Liest die Information der Prefixe der ankommenden Bytes.
		/// </summary>
		public void ReadDataPair()
		{
			// Reads four bytes to identify the reply type. A short read with some bytes already in
			// hand is handled as unframed text; with none it returns without queueing.
			CurrentMode mode = CurrentMode.UNDEFINED;
			//Array für NichtZDaten
			byte[] rawNonZData = new byte[RawNonZPrefix.PrefixLength];
			//Array für Daten in Packages.
			byte[] packageData = new byte[PackagePrefix.PrefixLength];
			//Suchen des Prefix. Schrittweise.
			byte[] prefixSearch = new byte[4];
			int rawDataLength = 0;
			int searchPos = 0;
			int result;

			while (searchPos < prefixSearch.Length && mode != CurrentMode.RAW_MODE_Z)
			{
				result = 
					((SerialPortAdapter)_streamResource).Read(
					prefixSearch, 
					searchPos, 
					prefixSearch.Length - searchPos);
				searchPos += result;

				if (result == 0)
				{
					if (searchPos > 0)
					{
						//keine weiteren Daten, aber Daten in Array
						mode = CurrentMode.RAW_MODE_Z;
					}
					else
					{
						//keine Daten.
						return;
					}
				}
			}

			//CASE1: Daten ohne Z
			if (prefixSearch[0] == RAW_PREFIX[0] &&
				prefixSearch[1] == RAW_PREFIX[1] &&
				prefixSearch[2] == RAW_PREFIX[2] &&
				prefixSearch[3] == RAW_PREFIX[3])
			{
				mode = CurrentMode.RAW_MODE_NON_Z;
				Array.Copy(prefixSearch, rawNonZData, prefixSearch.Length);
				rawDataLength = prefixSearch.Length;
				//Hole erstmal den Rest der RAW-Message, max Länge insgesamt 7.
				while (rawDataLength < RawNonZPrefix.PrefixLength)
				{
					result =
						((SerialPortAdapter)_streamResource).Read(
						rawNonZData,
						rawDataLength,
						RawNonZPrefix.PrefixLength - rawDataLength);

					rawDataLength += result;

					//Wenn kein Ergebnis, soll zurückgesetzt werden.
					if (result == 0)
					{
						handlePackageError();
						return;
					}
				}
			}
			else if (	//CASE2: Daten mit Package
				prefixSearch[0] == PACKET_PREFIX[0] &&
				prefixSearch[1] == PACKET_PREFIX[1] &&
				prefixSearch[2] == PACKET_PREFIX[2] &&
				prefixSearch[3] == PACKET_PREFIX[3])
			{
				mode = CurrentMode.PACKAGE_MODE;
				Array.Copy(prefixSearch, packageData, prefixSearch.Length);
				rawDataLength = prefixSearch.Length;
				//Der header hat genau 15 Bytes lange, wenn was fehlt, dann ist es ein fehler.
				while (rawDataLength < PackagePrefix.PrefixLength)
				{
					result =
						((SerialPortAdapter)_streamResource).Read(
						packageData,
						rawDataLength,
						PackagePrefix.PrefixLength - rawDataLength);

					rawDataLength += result;

					if (result == 0)
					{
						handlePackageError();
						return;
					}
				}
			}
			else //CASE 3: Unbekannte Daten
			{
				mode = CurrentMode.RAW_MODE_Z;
			}

			switch (mode)
			{
				//CASE 3: Unbekannte Daten - in ANSI umwandeln.
				case CurrentMode.RAW_MODE_Z:
					List<byte> charArray = new List<byte>();
					// Unframed text: keeps the prefix bytes already read and then everything until
					// ReadByte returns negative, queued as type 'z'.
					for (int index = 0; index < searchPos; index++)
					{
						charArray.Add(prefixSearch[index]);
					}
					int newByte = -1;
					do
					{
						newByte = ((SerialPortAdapter)_streamResource).ReadByte();
						if (newByte >= 0)
						{
							charArray.Add((byte)newByte);
						}
					} while (newByte >= 0);

					lock (_responses)
					{
						_responses.Enqueue(new CommandPair('z', charArray.ToArray()));
					}

					break;

				//CASE 1: Daten ohne Z. Umwandeln des nonZDatatypes
				case CurrentMode.RAW_MODE_NON_Z:
					char typeCode = 'z';
					if (mode == CurrentMode.RAW_MODE_NON_Z)
					{
						typeCode = Convert.ToChar(rawNonZData[RawNonZPrefix.PacketType]);
					}

					List<byte> rawDataList = new List<byte>();

					int newByteRaw = -1;
					do
					{
						newByteRaw = ((SerialPortAdapter)_streamResource).ReadByte();
						// Raw replies end at byte 0x04, which is dropped, or when no byte is left.
						if (newByteRaw >= 0 && newByteRaw != 4)
						{
							rawDataList.Add((byte)newByteRaw);
						}
					} while (newByteRaw >= 0 && newByteRaw != 4);

					lock (_responses)
					{
						_responses.Enqueue(new CommandPair(typeCode, rawDataList.ToArray()));
					}

					break;

				//CASE 2 : Daten mit Package, also ZDatatype, Daten auswerten
				case CurrentMode.PACKAGE_MODE:
					// Size built from two hex bytes, e.g. 0x01,0x2C gives 300. Values above 0x7FFF
					// overflow Int16 and throw.
					ushort dataSize = (ushort)Convert.ToInt16(
						String.Format("{0:X2}", packageData[PackagePrefix.DataSize]) +
						String.Format("{0:X2}", packageData[PackagePrefix.DataSize + 1]),
						16);
					char typeCodePack = 'z';

					byte[] rawRequest = new byte[dataSize];
					rawDataLength = 0;

					while (rawDataLength < dataSize)
					{
						result =
							((SerialPortAdapter)_streamResource).Read(
							rawRequest,
							rawDataLength,
							dataSize - rawDataLength);

						rawDataLength += result;

						if (result == 0)
						{
							handlePackageError();
							return;
						}
					}

					// Data under seven bytes cannot hold a raw header and stays type 'z'. A full
					// raw header ending with 0x04 supplies its type from byte 6.
					if (dataSize < RawNonZPrefix.PrefixLength)
					{
						typeCodePack = 'z';
					}
					else if (rawRequest[0] == RAW_PREFIX[0] &&
							rawRequest[1] == RAW_PREFIX[1] &&
							rawRequest[2] == RAW_PREFIX[2] &&
							rawRequest[3] == RAW_PREFIX[3] &&
							rawRequest[4] == RAW_PREFIX[4] &&
							rawRequest[5] == RAW_PREFIX[5] &&
							rawRequest[dataSize - 1] == 4)
					{
						typeCodePack = Convert.ToChar(rawRequest[RawNonZPrefix.PacketType]);
					}

					//Hole 2 Byte crc
					byte[] receivedCrcBytes = new byte[2];
					rawDataLength = 0;
					while (rawDataLength < 2)
					{
						result =
							((SerialPortAdapter)_streamResource).Read(
							receivedCrcBytes,
							rawDataLength,
							2 - rawDataLength);

						rawDataLength += result;

						if (result == 0)
						{
							handlePackageError();
							return;
						}
					}

					// The received checksum covers header plus data, without the 0x7F7F mask used
					// when sending.
					byte[] data2Check = new byte[packageData.Length + rawRequest.Length];
					Array.Copy(packageData, data2Check, packageData.Length);
					Array.Copy(rawRequest, 0, data2Check, packageData.Length, rawRequest.Length);

					string receivedCrc = String.Format("{0:X2}", receivedCrcBytes[0]) + String.Format("{0:X2}", receivedCrcBytes[1]);
					string calculatedCrc = String.Format("{0:X4}", CalculateCrc16(data2Check));

					if (receivedCrc == calculatedCrc)
					{
						byte packetNumber = packageData[PackagePrefix.PacketNumber];

						//Schicke Quittung, ACKNOWLEDGE
						SendMessage(new CyririoMessage('Y', Convert.ToString(packetNumber)));


						//Erzeuge CommandPair
						if (typeCodePack != 'z')
						{
							// Drops the seven-byte raw header and the final 0x04, e.g. 20 bytes
							// leave 12.
							byte[] smallerData = new byte[rawRequest.Length - RawNonZPrefix.PrefixLength - 1];
							Array.Copy(rawRequest, RawNonZPrefix.PrefixLength, smallerData, 0, smallerData.Length);
							lock (_responses)
							{
								_responses.Enqueue(new CommandPair(typeCodePack, smallerData));
							}
						}
						else
						{
							lock (_responses)
							{
								_responses.Enqueue(new CommandPair(typeCodePack, rawRequest));
							}
						}

					}
					else
					{
						handlePackageError();
						return;
					}

					break;
			}//Switch
		}

		/// <summary>
		/// Wird aufgerufen, wenn neue Daten am Port auflaufen. Liest so lange, bis nichts mehr
		/// ansteht, denn Frames, die direkt hintereinander kommen, melden sich nur einmal.
		/// </summary>
		private void CyririoTransport_serialDataReceived()
		{
			do
			{
				ReadDataPair();
			} while (StreamResource.Connected && StreamResource.DataAvailable > 0);
		}

		/// <summary>
		/// Fehlerhandling nach einer fehlerhaften Nachricht.
		/// </summary>
		private void handlePackageError()
		{
			//Routine als NACK aufrufen
			if (errorCounter == 5)
			{
				//reset error and ignore following
				errorCounter = 0;
				return;
			}

			errorCounter++;
			SendMessage(new CyririoMessage('R', string.Empty));
		}
		

		/// <summary>
		/// Wird bei einem Antwort-Read Befehl vorher aufgerufen
		/// </summary>
		/// <returns>Die gelesenen Bytes</returns>
		internal override byte[] ReadRequest()
		{
			return ReadRequestResponse(StreamResource);	
		}

		public int Baudrate
		{
			get
			{
				return ((SerialPortAdapter)StreamResource).Baudrate;
			}
			set
			{
				((SerialPortAdapter)StreamResource).Baudrate = value;
			}
		}
		public Parity Paritaet
		{
			get
			{
				return ((SerialPortAdapter)StreamResource).Paritaet;
			}
			set
			{
				((SerialPortAdapter)StreamResource).Paritaet = value;
			}
		}
		public int Datenbit
		{
			get
			{
				return ((SerialPortAdapter)StreamResource).Datenbit;
			}
			set
			{
				((SerialPortAdapter)StreamResource).Datenbit = value;
			}
		}

		public StopBits Stopbit
		{
			get
			{
				return ((SerialPortAdapter)StreamResource).Stopbit;
			}
			set
			{
				((SerialPortAdapter)StreamResource).Stopbit = value;
			}
		}
	}
}
