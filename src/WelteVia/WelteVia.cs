/*
 * Adapts a USB fingerprint reader, driven through USBWelsatoSDK, to the DeviceConnection contract
 * so the rest of the program can treat it like its other time-attendance devices. ConnectCOM looks
 * for exactly one attached reader, derives a numeric device index from its reported name and opens
 * it. That index is kept as text in _welsatoDeviceID; Disconnect closes it and the enrollment
 * events carry it. StartEnroll runs EnrollUser, which captures the finger twice, turns each image
 * into a feature, packs the pair into one template and publishes the bytes through the
 * EnrollFingerUSB event. Most other overrides never reach the SDK: they either return a fixed
 * value or throw straight into their own catch, which records a LastError code, raises
 * ErrorConnectingDevice and returns a default.
 */
using DeviceConnections;
using System;
using System.Collections;
using System.Data;

namespace WelteVia
{
    /// <summary>
    /// Fields such as _connected, _idDevice, _name, _ip, _lastError and _lastErrorString, and the
    /// events raised here, are not declared in this class; they come from DeviceConnection.
    /// </summary>
    public class WelteVia : DeviceConnection
    {
        #region Variables

        /// <summary>
        /// Filled by AvzFindDevice during ConnectCOM. Only the first entry of its DeviceList is
        /// read, and only when exactly one reader was found.
        /// </summary>
        private USBWelsatoSDK.Devices _devices;
        /// <summary>
        /// Holds the SDK device index as text, with "-1" meaning no reader is open. ConnectCOM and
        /// Disconnect convert it with Convert.ToUInt16, so "-1" makes that conversion throw
        /// OverflowException. The same string also goes unchanged into FingerEventArgs and
        /// EnrollFingerUSBEventArgs as the device id.
        /// </summary>
        private string _welsatoDeviceID;
        /// <summary>
        /// Window handle from the caller, passed to AvzOpenDevice when the reader is opened;
        /// nothing else in this class reads it.
        /// </summary>
        private IntPtr _windowHandle;

        #endregion

        /// <summary>
        /// Every setting except windowHandle goes straight to the DeviceConnection base. The body
        /// then fixes the device kind, keeps the window handle and starts with no reader open.
        /// </summary>
        public WelteVia(string name, string location, IntPtr windowHandle,
            bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated,
            bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime,
            bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
            : base(name, location, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards,
             useGroups, addHoursInDaylightSavings, deviceTimeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
            _devices = new USBWelsatoSDK.Devices();
            // Stays "-1" until ConnectCOM opens a reader, the same value Disconnect restores
            // afterwards.
            _welsatoDeviceID = "-1";
            _windowHandle = windowHandle;
            _timeTrackDeviceType = TimeTrackDevicesType.WelsatoUSB;
            _deviceType = DevicesType.TimeAttendance;
            // Each instance gets its own empty table, and no method in this class adds entries to
            // it.
            _kspIdDevRelations = new Hashtable();
        }

        #region Connection Methods
        /// <summary>
        /// Opens the single attached reader and raises ConnectedDevice on success. Every failure,
        /// whether from the SDK, from parsing the reader name or from the explicit throws, ends in
        /// the one catch. That catch raises ErrorConnectingDevice and returns false, so callers
        /// have only one failure path to handle.
        /// </summary>
        public override bool ConnectCOM()
        {
            try
            {
                // AvzFindDevice fills _devices through the ref argument and returns how many
                // readers it found.
                int deviceCount = USBWelsatoSDK.AvzFindDevice(ref _devices);
                // Exactly one reader is required. Zero readers and several readers both take the
                // else branch and fail, so the code never has to pick one device among many.
                if (deviceCount == 1)
                {
                    // The raw name bytes are decoded with the platform default encoding, NUL
                    // padding from the fixed-size buffer is trimmed from both ends, and the text
                    // is split on single spaces. A name with fewer than three space-separated
                    // parts throws IndexOutOfRangeException on the next line, and the catch turns
                    // that into a failed connect.
                    string[] nameParts = System.Text.Encoding.Default.GetString(_devices.DeviceList[0].nameDevice).Trim('\0').Split(' ');
                    // Reads the third word as a 1-based number and shifts it to a 0-based index.
                    // For parts "A", "B", "3" the id becomes "2". A third word of "0" gives "-1",
                    // which then fails the UInt16 conversion on the next line. A non-numeric word
                    // throws FormatException here.
                    _welsatoDeviceID = (Convert.ToInt32(nameParts[2]) - 1).ToString();
                    // Zero from AvzOpenDevice counts as success; any other value takes the else
                    // branch and leaves _connected false.
                    int openResult = USBWelsatoSDK.AvzOpenDevice(Convert.ToUInt16(_welsatoDeviceID), this._windowHandle);
                    if (openResult == 0)
                    {
                        // _connected is set before ConnectedDevice is raised, so handlers of that
                        // event already see the device as connected.
                        _connected = true;
                        ConnectedDevice(this, _idDevice);
                        return true;
                    }
                    else
                    {
                        _connected = false;
                        // The throw sends this failure into the shared catch, so a refused open is
                        // reported exactly like a failed device search.
                        throw new System.Exception();
                    }
                }
                else
                {
                    _connected = false;
                    // Reached when the search found no reader or more than one.
                    throw new System.Exception();
                }
            }
            catch (Exception)
            {
                // The error text is rebuilt from _lastError before the event is raised, so
                // _lastErrorString and the event argument always match.
                _lastError = LastError.NoError;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Closes the reader whose index ConnectCOM stored, then marks no reader as open. If no
        /// reader was ever opened, the stored "-1" makes Convert.ToUInt16 throw before
        /// AvzCloseDevice runs. The method then takes the catch, raises ErrorConnectingDevice and
        /// returns false.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                USBWelsatoSDK.AvzCloseDevice(Convert.ToUInt16(_welsatoDeviceID));
                // Because the index goes back to "-1", a second Disconnect also fails in the
                // conversion above instead of closing an index that is no longer open.
                _welsatoDeviceID = "-1";
                _connected = false;
                // DisconnectedDevice is raised only after the close call returned without throwing
                // and the state was reset.
                DisconnectedDevice(this, _idDevice);
                return true;
            }
            catch (Exception)
            {
                // A failed close is reported through ErrorConnectingDevice with ErrorNoOperation;
                // no separate disconnect-error event is used.
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Captures the finger twice, turns each capture into a feature and packs both features
        /// into one template, whose bytes are returned. Six unmanaged buffers are allocated up
        /// front because the SDK reads and writes through raw pointers. Each failure path frees all
        /// six and throws a bare Exception, and StartEnroll turns that exception into an error
        /// event. StartEnroll is the only caller.
        /// </summary>
        private byte[] EnrollUser()
        {
            // Buffer sizes come from the managed struct layouts, so they follow the SDK struct
            // definitions. The raw image and the binarised image use the same size.
            var IMAGE_LEN = System.Runtime.InteropServices.Marshal.SizeOf(typeof(USBWelsatoSDK.ImageStruct));
            // Set by AvzGetImage through ref; only the value 1, meaning a finger was on the
            // sensor, lets a pass continue.
            ushort fingerOnDevice = 0;

            IntPtr imageIn = System.Runtime.InteropServices.Marshal.AllocHGlobal(IMAGE_LEN);
            IntPtr imageBin = System.Runtime.InteropServices.Marshal.AllocHGlobal(IMAGE_LEN);
            IntPtr feature1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(USBWelsatoSDK.Feature)));
            IntPtr feature2 = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(USBWelsatoSDK.Feature)));
            // feature is a scratch buffer that AvzProcess overwrites on every pass. feature1 and
            // feature2 keep the results of the first and the second capture.
            IntPtr feature = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(USBWelsatoSDK.Feature)));
            IntPtr packfeature = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(USBWelsatoSDK.PackFeature)));
            // Runs two passes, one per capture, because AvzPackFeature below combines two
            // features. Each pass reads the sensor once, with no waiting and no retry, so the
            // finger must already be on the sensor when a pass starts.
            for (int i = 0; i < 2; ++i)
            {
                // Reads one image into imageIn. Only the fingerOnDevice flag set by this call
                // decides whether the pass goes on.
                USBWelsatoSDK.AvzGetImage(0, imageIn, ref fingerOnDevice);  //获取图像 读取特征值								
                if (fingerOnDevice == 1)
                {
                    // AvzProcess extracts a feature from imageIn into feature and writes a
                    // binarised image to imageBin. Zero means success here, the opposite of how
                    // the AvzPackFeature result is checked below.
                    if (USBWelsatoSDK.AvzProcess(imageIn, feature, imageBin, true, true) == 0)  // 特征值转换
                    {
                        // The feature is copied out of the scratch buffer by marshalling it into a
                        // managed struct and back into feature1 or feature2, so the second pass
                        // cannot overwrite the first capture. fDeleteOld is false because the
                        // target buffers have never held a structure that would need releasing.
                        if (i == 0)
                            System.Runtime.InteropServices.Marshal.StructureToPtr(System.Runtime.InteropServices.Marshal.PtrToStructure(feature, typeof(USBWelsatoSDK.Feature)), feature1, false);
                        else if (i == 1)
                            System.Runtime.InteropServices.Marshal.StructureToPtr(System.Runtime.InteropServices.Marshal.PtrToStructure(feature, typeof(USBWelsatoSDK.Feature)), feature2, false);
                    }
                    else
                    {
                        // Feature extraction failed. Every buffer is freed before the throw, since
                        // no code after the throw would release them.
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(imageIn);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(imageBin);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(feature1);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(feature2);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(feature);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(packfeature);
                        throw new System.Exception();
                    }
                }
                else
                {
                    // No finger was on the sensor, so the same cleanup and throw apply. A single
                    // missed touch, on either pass, aborts the whole enrollment.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(imageIn);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(imageBin);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(feature1);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(feature2);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(feature);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(packfeature);
                    throw new System.Exception();
                }

                // Raised after each successful capture, so listeners receive it twice per complete
                // enrollment. The device index is passed as the id and -1 as the last
                // FingerEventArgs value.
                FingerOnDevice(this, new FingerEventArgs(_welsatoDeviceID, _name, _ip, -1));
            }

            // Combines the two stored features into packfeature. A non-zero result counts as
            // success, and the template array is then read from a managed copy of the packed
            // struct.
            var res = USBWelsatoSDK.AvzPackFeature(feature1, feature2, packfeature);
            if (res != 0)
                return ((USBWelsatoSDK.PackFeature)System.Runtime.InteropServices.Marshal.PtrToStructure(packfeature, typeof(USBWelsatoSDK.PackFeature))).template;
            else
            {
                // Packing failed, so every buffer is freed and a bare Exception is thrown, as on
                // the capture failures.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(imageIn);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(imageBin);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(feature1);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(feature2);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(feature);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(packfeature);
                throw new System.Exception();
            }
        }
        #endregion        

        #region Fingerprint Methods
        /// <summary>
        /// Runs the two-capture enrollment and publishes the template through the EnrollFingerUSB
        /// event rather than returning it; the bool only says whether that worked. Any exception
        /// from EnrollUser, including a finger missing on either pass, ends in the catch with
        /// ErrorHangUpConnection and a false result.
        /// </summary>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                var data = EnrollUser();
                // The event carries the device index, the device name, the current time and the
                // template bytes. It is raised only when EnrollUser returned without throwing.
                EnrollFingerUSB(this, new EnrollFingerUSBEventArgs(_welsatoDeviceID, _name, DateTime.Now, data));
                return true;
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorHangUpConnection;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The throw goes straight to the catch, so every call raises ErrorConnectingDevice and
        /// returns an empty string; callers can only read an empty result as "no reading".
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.NoError;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Follows the same pattern, but the result is a new DataTable with no columns and no rows,
        /// not null, so callers can check Rows.Count without a null check.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.NoError;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return new DataTable();
            }
        }
        #endregion

        #region Data Methods
        /// <summary>
        /// Fails on every call: the error text is derived from ErrorNoOperation,
        /// ErrorConnectingDevice is raised and false is returned. ConnectCOM does not call this
        /// method.
        /// </summary>
        public override bool InitSDK()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Writes nothing to the reader. Every call ends in the catch with ErrorNoOperation and
        /// returns false; the ten-parameter overload further down returns true instead.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled,
            string RFIDCardnumber, string startTime, string endTime)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// EnrollUser has no check that could stop it partway, and this override calls no SDK
        /// function. It reports ErrorNoOperation and returns false on every call.
        /// </summary>
        public override bool CancelOperation()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// None of the three SetEnrollData overloads sends data to the reader, so a template
        /// published by StartEnroll cannot be written back through this class. This overload
        /// returns false after the error event.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Takes the raw template bytes in addition to the string form, with the same result: an
        /// error event and false.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword,
            byte[] templateBytes)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// No face data reaches the device. Every call reports ErrorNoOperation and returns false,
        /// whatever index or length is given.
        /// </summary>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true without calling the SDK or raising any event, so callers see success for
        /// any enroll number and backup number.
        /// </summary>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            return true;
        }

        /// <summary>
        /// Returns null after the error event, unlike ReadFingerPrintZKUSBv10, which returns an
        /// empty table; callers of this method need a null check.
        /// </summary>
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Also returns null. The overload with fingerprint, face and palm flags further down
        /// returns an empty table instead.
        /// </summary>
        public override DataTable GetAllUserInfo()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Returns -1 for any dwInfo value, after raising the error event.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /// <summary>
        /// Every call gives an empty string, so a blank version cannot be told apart from a failed
        /// read.
        /// </summary>
        public override string FirmwareVersion()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }
        #endregion

        #region Enroll Methods
        /// <summary>
        /// Reports ErrorNoOperation and returns false; the reader is never switched into any mode
        /// here.
        /// </summary>
        public override bool StartIdentifyMode()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// The enable flag has no effect: both true and false lead to the error event and a false
        /// result.
        /// </summary>
        public override bool EnableDevice(bool enable)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The parameterless Restart returns false after the error event, while the overload taking
        /// an idDevice string returns true after the same event.
        /// </summary>
        public override bool Restart()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Clears nothing on the reader; it reports ErrorNoOperation and returns false.
        /// </summary>
        public override bool ClearAdministrators()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Whatever period is given, and whether or not byPeriod is set, the result is the error
        /// event and false.
        /// </summary>
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reports ErrorNoOperation and returns false; no stored data is touched.
        /// </summary>
        public override bool ClearAllData()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The device clock is not set for any timeZoneGMT value, and every call returns false.
        /// </summary>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Never removes anything from _kspIdDevRelations. It reports ErrorNoOperation and returns
        /// false for any key.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Only ConnectCOM opens a reader in this class. This override reports ErrorNoOperation and
        /// returns false without changing _connected.
        /// </summary>
        public override bool ConnectEthernet()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true from inside the try without contacting the device, so no event is raised
        /// for any door number or activate value.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// With no return value, the ErrorConnectingDevice event and the _lastError fields are the
        /// only outcome a caller can observe.
        /// </summary>
        public override void SetCardNumber(int index, uint cardNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            }
        }

        /// <summary>
        /// Reports ErrorNoOperation and returns false; no data is read from the reader.
        /// </summary>
        public override bool RefreshData()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Like RefreshData, this reports ErrorNoOperation and returns false on every call.
        /// </summary>
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Real-time reads are answered with true, but nothing is started here, and
        /// StopRealTimeReads likewise stops nothing.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            return true;
        }

        public override bool StopRealTimeReads()
        {
            return true;
        }

        /// <summary>
        /// The two-argument UnlockDoor returns false after the error event, while the four-argument
        /// overload further down returns true after it.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// No sound is produced for any delay; the error event is raised and false returned.
        /// </summary>
        public override bool Beep(int delayMS)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reports ErrorNoOperation and returns false for any sound index.
        /// </summary>
        public override bool PlaySound(int index)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The display is not touched here or in WriteToLCD; both report the error and return
        /// false.
        /// </summary>
        public override bool ClearLCD()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Row, column and text are not sent anywhere; the method reports ErrorNoOperation and
        /// returns false.
        /// </summary>
        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Like GetDeviceInfo, this returns -1 for every dwInfo after the error event.
        /// </summary>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /// <summary>
        /// Returns null after the error event for any period. GetNewRecords calls this method from
        /// its own catch, so the null reaches GetNewRecords' callers as well.
        /// </summary>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }
        /// <summary>
        /// Returns an empty string after the error event, the same result as FirmwareVersion.
        /// </summary>
        public override string ProductCode()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }
        #endregion

        #region Not supported methods
        /// <summary>
        /// Returns null after the error event for any enroll, machine or backup number.
        /// </summary>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// The catch records ErrorUnauthorized, not ErrorNoOperation, and returns true. A caller
        /// that checks only the result sees success; the event and _lastErrorString are the only
        /// signs of the refusal.
        /// </summary>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new System.Exception();

            }
            catch (Exception)
            {
                _lastError = LastError.ErrorUnauthorized;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Unlike the eight-parameter SetUserInfo, which returns false, this overload raises the
        /// same error event but returns true.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled,
            string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// The table is created before the try so the catch can return it. Callers get an empty
        /// table with no columns, not null, whatever flags they pass; the parameterless
        /// GetAllUserInfo returns null instead.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrint, bool getFaces, bool getPalm)
        {
            DataTable allUserInformation = new DataTable();
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return allUserInformation;
            }
        }

        /// <summary>
        /// The time-zone list is ignored; the error event is raised and true is returned.
        /// </summary>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true after the error event, whichever enable value is given, so the user state
        /// reported back does not reflect the device.
        /// </summary>
        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Same pattern as SetUserTZ: the error event, then true.
        /// </summary>
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Group time zones are not sent; the method returns true after the error event.
        /// </summary>
        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// The weekTimeZone table is not read; the result is the error event and true.
        /// </summary>
        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// The two byte-array overloads of SetCompleteUserInfo raise the error event and return
        /// true. The overload that takes a DataTable of faces returns true with no event at all.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers,
             byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Adds scheduleGroup to the parameters but behaves exactly like the previous overload.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers,
             byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true directly, with no event and no change to _lastError.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers,
             byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces)
        {
            return true;
        }

        /// <summary>
        /// The throw lands in the catch, which raises one ErrorConnectingDevice event and then
        /// calls GetGeneralLogData. That call raises a second event and returns null. A single call
        /// here therefore produces two error events and a null result.
        /// </summary>
        public override DataTable GetNewRecords()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }
        }

        /// <summary>
        /// Returns true after the error event, while the parameterless Restart returns false.
        /// </summary>
        public override bool Restart(string idDevice)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true after the error event for any device, door, delay or manualClosing value.
        /// </summary>
        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// No card is read; every call gives the error event and false.
        /// </summary>
        public override bool ReadCard()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// None of the per-day or holiday values are used. The method raises the error event and
        /// returns true.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3,
            int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3,
            int Thu1, int Thu2, int Thu3, int Fri1, int Fri2,
            int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1,
            int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true after the error event for any employee, time zone or door id.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// The third SetEnrollData overload, with a fingerprint version, also returns false after
        /// the error event.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword,
            byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.NoError;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true without looking at _connected or calling the SDK, so it reports a live
        /// connection even before ConnectCOM or after Disconnect.
        /// </summary>
        public override bool CheckConnection()
        {
            return true;
        }

        /// <summary>
        /// Returns "" after the error event; no tag is read.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// No tag is written for any tagNumber; the error event is raised and false returned.
        /// </summary>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Enrollment in this class goes through StartEnroll and its event. This variant never
        /// calls EnrollUser and returns null after the error event.
        /// </summary>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string after the error event, like ReadTag.
        /// </summary>
        public override string ReadCardWithReturn()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// System information is not read; the result is "" after the error event.
        /// </summary>
        public override string ReadSystemInfo()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Same as ReadSystemInfo: the error event and an empty string.
        /// </summary>
        public override string ReadConfig()
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// No network settings are applied for any address, gateway, mask or port. The method
        /// returns true after the error event.
        /// </summary>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway,
            string subnetMask, string serverIP, string port)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true after the error event for any index, door and group values.
        /// </summary>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Like setInbioMultiCard, this raises the error event and returns true.
        /// </summary>
        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Unlike the face and palm-related setters that return true, this one returns false after
        /// the error event.
        /// </summary>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// strResult is assigned before the try because C# requires an out parameter to be set on
        /// every path, including the catch that follows.
        /// </summary>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            strResult = "";
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ErrorNoOperation;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true with no event and no device call.
        /// </summary>
        public override bool SendInbioInformation()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string without writing anything to path and without raising an event.
        /// </summary>
        public override string ScreenShot(string path)
        {
            return "";
        }

        /// <summary>
        /// The LED panel methods here and below all return true and send nothing.
        /// </summary>
        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }

        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {

            return true;
        }


        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }

        /// <summary>
        /// The Suprema door and configuration methods below all return true without any device call
        /// or event.
        /// </summary>
        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType)
        {
            return true;
        }

        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }

        /// <summary>
        /// None of the time, interphone or camera values are applied; the method simply returns
        /// true.
        /// </summary>
        public override bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper)
        {
            return true;
        }

        /// <summary>
        /// Returns true directly; no counter is reset on the device.
        /// </summary>
        public override bool ClearCountPeople()
        {
            return true;
        }

        #endregion
    }
}
