using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvreMex
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [ComConversionLoss]
    public struct TotalStationRS232Data
    {
        public short BufLen;
        [ComConversionLoss]
        public IntPtr Buffer;
    }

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

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [ComConversionLoss]
    public struct VideoFrameUpdate
    {
        public int BufLen;
        [ComConversionLoss]
        public IntPtr Buffer;
    }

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

    public enum WhiteBalance
    {
        WB_Daylight,
        WB_Bulb,
        WB_Neon,
    }

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_BatteryUpdateEventHandler([In] ref GPSBatteryData Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_DataUpdateEventHandler([In] ref GPSUpdate Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler(
      [In] ref DatumRTCMGridResiduals Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler(
      [In] ref DatumRTCMParameters Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler([In] COMError state);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler(
      [In] ref FileDownload Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler(
      [In] ref GPSDataLoggingInfo Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler(
      [In] ref GPSReceiverFileList Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_GPSSessionListUpdateEventHandler([In] ref GPSSessionList Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler([In] ref GPSTiltData Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_ModemResponseEventHandler(
      [In] [MarshalAs(UnmanagedType.BStr)] ref string Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_NmeaOutputEventHandler(
      [In] [MarshalAs(UnmanagedType.BStr)] ref string Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_NtripByteCountEventHandler([In] int byteCount);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_NtripErrorEventHandler([In] NTRIPErrorCode error);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_PacketEventHandler([In] int DriverNumber);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_RefStationUpdateEventHandler([In] ref GPSRefStation Data);

    [ComVisible(false)]
    public delegate void _IGPSInterfaceEvents_SatsUpdateEventHandler([In] ref GPSSatellites Data);

    [ComImport]
    [Guid("084B4D42-902B-4115-BFA6-2963DAF36074")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IGPSInterfaceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataUpdate([In] ref GPSUpdate Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SatsUpdate([In] ref GPSSatellites Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RefStationUpdate([In] ref GPSRefStation Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BatteryUpdate([In] ref GPSBatteryData Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModemResponse([In] [MarshalAs(UnmanagedType.BStr)] ref string Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Packet([In] int DriverNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void NmeaOutput([In] [MarshalAs(UnmanagedType.BStr)] ref string Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DatumRTCMParametersUpdate([In] ref DatumRTCMParameters Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DatumRTCMGridResidualsUpdate([In] ref DatumRTCMGridResiduals Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void NtripError([In] NTRIPErrorCode error);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPSTiltDataUpdate([In] ref GPSTiltData Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPSReceiverFileListUpdate([In] ref GPSReceiverFileList Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPSSessionListUpdate([In] ref GPSSessionList Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPSDataLoggingInfoUpdate([In] ref GPSDataLoggingInfo Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPSDataLoggingFileStream([In] ref FileDownload Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GNSSConnectionUpdate([In] COMError state);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void NtripByteCount([In] int byteCount);
    }

    [ComImport]
    [Guid("2A56DF91-D6A2-402C-A892-92CC79BD7C60")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IProgressReport
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OnProgressReport([In] int Progress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnProgressReportType([In] ProgressReportTypes Type);
    }

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_ImageCompletedEventHandler([In] ref ImageUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_RS232PortUpdateEventHandler(
      [In] ref TotalStationRS232Data Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_ScanUpdateEventHandler([In] ref ScanningUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_SearchUpdateEventHandler(
      [In] ref TotalStationSearchUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_TSConnectionUpdateEventHandler([In] COMError state);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_TSUserActionUpdateEventHandler(
      [In] ref TotalStationUserUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_UpdateEventHandler([In] ref TotalStationUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_VideoUpdateEventHandler([In] ref VideoFrameUpdate Data);

    [Guid("306E6305-5027-4805-92B2-192A1E5E6AC9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface _ITotalStationEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In] ref TotalStationUpdate Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RS232PortUpdate([In] ref TotalStationRS232Data Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void VideoUpdate([In] ref VideoFrameUpdate Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImageCompleted([In] ref ImageUpdate Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScanUpdate([In] ref ScanningUpdate Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SearchUpdate([In] ref TotalStationSearchUpdate Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void TSConnectionUpdate([In] COMError state);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void TSUserActionUpdate([In] ref TotalStationUserUpdate Data);
    }
}
