/*
 * Defines the value types exchanged with the native server: enums whose numbers travel as 4-byte
 * integers, and structs whose field order and packing must match native memory exactly. Several
 * event payload structs carry a raw IntPtr plus a length or count, so their data stays in native
 * memory and is copied out by the receiver, for example with Marshal.Copy. RTCM_InvMsgs and
 * TotalStationUpdateFlags hold single-bit values meant to be combined, and TotalStationUpdate
 * keeps such a mask in its Available field. Most enums fix each member's number explicitly, so
 * renumbering changes what native code receives.
 */
using System;
using System.Runtime.InteropServices;

namespace EvreMex
{
    /// <summary>
    /// Under Pack = 8 in a 64-bit process, BufLen sits at offset 0 followed by four bytes of
    /// padding. Buffer is at 8, Hz at 16, V at 24 and Flip at 32, giving 40 bytes. In a 32-bit
    /// process Buffer is 4 bytes and lands at 4, so Hz starts at 8 and the size is 32.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.ComConversionLoss]
    public struct ImageUpdate
    {
        public int BufLen;
        /// <summary>
        /// Buffer is a bare native address with no length of its own; BufLen from the same update
        /// is the length that goes with it. ComConversionLoss marks that the pointed-to type is not
        /// expressed in the managed signature.
        /// </summary>
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr Buffer;
        public double Hz;
        public double V;
        public int Flip;
    }
    
    /// <summary>
    /// The sentence-type names GGA through GSA take 0 to 9 in declaration order, and APPLY takes
    /// 10.
    /// </summary>
    public enum NMEAMessages
    {
        GGA = 0,
        GST = 1,
        GSV = 2,
        RMC = 3,
        GGK = 4,
        VTG = 5,
        ZDA = 6,
        GLL = 7,
        GNS = 8,
        GSA = 9,
        APPLY = 10,
    }
    
    /// <summary>
    /// OutputOff is 0, and members 1 to 13 go from the shortest interval, 20 Hz, to the longest, 10
    /// minutes, so a larger value means less frequent output. Every member keeps the OutputOff
    /// prefix, including those that name a rate.
    /// </summary>
    public enum NMEAOutputRate
    {
        OutputOff = 0,
        OutputOff20Hz = 1,
        OutputOff10Hz = 2,
        OutputOff5Hz = 3,
        OutputOff2Hz = 4,
        OutputOff1Hz = 5,
        OutputOff2Seconds = 6,
        OutputOff5Seconds = 7,
        OutputOff10Seconds = 8,
        OutputOff15Seconds = 9,
        OutputOff30Seconds = 10,
        OutputOff60Seconds = 11,
        OutputOff5Minutes = 12,
        OutputOff10Minutes = 13,
    }
    
    /// <summary>
    /// Port numbers are not contiguous (1, 2, 18 to 20 and 100), so a loop over a numeric range or
    /// a cast from an index does not yield valid ports; Enum.GetValues lists them.
    /// </summary>
    public enum NMEAPorts
    {
        SERIAL_PORT1 = 1,
        SERIAL_PORT2 = 2,
        BT_PORT1 = 18,
        BT_PORT2 = 19,
        BT_PORT3 = 20,
        CONTROLLER = 100,
    }
    
    /// <summary>
    /// No member means no error: 0 is NTRIPErrorCode_GPRSNetworkNotReady, so a default-initialized
    /// field of this type reads as that code.
    /// </summary>
    public enum NTRIPErrorCode
    {
        NTRIPErrorCode_GPRSNetworkNotReady = 0,
        NTRIPErrorCode_NtripErrorUnknown = 1,
        NTRIPErrorCode_NtripErrorUnknownStream = 2,
        NTRIPErrorCode_NtripErrorUnauthorised = 3,
        NTRIPErrorCode_NtripErrorServerError = 4,
        NTRIPErrorCode_NtripErrorClosedUnexpectedly = 5,
    }
    
    public enum PP_DynamicState
    {
        PP_DynamicState_Roving = 0,
        PP_DynamicState_Static = 1,
        PP_DynamicState_ForceRoving = 2,
        PP_DynamicState_FastStatic = 3,
        PP_DynamicState_StaticKBI = 4,
    }
    
    public enum PP_ScheduleType
    {
        PP_ScheduleType_Manual = 0,
        PP_ScheduleType_Once = 1,
        PP_ScheduleType_Daily = 2,
        PP_ScheduleType_Continuous = 3,
        PP_ScheduleType_Always = 4,
    }
    
    public enum PP_SessionState
    {
        PP_SessionState_Undefined = 0,
        PP_SessionState_Waiting = 1,
        PP_SessionState_Active = 2,
        PP_SessionState_Ready = 3,
    }
    
    public enum PP_SurveyMode
    {
        PP_SurveyMode_NoSurvey = 0,
        PP_SurveyMode_Auto = 1,
        PP_SurveyMode_Manual = 2,
        PP_SurveyMode_Scheduled = 3,
    }
    
    public enum PP_SurveyType
    {
        PP_SurveyType_NoSurvey = 0,
        PP_SurveyType_Static = 1,
        PP_SurveyType_FastStatic = 2,
        PP_SurveyType_ContKinematic = 3,
    }
    
    public enum PowerSourceInstrument
    {
        PS_Internal = 0,
        PS_External = 1,
    }
    
    public enum ProgressReportTypes
    {
        PRT_Progress = 0,
        PRT_Percentage = 1,
        PRT_ModemDialStatus = 2,
        PRT_GPRSNtripStartStatus = 3,
    }
    
    public enum RTCM_DatumCalcType
    {
        RTCM_ApproxSevenParam = 0,
        RTCM_ExactSevenParam = 1,
        RTCM_AbridgedMolo = 2,
        RTCM_BadekasMolo = 3,
        RTCM_DatumUnknown = 4,
    }
    
    public enum RTCM_HeightIndType
    {
        RTCM_GeometricHeights = 0,
        RTCM_LocalPhysicalHeights = 1,
        RTCM_WGS84PhysicalHeights = 2,
        RTCM_GeoidUnknown = 3,
    }
    
    /// <summary>
    /// Every member other than RTCM_Inv_MTNone is a distinct power of two, so members combine with
    /// a bitwise OR. For example, MT3 | MT5 is 1 | 4 = 5, tested with (value &amp;
    /// RTCM_InvMsgs.RTCM_Inv_MT5) != 0. Without a [Flags] attribute, ToString on a combined value
    /// such as 5 prints the number rather than member names.
    /// </summary>
    public enum RTCM_InvMsgs
    {
        RTCM_Inv_MTNone = 0,
        RTCM_Inv_MT3 = 1,
        RTCM_Inv_MT4 = 2,
        RTCM_Inv_MT5 = 4,
        RTCM_Inv_MT6 = 8,
        RTCM_Inv_MT7 = 16,
    }
    
    public enum RTKFormat
    {
        RTKFMT_RTCM21 = 0,
        RTKFMT_RTCM22 = 1,
        RTKFMT_RTCM23 = 2,
        RTKFMT_RTCM30 = 3,
        RTKFMT_RTCM_VRS = 4,
        RTKFMT_RTCM_FKP = 5,
        RTKFMT_CMR = 6,
        RTKFMT_CMRPlus = 7,
        RTKFMT_CMRX = 8,
        RTKFMT_CMR_VRS = 9,
        RTKFMT_RTCM32 = 10,
        RTKFMT_ATOM_Standard = 11,
        RTKFMT_ATOM_Compact = 12,
        RTKFMT_ATOM_SCompact = 13,
        RTKFMT_CMRX_VRS = 14,
    }
    
    public enum RTXOmniSTARStatus
    {
        OmniSTAR_Off = 0,
        OmniSTAR_initializing = 1,
        OmniSTAR_Searching = 2,
        OmniSTAR_Tracking = 3,
        OmniSTAR_Tracked = 4,
    }
    
    /// <summary>
    /// Values run 0 to 56 without gaps, and 0 is the unknown plate, so a zero-initialized field
    /// reads as RTX_Tectonic_Plate_Unknown.
    /// </summary>
    public enum RTX_TectonicPlate
    {
        RTX_Tectonic_Plate_Unknown = 0,
        RTX_Tectonic_Plate_Aegean_Sea = 1,
        RTX_Tectonic_Plate_Altiplano = 2,
        RTX_Tectonic_Plate_Amurian = 3,
        RTX_Tectonic_Plate_Anatolia = 4,
        RTX_Tectonic_Plate_Antarctica = 5,
        RTX_Tectonic_Plate_Arabia = 6,
        RTX_Tectonic_Plate_Australia = 7,
        RTX_Tectonic_Plate_Balmoral_Reef = 8,
        RTX_Tectonic_Plate_Banda_Sea = 9,
        RTX_Tectonic_Plate_Birds_Head = 10,
        RTX_Tectonic_Plate_Burma = 11,
        RTX_Tectonic_Plate_Capricorn = 12,
        RTX_Tectonic_Plate_Caribbean = 13,
        RTX_Tectonic_Plate_Caroline = 14,
        RTX_Tectonic_Plate_Cocos = 15,
        RTX_Tectonic_Plate_Conway_Reef = 16,
        RTX_Tectonic_Plate_Easter = 17,
        RTX_Tectonic_Plate_Eurasia = 18,
        RTX_Tectonic_Plate_Futuna = 19,
        RTX_Tectonic_Plate_Galapagos = 20,
        RTX_Tectonic_Plate_India = 21,
        RTX_Tectonic_Plate_Juan_de_Fuca = 22,
        RTX_Tectonic_Plate_Juan_Fernandez = 23,
        RTX_Tectonic_Plate_Kermadec = 24,
        RTX_Tectonic_Plate_Lwandle = 25,
        RTX_Tectonic_Plate_Macquarie = 26,
        RTX_Tectonic_Plate_Manus = 27,
        RTX_Tectonic_Plate_Maoke = 28,
        RTX_Tectonic_Plate_Mariana = 29,
        RTX_Tectonic_Plate_Molucca_Sea = 30,
        RTX_Tectonic_Plate_Nazca = 31,
        RTX_Tectonic_Plate_New_Hebrides = 32,
        RTX_Tectonic_Plate_Niuafoou = 33,
        RTX_Tectonic_Plate_North_America = 34,
        RTX_Tectonic_Plate_North_Andes = 35,
        RTX_Tectonic_Plate_North_Bismarck = 36,
        RTX_Tectonic_Plate_Nubia = 37,
        RTX_Tectonic_Plate_Okhotsk = 38,
        RTX_Tectonic_Plate_Okinawa = 39,
        RTX_Tectonic_Plate_Pacific = 40,
        RTX_Tectonic_Plate_Panama = 41,
        RTX_Tectonic_Plate_Philippine_Sea = 42,
        RTX_Tectonic_Plate_Rivera = 43,
        RTX_Tectonic_Plate_Sandwich = 44,
        RTX_Tectonic_Plate_Scotia = 45,
        RTX_Tectonic_Plate_Shetland = 46,
        RTX_Tectonic_Plate_Solomon_Sea = 47,
        RTX_Tectonic_Plate_Somalia = 48,
        RTX_Tectonic_Plate_South_America = 49,
        RTX_Tectonic_Plate_South_Bismarck = 50,
        RTX_Tectonic_Plate_Sunda = 51,
        RTX_Tectonic_Plate_Sur = 52,
        RTX_Tectonic_Plate_Timor = 53,
        RTX_Tectonic_Plate_Tonga = 54,
        RTX_Tectonic_Plate_Woodlark = 55,
        RTX_Tectonic_Plate_Yangtze = 56,
    }
    
    /// <summary>
    /// Every field is 4 bytes (ints, floats and int-backed enums), so Pack = 4 adds no padding.
    /// SVNumber is at 0, SVSystem at 4, Azimuth at 8, Elevation at 12, the four SNR fields at 16 to
    /// 28 and InUse at 32, for 36 bytes per record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct SVInfo
    {
        public int SVNumber;
        public SatelliteSystem SVSystem;
        public float Azimuth;
        public float Elevation;
        public float SNR1;
        public float SNR2;
        public float SNR5;
        public float SNR2C;
        public SatelliteUsage InUse;
    }
    
    /// <summary>
    /// Values are non-contiguous and out of declaration order, spread between 66 and 83. A range
    /// check or an array indexed by the value does not fit them; a lookup keyed on the enum does.
    /// </summary>
    public enum SatelliteSystem
    {
        SS_GPS = 71,
        SS_GLONASS = 82,
        SS_SBAS = 83,
        SS_GALILEO = 69,
        SS_QZSS = 81,
        SS_BEIDOU = 66,
        SS_OMNISTAR = 79,
    }
    
    public enum SatelliteUsage
    {
        SU_NotUsed = 0,
        SU_InUse = 1,
        SU_Disabled = 2,
    }
    
    /// <summary>
    /// Pack = 8 puts seven bytes of padding after the one-byte Status, so Distance starts at offset
    /// 8, HAngle at 16, VAngle at 24 and Luminance at 32. Marshal.SizeOf&lt;ScanPoint&gt;() returns
    /// 40.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct ScanPoint
    {
        public byte Status;
        public double Distance;
        public double HAngle;
        public double VAngle;
        public double Luminance;
    }
    
    /// <summary>
    /// In a 64-bit process NumPoints is at 0, Status at 2, ScanProgress at 4, TotalScannedPoints at
    /// 8, RemainingScanTime at 12 and the ScanPoints pointer at 16, for 24 bytes in all; in a
    /// 32-bit process the pointer is 4 bytes and the size is 20. NumPoints is a short, so one
    /// update can report at most 32767, while TotalScannedPoints is a uint that counts far beyond
    /// that.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.ComConversionLoss]
    public struct ScanningUpdate
    {
        public short NumPoints;
        public short Status;
        public int ScanProgress;
        public uint TotalScannedPoints;
        public int RemainingScanTime;
        /// <summary>
        /// ScanPoints is a raw native address; NumPoints from the same update is the count that
        /// goes with it.
        /// </summary>
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr ScanPoints;
    }
    
    public enum SecureRTKKeyExpiryStatus
    {
        SecureRTK_WaitingForGPSTimeUnknown = 0,
        SecureRTK_NotYetExpired = 1,
        SecureRTK_AlreadyExpired = 2,
    }
    
    public enum SecureRTKKeyStatus
    {
        SecureRTK_NoKeyInSlot = 0,
        SecureRTK_BadKey = 1,
        SecureRTK_GoodKey = 2,
        SecureRTK_GoodKeyOnline = 3,
    }
    
    public enum SecureRTKSystemStatus
    {
        SecureRTK_NoCMRPlus = 0,
        SecureRTK_KeyNeeded = 1,
        SecureRTK_KeyExpired = 2,
        SecureRTK_KeyInUse = 3,
    }
    
    public enum TSActiveSearchType
    {
        TSAST_Default = 0,
        TSAST_SearchAndMeasure = 1,
        TSAST_Always = 2,
        TSAST_SemiActive = 3,
    }
    
    public enum TSAutolockMode
    {
        TSAL_Knob = 0,
        TSAL_Searchlock = 1,
        TSAL_Autolock = 2,
        TSAL_FineLock = 3,
        TSAL_LongRangeFineLock = 4,
        TSAL_LeicaATR = 5,
        TSAL_LeicaLock = 6,
        TSAL_LeicaATRLock1200 = 7,
    }
    
    public enum TSButtonAction
    {
        BA_Press = 0,
        BA_Release = 1,
        BA_PressLong = 2,
    }
    
    public enum TSButtonEvent
    {
        BE_ChangeFace = 0,
        BE_Up = 1,
        BE_Down = 2,
        BE_Enter = 3,
        BE_Side = 4,
    }
    
    public enum TSCurrentAction
    {
        CA_Default = 0,
        CA_TiltCalibration = 1,
        CA_AutoSearch = 2,
        CA_FieldCalibration = 3,
        CA_FirmwareUpdate = 4,
    }
    
    public enum TSFinelockPrecisionMode
    {
        TSFinelockStandard = 0,
        TSFinelockAdvanced = 1,
        TSFinelockHigh = 2,
        TSFinelockOptimum = 3,
    }
    
    public enum TSGreenHighPowerLaserMode
    {
        TSGPL_Mode_Off = 0,
        TSGPL_Mode_Low = 1,
        TSGPL_Mode_High = 2,
    }
    
    public enum TSGreenHighPowerLaserState
    {
        TSGPL_State_Ok = 0,
        TSGPL_State_OverheatWarning = 1,
        TSGPL_State_OverheatProtection = 2,
    }
    
    /// <summary>
    /// Directions go clockwise from TSJ_UP = 0 in eight steps, so (value + 4) % 8 gives the
    /// opposite direction. For example, TSJ_UP_RIGHT = 1 maps to TSJ_DOWN_LEFT = 5.
    /// </summary>
    public enum TSJoystickClick
    {
        TSJ_UP = 0,
        TSJ_UP_RIGHT = 1,
        TSJ_RIGHT = 2,
        TSJ_DOWN_RIGHT = 3,
        TSJ_DOWN = 4,
        TSJ_DOWN_LEFT = 5,
        TSJ_LEFT = 6,
        TSJ_UP_LEFT = 7,
    }
    
    /// <summary>
    /// Each member equals its digit, so an int from 0 to 9 casts straight to a speed. A value
    /// outside that range casts without error but names no member.
    /// </summary>
    public enum TSJoystickSpeed
    {
        TSJS_0 = 0,
        TSJS_1 = 1,
        TSJS_2 = 2,
        TSJS_3 = 3,
        TSJS_4 = 4,
        TSJS_5 = 5,
        TSJS_6 = 6,
        TSJS_7 = 7,
        TSJS_8 = 8,
        TSJS_9 = 9,
    }
    
    public enum TSLinklayer
    {
        LL_SNP_USB = 0,
        LL_SNP_Radio = 1,
        LL_SNP_MultipleRadio = 2,
        LL_SNP_RS232 = 3,
        LL_SNP_BT = 4,
        LL_SNP_DeviceServerRS232 = 5,
        LL_SNP_SETTOPM1 = 6,
        LL_SNP_WIFI = 7,
        LL_SNP_USB_OR_RADIO = 8,
        LL_SNP_WIFI_RPT = 9,
        LL_SNP_BT_Radio = 10,
        LL_SNP_BT_MultipleRadio = 11,
        LL_SNP_RS232_WIFI = 12,
        LL_SNP_IP = 13,
    }
    
    public enum TSMeasurementMode
    {
        TSMM_Standard = 0,
        TSMM_Tracking = 1,
        TSMM_Tracking10Hz = 2,
        TSMM_Tracking20Hz = 3,
        TSMM_Tracking10HzCalib = 4,
        TSMM_Tracking20HzCalib = 5,
        TSMM_ContStd = 6,
        TSMM_StopContStd = 7,
        TSMM_FastStandard = 8,
    }
    
    public enum TSParity
    {
        TSPTY_None = 0,
        TSPTY_Odd = 1,
        TSPTY_Even = 2,
    }
    
    public enum TSSearchResult
    {
        SR_Unknown = 0,
        SR_Ok = 1,
        SR_ServoFailed = 2,
        SR_SetInstrumentFailed = 3,
        SR_Canceled = 4,
    }
    
    public enum TSStartUpMode
    {
        TSSU_Standard = 0,
        TSSU_ATS = 1,
        TSSU_OEM = 2,
        TSSU_Monitoring = 3,
        TSSU_AutoLevel = 4,
        TSSU_AutoSearch = 5,
    }
    
    public enum TSStatuslightState
    {
        TSSL_State_Keep_Existing = 0,
        TSSL_State_Off = 1,
        TSSL_State_On = 2,
        TSSL_State_Slow = 3,
        TSSL_State_Fast = 4,
        TSSL_State_Fast_Locked = 5,
        TSSL_State_On_Locked = 6,
        TSSL_State_On_UnLocked = 7,
    }
    
    public enum TSTargetType
    {
        TSTA_DirectReflex = 0,
        TSTA_Target_Default = 1,
        TSTA_Target_Long_Range = 2,
        TSTA_360_TrimbleSSeries = 3,
        TSTA_TrimbleMultitrack = 4,
        TSTA_TrimbleMultitrackMachineControl = 5,
        TSTA_FOIL = 6,
        TSTA_CATEYE = 7,
        TSTA_360PRISM = 8,
        TSTA_360PRISM_ShortRangeVA = 9,
        TSTA_360CATEYE = 10,
        TSTA_TrimbleActiveTrack360 = 11,
    }
    
    public enum TSType
    {
        TrimbleSSeries = 0,
        TrimbleSPSSeries = 1,
        Trimble5600 = 2,
        TrimbleM3 = 3,
        FOCUS30 = 4,
        Leica2003 = 5,
        Leica11001200 = 6,
        LeicaTX30 = 7,
        TopconAutofollowRC = 8,
        TopconAutofollow = 9,
        TopconMotorized = 10,
        TopconMechanical = 11,
        TrimbleRPT = 12,
        HiltiPOS = 13,
    }
    
    public enum TiltState
    {
        TILT_Ok = 0,
        TILT_OkButMoving = 1,
        TILT_OkButReducedAccuracy = 2,
        TILT_OutOfRange = 3,
        TILT_Unknown = 4,
        TILT_NeedsCheck = 5,
        TILT_NeedsCalibration = 6,
    }
    
    /// <summary>
    /// BufLen is a short, so one payload can report at most 32767. In a 64-bit process Pack = 8
    /// leaves six bytes of padding after BufLen and Buffer sits at offset 8, giving 16 bytes; in a
    /// 32-bit process Buffer is at 4 and the size is 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [ComConversionLoss]
    public struct TotalStationRS232Data
    {
        public short BufLen;
        [ComConversionLoss]
        public IntPtr Buffer;
    }

    /// <summary>
    /// Five 4-byte fields fill offsets 0 to 19, then SD needs 8-byte alignment and starts at 24
    /// after four bytes of padding. Hz and V follow at 32 and 40, and the seven 4-byte fields from
    /// Status to MeasuredTargets fill 48 to 75. The size rounds up to 80.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct TotalStationSearchUpdate
    {
        public int Measurement;
        public int Ready;
        public TSSearchResult Result;
        public int TargetNumber;
        public int TargetId;
        public double SD;
        public double Hz;
        public double V;
        public int Status;
        public int CurrentPass;
        public int TotalPasses;
        public int CurrentStep;
        public int TotalSteps;
        public uint PotentialTargets;
        public uint MeasuredTargets;
    }

    /// <summary>
    /// The fields line up without gaps through LinkQuality at 152. TimeStamp then needs an 8-byte
    /// boundary, so four padding bytes put it at 160, Action lands at 168 and the struct is 176
    /// bytes. Adding or removing a single 4-byte field before TimeStamp moves that padding and
    /// shifts TimeStamp.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct TotalStationUpdate
    {
        public double SD;
        public double Hz;
        public double V;
        public int BatteryLevel;
        public int RadioBatteryLevel;
        public double TiltX;
        public double TiltY;
        public double EDMAccuracy;
        public double EDMAccuracyPPM;
        public double EDMAccuracyResult;
        public double AngleAccuracyHA;
        public double AngleAccuracyVA;
        public double Pressure;
        public double HACorrection;
        public double VACorrection;
        public double EDMStandardDeviation;
        public TiltState TiltState;
        /// <summary>
        /// Available is a TotalStationUpdateFlags mask read with a bitwise AND; a value of 7, for
        /// example, is TSUF_SD | TSUF_Hz | TSUF_V.
        /// </summary>
        public TotalStationUpdateFlags Available;
        public PowerSourceInstrument PowerSource;
        public int EventCounter;
        public int TargetLocked;
        public TSGreenHighPowerLaserState GplState;
        public int Camera;
        public int VideoQuality;
        public int LinkQuality;
        public double TimeStamp;
        public TSCurrentAction Action;
    }

    /// <summary>
    /// Every member apart from TSUF_None is a distinct single bit, from 1 up to 8192, so any set of
    /// them fits in one int. The TSUF_Invalid_ names share the same mask as the others: 8192 | 1 =
    /// 8193 sets both TSUF_Invalid_TargetLost and TSUF_SD.
    /// </summary>
    public enum TotalStationUpdateFlags
    {
        TSUF_None = 0,
        TSUF_SD = 1,
        TSUF_Hz = 2,
        TSUF_V = 4,
        TSUF_Battery = 8,
        TSUF_Tilt = 16, // 0x00000010
        TSUF_Hz_Measurement = 32, // 0x00000020
        TSUF_V_Measurement = 64, // 0x00000040
        TSUF_TwoFace_Mean = 128, // 0x00000080
        TSUF_TwoFace_Mean_Coll_Over_limit = 256, // 0x00000100
        TSUF_CollimationError_Correction = 512, // 0x00000200
        TSUF_Prism_Correction = 1024, // 0x00000400
        TSUF_Invalid_DRRange = 2048, // 0x00000800
        TSUF_Invalid_StandardDeviation = 4096, // 0x00001000
        TSUF_Invalid_TargetLost = 8192, // 0x00002000
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TotalStationUserUpdate
    {
        public TSButtonEvent Type;
        public TSButtonAction Action;
    }

    /// <summary>
    /// Same first two fields as ImageUpdate: in a 64-bit process BufLen is at 0 and Buffer at 8,
    /// for 16 bytes, and in a 32-bit process the size is 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [ComConversionLoss]
    public struct VideoFrameUpdate
    {
        public int BufLen;
        [ComConversionLoss]
        public IntPtr Buffer;
    }

    /// <summary>
    /// Members have no explicit values, so they number 0 to 7 in declaration order:
    /// VIS_XGA_1024_768 is 2 and VIS_WVGA16_184_120 is 7. Inserting a member anywhere but the end
    /// shifts every later value sent to native code.
    /// </summary>
    public enum VisionImageSize
    {
        VIS_UNKNOWN,
        VIS_QXGA_2048_1536,
        VIS_XGA_1024_768,
        VIS_XGA4_512_384,
        VIS_XGA16_256_192,
        VIS_WVGA_752_480,
        VIS_WVGA4_376_240,
        VIS_WVGA16_184_120,
    }

    /// <summary>
    /// Implicit values 0, 1 and 2 make WB_Daylight the default, and the same insertion caution as
    /// for VisionImageSize applies.
    /// </summary>
    public enum WhiteBalance
    {
        WB_Daylight,
        WB_Bulb,
        WB_Neon,
    }
}
