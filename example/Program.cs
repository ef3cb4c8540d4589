/*
 * Drives one reader through a whole session on the console: builds a WelteVia driver, hooks a
 * printing handler to each of the five notifications, then connects, enrolls finger 0 of user 1,
 * lists all users and disconnects, printing each return value.
 */
using DeviceConnections;
using System;

namespace Example
{
    // Does the time-attendance host's part: creates the driver, subscribes to its notifications
    // and calls its reader jobs.
    public static class Program
    {
        public static void Main()
        {
            DeviceConnection device = new WelteVia.WelteVia("Reader 1", "Entrance", IntPtr.Zero, true, false, false, false,
                false, false, 0, false, 0, 0, 0, false, false, 0, false);

            // Handlers are attached before ConnectCOM so that the connect notification, or a
            // connect error, reaches the console.
            device.ConnectedDevice += (sender, idDevice) => Console.WriteLine("ConnectedDevice: " + (idDevice ?? "(no id)"));
            device.DisconnectedDevice += (sender, idDevice) => Console.WriteLine("DisconnectedDevice: " + (idDevice ?? "(no id)"));
            device.ErrorConnectingDevice += (sender, e) =>
                Console.WriteLine("ErrorConnectingDevice: " + e.Name + " at " + e.Date + ": " + e.Error);
            device.FingerOnDevice += (sender, e) =>
                Console.WriteLine("FingerOnDevice: device " + e.IdDevice + ", " + e.Name + ", finger " + e.Finger);
            // Math.Min keeps the hex preview to at most 16 bytes and keeps it in range for shorter
            // templates.
            device.EnrollFingerUSB += (sender, e) =>
                Console.WriteLine("EnrollFingerUSB: device " + e.IdDevice + ", " + e.Name + " at " + e.Date + ", template of "
                    + e.Template.Length + " bytes: " + BitConverter.ToString(e.Template, 0, Math.Min(16, e.Template.Length)) + " ...");

            Console.WriteLine("ConnectCOM: " + device.ConnectCOM());
            Console.WriteLine("StartEnroll(1, 0): " + device.StartEnroll(1, 0));
            // The tests show this driver returning null from GetAllUserInfo, so ?. and ?? print
            // "null" instead of throwing.
            Console.WriteLine("GetAllUserInfo: " + (device.GetAllUserInfo()?.ToString() ?? "null"));
            Console.WriteLine("Disconnect: " + device.Disconnect());
        }
    }
}
