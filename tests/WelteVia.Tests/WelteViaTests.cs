/*
 * Exercises the WelteVia driver only through its DeviceConnection members and notification
 * delegates, steering the reader with two process environment variables. AVZ_DEVICES is set to 1
 * for a reader present and 0 for none, and AVZ_FINGER holds the path of a 280 x 280 image file or
 * is unset for no finger. Each test builds a fresh driver, records notifications into lists, and
 * asserts both the return value and what was recorded.
 */
using DeviceConnections;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace WelteVia.Tests
{
    public class WelteViaTests
    {
        #region Helpers

        // The reader stand-in reads its state from the environment of the process;
        // Environment.SetEnvironmentVariable does not reach native code on Linux.
        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        /// <summary>
        /// Removing AVZ_FINGER is how the tests take the finger off the sensor.
        /// </summary>
        [DllImport("libc")]
        private static extern int unsetenv(string name);

        /// <summary>
        /// The name is the one argument that varies, and the error tests check that it comes back
        /// in DeviceConnErrorEventArgs.Name.
        /// </summary>
        private static DeviceConnection CreateDevice(string name)
        {
            return new WelteVia(name, "Entrance", IntPtr.Zero, true, false, false, false,
                false, false, 0, false, 0, 0, 0, false, false, 0, false);
        }

        // Lays a 280 x 280 grey image of rings, ridgeSpacing pixels apart, on the sensor.
        private static void PutFingerOnSensor(int ridgeSpacing)
        {
            var image = new byte[280 * 280];
            for (int y = 0; y < 280; ++y)
            {
                for (int x = 0; x < 280; ++x)
                {
                    // The distance from the centre (140, 140) divided by ridgeSpacing gives the
                    // ring index. With spacing 4, pixel (150, 140) is 10 away, which is ring 2,
                    // even, so it is dark (40); pixel (145, 140) is ring 1, so it is light (220).
                    int ring = (int)(Math.Sqrt((x - 140) * (x - 140) + (y - 140) * (y - 140)) / ridgeSpacing);
                    image[y * 280 + x] = (byte)(ring % 2 == 0 ? 40 : 220);
                }
            }
            // One file per spacing; setenv with overwrite 1 then points AVZ_FINGER at the newest
            // one.
            string path = Path.Combine(Path.GetTempPath(), "welteVia-finger-" + ridgeSpacing + ".raw");
            File.WriteAllBytes(path, image);
            setenv("AVZ_FINGER", path, 1);
        }

        #endregion

        #region Connection

        [Fact]
        public void ConnectCOMOpensTheAttachedReader()
        {
            // Environment variables are process-wide and outlive a test, so each connecting test
            // sets AVZ_DEVICES itself before creating the driver.
            setenv("AVZ_DEVICES", "1", 1);
            DeviceConnection device = CreateDevice("Reader 1");
            var connected = new List<object>();
            var errors = new List<DeviceConnErrorEventArgs>();
            device.ConnectedDevice += (sender, idDevice) => connected.Add(sender);
            device.ErrorConnectingDevice += (sender, e) => errors.Add(e);

            Assert.True(device.ConnectCOM());

            // Assert.Single fails unless exactly one connect notification arrived, and Assert.Same
            // checks that its sender is the driver object itself.
            Assert.Same(device, Assert.Single(connected));
            Assert.Empty(errors);
        }

        [Fact]
        public void ConnectCOMWithoutAReaderReportsAnErrorAndReturnsFalse()
        {
            setenv("AVZ_DEVICES", "0", 1);
            DeviceConnection device = CreateDevice("Reader 1");
            var connected = new List<object>();
            var errors = new List<DeviceConnErrorEventArgs>();
            device.ConnectedDevice += (sender, idDevice) => connected.Add(sender);
            device.ErrorConnectingDevice += (sender, e) => errors.Add(e);

            Assert.False(device.ConnectCOM());

            Assert.Empty(connected);
            // The failure arrives as one ErrorConnectingDevice carrying the constructor's name,
            // with no ConnectedDevice.
            Assert.Equal("Reader 1", Assert.Single(errors).Name);
        }

        [Fact]
        public void DisconnectClosesTheReaderAndReportsIt()
        {
            setenv("AVZ_DEVICES", "1", 1);
            DeviceConnection device = CreateDevice("Reader 1");
            var disconnected = new List<object>();
            device.DisconnectedDevice += (sender, idDevice) => disconnected.Add(sender);
            Assert.True(device.ConnectCOM());

            Assert.True(device.Disconnect());

            Assert.Same(device, Assert.Single(disconnected));
        }

        #endregion

        #region Enroll

        [Fact]
        public void StartEnrollReportsTheFingerAndThenItsTemplate()
        {
            setenv("AVZ_DEVICES", "1", 1);
            DeviceConnection device = CreateDevice("Reader 1");
            var notifications = new List<string>();
            var templates = new List<byte[]>();
            device.FingerOnDevice += (sender, e) => notifications.Add("finger");
            device.EnrollFingerUSB += (sender, e) =>
            {
                notifications.Add("template");
                templates.Add(e.Template);
            };
            device.ErrorConnectingDevice += (sender, e) => notifications.Add(e.Error);
            Assert.True(device.ConnectCOM());

            // Spacings 4 and 9 give different images, so the two templates must differ, as checked
            // below.
            PutFingerOnSensor(4);
            Assert.True(device.StartEnroll(1, 0));
            PutFingerOnSensor(9);
            Assert.True(device.StartEnroll(1, 0));

            // Each successful StartEnroll gives finger, finger, template; no error text enters the
            // list.
            Assert.Equal(new[] { "finger", "finger", "template", "finger", "finger", "template" }, notifications);
            // 500 bytes is the expected size; the slice check below splits it at 250.
            Assert.Equal(500, templates[0].Length);
            Assert.NotEqual(templates[0], templates[1]);
            // The finger stays on the sensor for both captures, so both halves of the template hold its feature.
            Assert.Equal(templates[0][..250], templates[0][250..]);
        }

        [Fact]
        public void StartEnrollWithTheFingerLiftedBeforeTheSecondCaptureReportsHangUpAndReturnsFalse()
        {
            setenv("AVZ_DEVICES", "1", 1);
            DeviceConnection device = CreateDevice("Reader 1");
            var enrolled = new List<EnrollFingerUSBEventArgs>();
            var errors = new List<DeviceConnErrorEventArgs>();
            // Unsetting AVZ_FINGER in the first FingerOnDevice handler lifts the finger between
            // the two captures.
            device.FingerOnDevice += (sender, e) => unsetenv("AVZ_FINGER");
            device.EnrollFingerUSB += (sender, e) => enrolled.Add(e);
            device.ErrorConnectingDevice += (sender, e) => errors.Add(e);
            Assert.True(device.ConnectCOM());
            PutFingerOnSensor(4);

            Assert.False(device.StartEnroll(1, 0));

            Assert.Empty(enrolled);
            // The message matches the ErrorHangUpConnection text of GetStringFromLastError, and it
            // arrives exactly once.
            Assert.Equal("The device did not answer: the connection hung up.", Assert.Single(errors).Error);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StartEnrollWithoutAPrintReportsHangUpAndReturnsFalse(bool blankImage)
        {
            setenv("AVZ_DEVICES", "1", 1);
            // Unsetting first stops a finger file left by an earlier test from leaking in; the
            // false case then runs with no AVZ_FINGER at all.
            unsetenv("AVZ_FINGER");
            if (blankImage)
            {
                string path = Path.Combine(Path.GetTempPath(), "welteVia-blank.raw");
                // An all-dark image: a file is present but holds no print, and the outcome must
                // match the no-file case.
                File.WriteAllBytes(path, new byte[280 * 280]);
                setenv("AVZ_FINGER", path, 1);
            }
            DeviceConnection device = CreateDevice("Reader 1");
            var enrolled = new List<EnrollFingerUSBEventArgs>();
            var errors = new List<DeviceConnErrorEventArgs>();
            device.EnrollFingerUSB += (sender, e) => enrolled.Add(e);
            device.ErrorConnectingDevice += (sender, e) => errors.Add(e);
            Assert.True(device.ConnectCOM());

            Assert.False(device.StartEnroll(1, 0));

            Assert.Empty(enrolled);
            Assert.Equal("The device did not answer: the connection hung up.", Assert.Single(errors).Error);
        }

        #endregion

        [Fact]
        public void UnsupportedOperationReportsNoOperationAndReturnsItsValue()
        {
            // No AVZ_DEVICES setup and no ConnectCOM here; the call must still return null and
            // raise exactly one error carrying the reader's name and the no-operation text.
            DeviceConnection device = CreateDevice("Reader 1");
            var errors = new List<DeviceConnErrorEventArgs>();
            device.ErrorConnectingDevice += (sender, e) => errors.Add(e);

            Assert.Null(device.GetAllUserInfo());

            DeviceConnErrorEventArgs error = Assert.Single(errors);
            Assert.Equal("Reader 1", error.Name);
            Assert.Equal("The device does not support this operation.", error.Error);
        }
    }
}
