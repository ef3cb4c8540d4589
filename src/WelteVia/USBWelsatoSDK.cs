/*
 * Declares entry points in the native AvzScanner.dll together with sequential structs whose
 * fixed-length byte arrays are copied inline when marshaled. Callers pass these structs by
 * reference or pass raw unmanaged buffers as IntPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace WelteVia
{
    public class USBWelsatoSDK
    {
        /// <summary>
        /// A relative prefix, so the library is resolved against the process's current directory
        /// rather than the executable's folder.
        /// </summary>
        private const string pathDLL = ".\\";

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ImageStruct
        {
            /// <summary>
            /// ByValArray embeds all 78400 bytes inside the struct instead of a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 78400)]
            public byte[] image;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NameDevice
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] nameDevice;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct Devices
        {
            /// <summary>
            /// Eight inline 128-byte entries make this struct 1024 bytes, which AvzFindDevice fills
            /// in place.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public NameDevice[] DeviceList;
        }

        [DllImport(pathDLL + "AvzScanner.dll")]
        public static extern int AvzFindDevice(ref Devices device);

        [DllImport(pathDLL + "AvzScanner.dll")]
        public static extern int AvzOpenDevice(UInt16 idDevice, IntPtr handle);

        [DllImport(pathDLL + "AvzScanner.dll")]
        public static extern void AvzCloseDevice(UInt16 idDevice);

        /// <summary>
        /// fingerOnDevice is passed by reference so the native call can write it back.
        /// </summary>
        [DllImport(pathDLL + "AvzScanner.dll")]
        public static extern void AvzGetImage(UInt16 idDevice, IntPtr image, ref UInt16 fingerOnDevice);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct Feature
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public byte[] template;
        }

        /// <summary>
        /// Each Boolean marshals as a four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport(pathDLL + "AvzScanner.dll")]
        public static extern int AvzProcess(IntPtr imageIn, IntPtr feature, IntPtr imageBIN, Boolean rectifyImage, Boolean featureSpot);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PackFeature
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
            public byte[] template;
        }

        [DllImport(pathDLL + "AvzScanner.dll")]
        public static extern int AvzPackFeature(IntPtr feature_1, IntPtr feature_2, IntPtr packFeature);
    }
}
