/*
 * Defines the abstract contract that a concrete reader driver fills in: shared state fields, five
 * notification delegates and a long list of abstract operations. A subclass passes its
 * configuration through the protected constructor and overrides every abstract member. It reports
 * outcomes to the host by invoking the delegates. The host creates the subclass, adds handlers,
 * then calls operations; the tests always call ConnectCOM before StartEnroll or Disconnect.
 * GetStringFromLastError gives subclasses one shared way to turn the stored error code into
 * message text.
 */
using System;
using System.Collections;
using System.Data;

namespace DeviceConnections
{
    /// <summary>
    /// Signature of the connect and disconnect notifications; the example host allows for idDevice
    /// being null.
    /// </summary>
    public delegate void DeviceEventHandler(object sender, string idDevice);

    /// <summary>
    /// A subclass must override every abstract member below, each overload separately, even for
    /// operations its device lacks. The tests show WelteVia answering such a call with a return
    /// value plus an ErrorConnectingDevice notification.
    /// </summary>
    public abstract class DeviceConnection
    {
        #region Variables

        /// <summary>
        /// The constructor assigns none of these, so _idDevice, _ip, _lastErrorString and
        /// _kspIdDevRelations start as null and _connected as false. The three enum fields start at
        /// their zero members: NoError, WelsatoUSB and TimeAttendance.
        /// </summary>
        protected string _idDevice;
        protected string _name;
        protected string _location;
        protected string _ip;
        protected bool _connected;
        /// <summary>
        /// GetStringFromLastError reads only this field, so its text follows whatever value was
        /// stored last.
        /// </summary>
        protected LastError _lastError;
        protected string _lastErrorString;
        protected TimeTrackDevicesType _timeTrackDeviceType;
        protected DevicesType _deviceType;
        protected Hashtable _kspIdDevRelations;

        /// <summary>
        /// Copied once from the constructor arguments; no code in this class reads these flags or
        /// numbers.
        /// </summary>
        protected bool _timeDevice;
        protected bool _accessDevice;
        protected bool _deleteMovimentsAfterImport;
        protected bool _isIntegrated;
        protected bool _needCardConversion;
        protected bool _needSentTwoCards;
        protected int _numberToAddTwoCards;
        protected bool _useGroups;
        protected int _addHoursInDaylightSavings;
        protected int _deviceTimeZone;
        protected int _valueAddInSummerTime;
        protected bool _timeAndAccessMovementDefinedInDevice;
        protected bool _exclusiveTaskDevice;
        protected int _secondsToIgnoreMovementsFromIntegrationDevice;
        protected bool _realTimeMovs;

        #endregion

        #region Notifications

        /// <summary>
        /// Each delegate starts with an empty handler, so invoking it with no subscribers does not
        /// throw; handlers added with += run after the empty one, in the order they were added.
        /// </summary>
        public DeviceEventHandler ConnectedDevice = delegate { };
        public DeviceEventHandler DisconnectedDevice = delegate { };
        /// <summary>
        /// Raised for failures of any operation, not only of connecting: the tests see it for a
        /// missing reader, a lifted finger and an unsupported call.
        /// </summary>
        public EventHandler<DeviceConnErrorEventArgs> ErrorConnectingDevice = delegate { };
        public EventHandler<FingerEventArgs> FingerOnDevice = delegate { };
        public EventHandler<EnrollFingerUSBEventArgs> EnrollFingerUSB = delegate { };

        #endregion

        /// <summary>
        /// Only subclasses can call this; its seventeen parameters map one-to-one onto the fields
        /// of the same names, and no argument is checked.
        /// </summary>
        protected DeviceConnection(string name, string location,
            bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated,
            bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime,
            bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _name = name;
            _location = location;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            _useGroups = useGroups;
            _addHoursInDaylightSavings = addHoursInDaylightSavings;
            _deviceTimeZone = deviceTimeZone;
            _valueAddInSummerTime = valueAddInSummerTime;
            _timeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            _exclusiveTaskDevice = exclusiveTaskDevice;
            _secondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            _realTimeMovs = realTimeMovs;
        }

        /// <summary>
        /// Example: with _lastError set to ErrorHangUpConnection this returns "The device did not
        /// answer: the connection hung up.", the exact text the enroll tests expect in
        /// DeviceConnErrorEventArgs.Error.
        /// </summary>
        protected string GetStringFromLastError()
        {
            switch (_lastError)
            {
                case LastError.NoError:
                    return "No error.";
                case LastError.ErrorNoOperation:
                    return "The device does not support this operation.";
                case LastError.ErrorHangUpConnection:
                    return "The device did not answer: the connection hung up.";
                case LastError.ErrorUnauthorized:
                    return "The operation is not authorized on this device.";
                // All four named LastError values have their own case, so this branch runs only
                // for a value cast from another integer; ToString then gives the number as text,
                // e.g. (LastError)7 gives "7".
                default:
                    return _lastError.ToString();
            }
        }

        #region Connection Methods
        /// <summary>
        /// In the tests a successful ConnectCOM returns true and raises ConnectedDevice once; a
        /// failed one returns false and raises ErrorConnectingDevice instead.
        /// </summary>
        public abstract bool ConnectCOM();
        public abstract bool Disconnect();
        #endregion

        #region Fingerprint Methods
        /// <summary>
        /// For WelteVia the tests show two FingerOnDevice and then one EnrollFingerUSB carrying a
        /// 500-byte template; with no finger, or a lifted one, it returns false after one hang-up
        /// error.
        /// </summary>
        public abstract bool StartEnroll(int userId, int fingerID);
        public abstract string ReadFingerPrint();
        public abstract DataTable ReadFingerPrintZKUSBv10();
        #endregion

        #region Data Methods
        public abstract bool InitSDK();
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled,
            string RFIDCardnumber, string startTime, string endTime);
        public abstract bool CancelOperation();
        /// <summary>
        /// SetEnrollData has three overloads: the next one adds templateBytes, and the one near the
        /// end adds versionFingerPrint as well.
        /// </summary>
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword);
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword,
            byte[] templateBytes);
        public abstract bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length);
        public abstract bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber);
        public abstract DataTable GetUserInfo(int dwEnrollNumber);
        /// <summary>
        /// The tests expect WelteVia to return null here, together with an error notification
        /// carrying the no-operation text.
        /// </summary>
        public abstract DataTable GetAllUserInfo();
        public abstract int GetDeviceInfo(int dwInfo);
        public abstract string FirmwareVersion();
        #endregion

        #region Enroll Methods
        public abstract bool StartIdentifyMode();
        #endregion

        #region Other Methods
        public abstract bool EnableDevice(bool enable);
        public abstract bool Restart();
        public abstract bool ClearAdministrators();
        public abstract bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate);
        public abstract bool ClearAllData();
        public abstract bool SetDeviceTime(int timeZoneGMT);
        public abstract bool RemoveIDFromHashTable(string key);
        public abstract bool ConnectEthernet();
        public abstract bool SwitchRelay(string idDevice, int doorNumber, bool activate);
        public abstract void SetCardNumber(int index, uint cardNumber);
        public abstract bool RefreshData();
        public abstract bool ReleaseMovimentsOnBuffer();
        public abstract bool StartRealTimeReads();
        public abstract bool StopRealTimeReads();
        public abstract bool UnlockDoor(int delay, int doorNumber);
        public abstract bool Beep(int delayMS);
        public abstract bool PlaySound(int index);
        public abstract bool ClearLCD();
        public abstract bool WriteToLCD(int row, int col, string text);
        public abstract int GetDeviceStatus(int dwInfo);
        public abstract DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate);
        public abstract string ProductCode();
        #endregion

        #region Not supported methods
        /// <summary>
        /// These members are abstract like the rest, so every subclass still needs a body for each
        /// of them.
        /// </summary>
        public abstract DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);
        public abstract bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3);
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled,
            string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime);
        public abstract DataTable GetAllUserInfo(bool getFingerPrint, bool getFaces, bool getPalm);
        public abstract bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds);
        public abstract bool EnableUser(int enrollNumber, bool enable);
        public abstract bool SetUserGroup(int enrollNumber, string idGroup, int userGroup);
        public abstract bool SetGroupTZ(int groupId, ArrayList timeZoneIds);
        public abstract bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone);
        /// <summary>
        /// Three SetCompleteUserInfo overloads: the first two take the card as a uint and faces as
        /// bytes, the second adding scheduleGroup; the third takes the card as a string,
        /// cardCustomID and faces as a DataTable.
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers,
             byte[] templates, int rfidCustomID, byte[] faceTemplates);
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers,
             byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates);
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers,
             byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces);
        public abstract DataTable GetNewRecords();
        public abstract bool Restart(string idDevice);
        public abstract bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing);
        public abstract bool ReadCard();
        /// <summary>
        /// After idTimeZone come thirty ints passed by position: three for each day from Sun to
        /// Sat, then three each for Hol1, Hol2 and Hol3.
        /// </summary>
        public abstract bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3,
            int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3,
            int Thu1, int Thu2, int Thu3, int Fri1, int Fri2,
            int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1,
            int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3);
        public abstract bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId);
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword,
            byte[] templateBytes, int versionFingerPrint);
        public abstract bool CheckConnection();
        public abstract string ReadTag();
        public abstract bool WriteTag(string tagNumber);
        /// <summary>
        /// Returns the template bytes directly, whereas StartEnroll returns bool and, in the tests,
        /// hands the template over through EnrollFingerUSB.
        /// </summary>
        public abstract byte[] StartEnrollWithReturn(int userId, int fingerID);
        public abstract string ReadCardWithReturn();
        public abstract string ReadSystemInfo();
        public abstract string ReadConfig();
        public abstract bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway,
            string subnetMask, string serverIP, string port);
        public abstract bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5);
        public abstract bool deleteInbioMultiCard(string index, string group);
        public abstract bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template);
        /// <summary>
        /// The only out parameter in the class: as C# requires, an override must assign strResult
        /// on every return path.
        /// </summary>
        public abstract bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult);
        public abstract bool SendInbioInformation();
        public abstract string ScreenShot(string path);
        public abstract bool SendTextLedPanel(int window, string text, string color, int font);
        public abstract bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height);
        public abstract bool SendPictureLedPanel(int window, int width, int height, string picture);
        public abstract bool SupremaRemoveDoor();
        public abstract bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType);
        public abstract bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout);
        public abstract bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper);
        public abstract bool ClearCountPeople();
        #endregion
    }
}
