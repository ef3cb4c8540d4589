using DeviceConnections;
using System;
using System.Collections.Generic;
using Xunit;

namespace WelteVia.Tests
{
    public class WelteViaTests
    {
        #region Helpers

        private static DeviceConnection CreateDevice(string name)
        {
            return new WelteVia(name, "Entrance", IntPtr.Zero, true, false, false, false,
                false, false, 0, false, 0, 0, 0, false, false, 0, false);
        }

        #endregion

        [Fact]
        public void UnsupportedOperationReportsNoOperationAndReturnsItsValue()
        {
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
