/*
 * Declares the managed view of a native COM interface used to drive a satellite receiver. It
 * covers connection and identity, satellite tracking, RTK base and rover setup, radio, Bluetooth,
 * GSM and GPRS links, NTRIP streams, RTX, tilt and magnetometer sensors, receiver files and
 * logging sessions. Every member is a vtable call into the native object and no managed code runs,
 * so any state or required call order lives in the native object and nothing here enforces it.
 * Set/Get pairs such as the tracking and internal-radio members use the same argument order, so
 * values read can be written back unchanged.
 */
namespace EvreMex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime query the native object for exactly this IID, so
    /// the Guid must match the native definition. InterfaceIsIUnknown means calls go through the
    /// vtable rather than IDispatch, so each member's slot is fixed by its position in this list.
    /// Reordering, inserting or removing a member shifts every later slot and makes calls land on
    /// the wrong native method. The runtime does not lay base-interface members into a derived
    /// ComImport interface's vtable, so every method the native interface carries has to appear in
    /// this list itself.
    /// </summary>
    [ComImport, Guid("6D7D5403-D389-4D7E-96AB-6A47430BC5B2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGPSInterface : IGenericDevice
    {
        /// <summary>
        /// Without PreserveSig each method is called as an HRESULT-returning native function, and a
        /// failure HRESULT is thrown as an exception instead of being returned. Connect and
        /// ReConnect take the same flags and callback pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RestartInstrument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReConnect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        /// <summary>
        /// The DispId is only consulted by IDispatch callers; in this IUnknown vtable the getter
        /// simply takes the slot after ReConnect. By default COM interop marshals bool as
        /// VARIANT_BOOL, both here and for every bool argument below.
        /// </summary>
        [DispId(1610678276)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A BStr return is the native out-retval BSTR; the marshaler copies it into a managed
        /// string and frees the native one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSerial();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFW();
        /// <summary>
        /// This declaration hides Object.GetType, so calling GetType() on a variable typed as this
        /// interface calls the native method and yields a string. To get the runtime Type, cast the
        /// reference to object first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool InstrumentNeedsService();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartInstrumentEvents([In] bool on);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetReceiverID();
        /// <summary>
        /// A satellite is addressed by its number together with a SatelliteSystem value, and on
        /// switches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableSV([In] int SatelliteNumber, [In] SatelliteSystem system, [In] bool on);
        /// <summary>
        /// The nine arguments follow the same order as the outputs of GetTrackingParameters, so a
        /// set read there can be passed straight back here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTrackingParameters([In] double MinElevation, [In] double MaxPDOP, [In] bool TrackGPS, [In] bool TrackGlonass, [In] bool TrackGalileo, [In] bool TrackBeiDou, [In] bool TrackQZSS, [In] bool TrackL5, [In] bool TrackL2C);
        /// <summary>
        /// The first seven arguments are the serial-link settings also taken by StartRTKRover,
        /// RadioScan and RadioConfig. The remaining arguments add position, height, format,
        /// identity and point data. Each string is passed as a BSTR that the marshaler allocates
        /// for the call and frees afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRTKBase([In] int Port, [In] int Baudrate, [In] int Databits, [In] int Stopbits, [In] GPSParity Parity, [In] GPSFlowCtrl FlowControl, [In] int DirectCOM, [In, MarshalAs(UnmanagedType.BStr)] string BTAddress, [In] double Latitude, [In] double Longitude, [In] double Height, [In] double dAHeight, [In] RTKFormat nDataType, [In] short nID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Code, [In] bool ControlPoint);
        /// <summary>
        /// Takes the same serial-link settings, BTAddress, RTKFormat and nID as StartRTKBase, but
        /// no position or point arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRTKRover([In] int Port, [In] int Baudrate, [In] int Databits, [In] int Stopbits, [In] GPSParity Parity, [In] GPSFlowCtrl FlowControl, [In] int DirectCOM, [In, MarshalAs(UnmanagedType.BStr)] string BTAddress, [In] RTKFormat nDataType, [In] short nID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopRTK();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopInternalRadio();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRTKMotionState([In] bool GoStatic);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Uninitialize();
        /// <summary>
        /// Latitude, Longitude and Height are passed in that order, as in StartRTXInitialize,
        /// GetRTXPlates and SetUserPositionForGGA.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In] double Latitude, [In] double Longitude, [In] double Height);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetRTKRefPos();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateRTCMOnlineCalculation([In] bool on);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAntennaType([In] int NewAntennaID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRoverAntennaHeight([In] double NewHeight);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MakeModemConnection([In] bool Connect);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendModemCommand([In, MarshalAs(UnmanagedType.BStr)] string Command);
        /// <summary>
        /// The serial-link arguments match RadioConfig's. The result comes back as one BSTR
        /// converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string RadioScan([In] int Port, [In] int Baudrate, [In] int Databits, [In] int Stopbits, [In] GPSParity Parity, [In] GPSFlowCtrl FlowControl, [In] int DirectCOM, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        /// <summary>
        /// Channel and AsBase are appended to the same seven serial-link settings that RadioScan
        /// takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RadioConfig([In] int Port, [In] int Baudrate, [In] int Databits, [In] int Stopbits, [In] GPSParity Parity, [In] GPSFlowCtrl FlowControl, [In] int DirectCOM, [In] int Channel, [In] bool AsBase);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string RxBtScan([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RxBtConnect([In, MarshalAs(UnmanagedType.BStr)] string Address, [In, MarshalAs(UnmanagedType.BStr)] string PIN, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RxBtReconnect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RxBtDisconnect();
        /// <summary>
        /// All five text settings are marshaled as BSTRs; the callback goes last, as in the other
        /// GPRS members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPRSConnect([In, MarshalAs(UnmanagedType.BStr)] string PIN, [In, MarshalAs(UnmanagedType.BStr)] string APN, [In, MarshalAs(UnmanagedType.BStr)] string GPRSUserName, [In, MarshalAs(UnmanagedType.BStr)] string GPRSPassword, [In, MarshalAs(UnmanagedType.BStr)] string DNS, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GPRSNtripSourceTable([In, MarshalAs(UnmanagedType.BStr)] string CasterIP, [In] int Port, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        /// <summary>
        /// NtripVersion and DirectIP are passed as single unsigned bytes, so only values from 0 to
        /// 255 can be sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPRSStartNtripStream([In, MarshalAs(UnmanagedType.BStr)] string CasterIP, [In] int Port, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In, MarshalAs(UnmanagedType.BStr)] string MountPoint, [In] byte NtripVersion, [In] byte DirectIP, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPRSStopNtripStream();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPRSDisconnect([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableNetworkCorrections([In] bool start);
        /// <summary>
        /// Unlike GPRSStartNtripStream, this takes Network and a proxy server address and port, and
        /// no callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InternetConnectNtrip([In, MarshalAs(UnmanagedType.BStr)] string MountPoint, [In, MarshalAs(UnmanagedType.BStr)] string Network, [In, MarshalAs(UnmanagedType.BStr)] string CasterIP, [In] int Port, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In, MarshalAs(UnmanagedType.BStr)] string ProxyServerIP, [In] int ProxyPort, [In] byte NtripVersion, [In] byte DirectIP);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InternetDisconnectNtrip();
        /// <summary>
        /// Only DirectIP is passed again; the other connection settings are not repeated in this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InternetReconnectNtrip([In] byte DirectIP);
        /// <summary>
        /// The proxy arguments and NtripVersion mirror InternetConnectNtrip, and the table comes
        /// back as a single string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string InternetNtripSourceTable([In, MarshalAs(UnmanagedType.BStr)] string CasterIP, [In] int Port, [In, MarshalAs(UnmanagedType.BStr)] string ProxyServerIP, [In] int ProxyPort, [In] byte NtripVersion);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetUserIdentificationCode([In, MarshalAs(UnmanagedType.BStr)] string UserID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetUserIdentificationCode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetModemCommandMode([In] bool on);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInternalAntennaType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAntennaType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableWAAS([In] bool on);
        /// <summary>
        /// Each enum argument crosses the boundary as its underlying integer value, so enum values
        /// must match the native definitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigureNMEAOutput([In] NMEAMessages Message, [In] NMEAOutputRate Rate, [In] NMEAPorts Port, [In] int Baudrate, [In] GPSParity Parity);
        /// <summary>
        /// KeySlot picks the slot that GetSecureRTKUserAccessKey later reads with the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSecureRTKUserAccessKey([In] int KeySlot, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        /// <summary>
        /// The native call fills every out argument. Key and Description arrive as BSTRs that are
        /// copied to managed strings and released, and three status values and an expiry time come
        /// back that the setter does not take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSecureRTKUserAccessKey([In] int KeySlot, [Out, MarshalAs(UnmanagedType.BStr)] out string Key, [Out, MarshalAs(UnmanagedType.BStr)] out string Description, out SecureRTKSystemStatus Status, out SecureRTKKeyStatus KeyStatus, out SecureRTKKeyExpiryStatus KeyExpiryStatus, out double ExpireUTCTime);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GSMInternalDialin([In, MarshalAs(UnmanagedType.BStr)] string PIN, [In, MarshalAs(UnmanagedType.BStr)] string Init, [In, MarshalAs(UnmanagedType.BStr)] string Dial, [In, MarshalAs(UnmanagedType.BStr)] string DialNr, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GSMInternalHangup([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        /// <summary>
        /// Compared with GSMInternalDialin, this adds a Hangup string before the callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GSMExternalDialin([In, MarshalAs(UnmanagedType.BStr)] string PIN, [In, MarshalAs(UnmanagedType.BStr)] string Init, [In, MarshalAs(UnmanagedType.BStr)] string Dial, [In, MarshalAs(UnmanagedType.BStr)] string DialNr, [In, MarshalAs(UnmanagedType.BStr)] string Hangup, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        /// <summary>
        /// Here the callback comes before the Hangup string, the reverse of GSMExternalDialin's
        /// trailing pair; the order is fixed by the native signature and must not be swapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GSMExternalHangup([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback, [In, MarshalAs(UnmanagedType.BStr)] string Hangup);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSensorCalibrationMaxAge([In] int nMaxAgeLimit);
        /// <summary>
        /// bForce is passed as a VARIANT_BOOL ahead of the callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TiltSensorCalibration([In] bool bForce, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MagnetometerSensor3dCalibration([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MagnetometerSensor2dCalibration([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TiltCompPosition([In] bool bStart, [In] double TrueAntennaHeight);
        /// <summary>
        /// nMaxAgeLimit comes back through the same name that SetSensorCalibrationMaxAge takes,
        /// next to the last calibration value and two sensor status enums.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSensorStatus(out int nMaxAgeLimit, out double LastCalibrationDate, out GPSSensorStatus AccellerometerStatus, out GPSSensorStatus MagnetometerStatus);
        /// <summary>
        /// The result is marshaled as an interface pointer, so the caller receives a
        /// runtime-callable wrapper around the native object rather than a copied value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GnssCapabilities GetGnssCapabilities();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRTXPlates([In] double Latitude, [In] double Longitude, [In] double Height);
        /// <summary>
        /// Results arrive only through the three out arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRTXNeighborPlate([In] int Idx, out bool inside, out int plateID, out double Distance);
        /// <summary>
        /// ItrfEpoch and TectonicPlate are the same pair ConfigureRTX takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRTX([In] int Satellite, [In] bool DoxFill, [In] double ItrfEpoch, [In] int TectonicPlate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopRTX();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigureRTX([In] double ItrfEpoch, [In] int TectonicPlate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRTXInitialize([In] double Latitude, [In] double Longitude, [In] double Height, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CompleteRTXInitialize();
        /// <summary>
        /// With default HRESULT translation the native retval becomes this enum return value, while
        /// satellite, azimuth and elevation come back through out arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        RTXOmniSTARStatus GetRTXOmniSTARStatus(out int Satellite, out int Azimuth, out int Elevation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRTXOmniSTARSVList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOptionKey([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerOff();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReadReceiverFileList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteReceiverFile([In, MarshalAs(UnmanagedType.BStr)] string File);
        /// <summary>
        /// The callback comes first here. SizeOfTransferFile is unsigned, so negative sizes cannot
        /// be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TransferReceiverFile([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback, [In, MarshalAs(UnmanagedType.BStr)] string File, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFile, [In] uint SizeOfTransferFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAllReceiverFiles([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
        /// <summary>
        /// Callback first, then the destination, matching TransferReceiverFile's order minus the
        /// single-file arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TransferAllReceiverFiles([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReadNamedSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteNamedSession([In, MarshalAs(UnmanagedType.BStr)] string SessionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAllNamedSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartSession([In] double LoggingInterval);
        /// <summary>
        /// GPSStartTime and UserLoggingTime are unsigned 32-bit values. MeasMethodIdx is a signed
        /// byte, limited to -128 through 127.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartSingleStaticSession([In] PP_ScheduleType PPScheduleType, [In] uint GPSStartTime, [In] uint UserLoggingTime, [In] double LoggingInterval, [In, MarshalAs(UnmanagedType.BStr)] string StationName, [In, MarshalAs(UnmanagedType.BStr)] string Code, [In] double AntennaHeight, [In] sbyte MeasMethodIdx);
        /// <summary>
        /// LoggingInterval is followed by three integer thresholds passed unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartFastStaticSession([In] double LoggingInterval, [In] int MinMeasSV4, [In] int MinMeasSV5, [In] int MinMeasSV6);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAntennaForLogging([In] double AntennaHeight, [In] sbyte MeasMethodIdx);
        /// <summary>
        /// StationName, Code, AntennaHeight and MeasMethodIdx form the same argument group used by
        /// StartFastStatic, SaveFastStatic, CancelFastStatic and the tail of
        /// StartSingleStaticSession.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateStaticPoint([In, MarshalAs(UnmanagedType.BStr)] string StationName, [In, MarshalAs(UnmanagedType.BStr)] string Code, [In] double AntennaHeight, [In] sbyte MeasMethodIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RovingLogging();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StaticLogging();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartFastStatic([In, MarshalAs(UnmanagedType.BStr)] string StationName, [In, MarshalAs(UnmanagedType.BStr)] string Code, [In] double AntennaHeight, [In] sbyte MeasMethodIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveFastStatic([In, MarshalAs(UnmanagedType.BStr)] string StationName, [In, MarshalAs(UnmanagedType.BStr)] string Code, [In] double AntennaHeight, [In] sbyte MeasMethodIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelFastStatic([In, MarshalAs(UnmanagedType.BStr)] string StationName, [In, MarshalAs(UnmanagedType.BStr)] string Code, [In] double AntennaHeight, [In] sbyte MeasMethodIdx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SuspendLogging();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResumeLogging();
        /// <summary>
        /// UpdateRate is a double and is passed unchanged to the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartLoggingMonitor([In] double UpdateRate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopLoggingMonitor();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAntennaSerialNumber();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAntennaSerialNumber([In, MarshalAs(UnmanagedType.BStr)] string SerialNumber);
        /// <summary>
        /// SetFastPositionRate and SetTiltRate both take a GPSPositionRate value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFastPositionRate([In] GPSPositionRate Rate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTiltRate([In] GPSPositionRate Rate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UseRoverPositionForGGA();
        /// <summary>
        /// UseRoverPositionForGGA takes no arguments, while this overload passes an explicit
        /// Latitude, Longitude and Height.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetUserPositionForGGA([In] double Latitude, [In] double Longitude, [In] double Height);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetReceiver();
        /// <summary>
        /// The outputs match SetTrackingParameters' inputs one for one in type and order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTrackingParameters(out double MinElevation, out double MaxPDOP, out bool TrackGPS, out bool TrackGlonass, out bool TrackGalileo, out bool TrackBeiDou, out bool TrackQZSS, out bool TrackL5, out bool TrackL2C);
        /// <summary>
        /// Protocol is the input; each listed baud rate gets its own bool out argument instead of a
        /// list or bit mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSupportedRadioBaudRates([In] GPS_RadioProtocol Protocol, out bool BaudRate4800Supported, out bool BaudRate8000Supported, out bool BaudRate9600Supported, out bool BaudRate16000Supported, out bool BaudRate19200Supported);
        /// <summary>
        /// The six outputs match SetInternalRadioParameters' inputs in type and order, so a
        /// read-modify-write of one field can pass the rest back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInternalRadioParameters(out GPS_RadioProtocol Protocol, out int AirLinkSpeed, out GPS_RadioSensitivity Sensitivity, out GPS_RadioScrambler Scrambler, out GPS_RadioForwardErrorCorrection ErrorCorrection, out double OutputPower);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInternalRadioParameters([In] GPS_RadioProtocol Protocol, [In] int AirLinkSpeed, [In] GPS_RadioSensitivity Sensitivity, [In] GPS_RadioScrambler Scrambler, [In] GPS_RadioForwardErrorCorrection ErrorCorrection, [In] double OutputPower);
    }
}
