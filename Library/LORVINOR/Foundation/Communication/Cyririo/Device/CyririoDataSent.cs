/*
 * Carries the command type and data of a message just sent; OhvClient raises it through
 * cyririoDataSent after its sends, and the one-argument constructor leaves CommandType as the zero
 * character.
 */
using System;

namespace LORVINOR.Foundation.Communication.Cyririo.Device
{
    public class CyririoDataSent : EventArgs
    {
        private char commandType = Convert.ToChar(0);
        private string data = string.Empty;

        public CyririoDataSent(string data)
        {
            this.data = data;
        }

        public CyririoDataSent(char commandType, string data)
        {
            this.commandType = commandType;
            this.data = data;
        }

        public string Data
        {
            get
            {
                return data;
            }
        }

        public char CommandType
        {
            get
            {
                return commandType;
            }
        }
    }
}
