/*
 * Carries the data of three driver notifications: an operation error, a finger seen on the sensor
 * and a finished enrollment template. Each class takes all its values in the constructor and
 * exposes them through properties with private setters, so a handler cannot reassign them.
 */
using System;

namespace DeviceConnections
{
    public class DeviceConnErrorEventArgs : EventArgs
    {
        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string error)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
            Date = date;
            Error = error;
        }

        public string IdDevice { get; private set; }
        public string Name { get; private set; }
        public string Ip { get; private set; }
        public DateTime Date { get; private set; }
        public string Error { get; private set; }
    }

    public class FingerEventArgs : EventArgs
    {
        /// <summary>
        /// The tests only count this notification, which fires twice per successful StartEnroll,
        /// once before each capture's template half.
        /// </summary>
        public FingerEventArgs(string idDevice, string name, string ip, int finger)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
            Finger = finger;
        }

        public string IdDevice { get; private set; }
        public string Name { get; private set; }
        public string Ip { get; private set; }
        public int Finger { get; private set; }
    }

    public class EnrollFingerUSBEventArgs : EventArgs
    {
        public EnrollFingerUSBEventArgs(string idDevice, string name, DateTime date, byte[] template)
        {
            IdDevice = idDevice;
            Name = name;
            Date = date;
            // Keeps the caller's array rather than a copy, so every handler sees the same buffer;
            // a successful enrollment in the tests yields 500 bytes.
            Template = template;
        }

        public string IdDevice { get; private set; }
        public string Name { get; private set; }
        public DateTime Date { get; private set; }
        public byte[] Template { get; private set; }
    }
}
