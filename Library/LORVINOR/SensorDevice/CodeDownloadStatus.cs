/*
 * Lists the transfer and connection states the native library reports through FileUploadCallback;
 * DownloadError and InvalidHandle share -1.
 */
namespace LORVINOR.SensorDevice
{
    public enum CodeDownloadStatus
    {

        DownloadError = -1,
        InvalidHandle = -1,


        Ready = 0,
        DownloadingFile = 1,
        InstallingFile = 2,
        Rebooting = 3,
        Disconnected = 4,
        Connected = 5,
        finishSafeUpgrade = 6
    }



}
