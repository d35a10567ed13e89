/*
 * Holds a native RecordBlock pointer opened at construction, uses it to switch the modem to USB
 * keyboard mode, and frees it on dispose. Releasing passes the pointer to lx, deletes it and
 * clears the field, so later calls find null and do nothing.
 */
using System;

namespace CodeModemInterface
{
    public class CodeBtModem : IDisposable
    {
        /// <summary>
        /// Null means no station was opened or it has already been released; every method that uses
        /// it checks first.
        /// </summary>
        unsafe RecordBlock* _devicePath;

        /// <summary>
        /// Opens the base station the modem library finds; without one the handle stays null.
        /// </summary>
        public unsafe CodeBtModem()
        {
            _devicePath = Module1.OpenStation();
        }

        public unsafe bool SwitchToUSBKeyboardMode()
        {
            RecordBlock* device = _devicePath;
            // Returns false without calling the modem library when no station is open.
            if (device != null)
            {
                Module1.EscapeBiVCOMMode(Module1.ly(device));
                return true;
            }
            return false;
        }

        private unsafe void ReleaseDevice()
        {
            RecordBlock* device;
            RecordBlock* current;

            device = null;
            current = _devicePath;
            if (current != null)
            {
                device = current;
                Module1.lx(device);
                Module1.delete((void*)device);
                // Clearing the field makes a repeated release a no-op rather than a second delete
                // of the same block.
                _devicePath = null;
            }
        }

        private unsafe void DestroyDevice()
        {
            RecordBlock* device;
            RecordBlock* current;

            device = null;
            current = _devicePath;
            if (current != null)
            {
                device = current;
                Module1.lx(device);
                Module1.delete((void*)device);
            }
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Both branches free the block the same way; the false branch goes through
            // ReleaseDevice.
            if (disposing)
            {
                RecordBlock* device;
                RecordBlock* current;

                device = null;
                current = _devicePath;
                if (current != null)
                {
                    device = current;
                    Module1.lx(device);
                    Module1.delete((void*)device);
                    _devicePath = null;
                }
            }
            else
                ReleaseDevice();
        }

        public void Dispose()
        {
            Dispose(true);
            // The native block is already freed here, so finalization is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
