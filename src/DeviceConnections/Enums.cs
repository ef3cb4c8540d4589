/*
 * Holds the driver error codes and device kinds; NoError is 0, so an unset LastError reads as
 * NoError.
 */
namespace DeviceConnections
{
    public enum LastError
    {
        NoError,
        ErrorNoOperation,
        ErrorHangUpConnection,
        ErrorUnauthorized
    }

    public enum TimeTrackDevicesType
    {
        WelsatoUSB
    }

    public enum DevicesType
    {
        TimeAttendance
    }
}
