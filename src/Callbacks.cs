/*
 * Defines the COM contracts through which the devices call back into the caller. There is one
 * delegate for each event method of the GPS and total-station event interfaces, with the same
 * parameters, plus the progress interface that long operations call. The event interfaces derive
 * from IUnknown, so the native side reaches their methods by vtable slot in declaration order, and
 * each Guid must match the native interface id. Program.cs uses both sides: ConsoleProgress
 * implements _IProgressReport, and lambdas of the NmeaOutput and Update delegates are attached
 * through event providers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvreMex
{
    /// <summary>
    /// ComVisible(false) keeps these delegates out of anything exported to COM. [In] ref, as on the
    /// matching interface method, passes the struct by reference but marks it as input only.
    /// </summary>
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

    /// <summary>
    /// Unlike the struct-carrying delegates, this one and TSConnectionUpdate take their COMError
    /// argument by value, with no ref.
    /// </summary>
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

    /// <summary>
    /// MarshalAs BStr makes the runtime convert the COM BSTR into a managed string; ModemResponse
    /// and NmeaOutput are the only string-carrying delegates here.
    /// </summary>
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

    /// <summary>
    /// Ids and member order are fixed. Inserting, removing or reordering a method shifts the vtable
    /// slots the native sender calls, so every later event would reach the wrong method.
    /// </summary>
    [ComImport]
    [Guid("084B4D42-902B-4115-BFA6-2963DAF36074")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IGPSInterfaceEvents
    {
        /// <summary>
        /// No member carries PreserveSig, so the runtime treats each method as returning an
        /// HRESULT; an exception thrown by a managed implementation reaches the native caller as a
        /// failing HRESULT.
        /// </summary>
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

    /// <summary>
    /// This is the one interface here that callers implement and pass in, as ConsoleProgress does;
    /// long-running calls receive it as an interface pointer.
    /// </summary>
    [ComImport]
    [Guid("2A56DF91-D6A2-402C-A892-92CC79BD7C60")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IProgressReport
    {
        /// <summary>
        /// The bool result travels to the native caller as the out value of the HRESULT signature;
        /// ConsoleProgress returns true in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OnProgressReport([In] int Progress);

        /// <summary>
        /// Receives only a ProgressReportTypes value; ConsoleProgress prints it and takes no other
        /// action.
        /// </summary>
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

    /// <summary>
    /// Mirrors GNSSConnectionUpdate on the GPS side: a COMError passed by value.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITotalStationEvents_TSConnectionUpdateEventHandler([In] COMError state);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_TSUserActionUpdateEventHandler(
      [In] ref TotalStationUserUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_UpdateEventHandler([In] ref TotalStationUpdate Data);

    [ComVisible(false)]
    public delegate void _ITotalStationEvents_VideoUpdateEventHandler([In] ref VideoFrameUpdate Data);

    /// <summary>
    /// The same slot-order rule holds as for the GPS events; listing the attributes in a different
    /// order has no effect.
    /// </summary>
    [Guid("306E6305-5027-4805-92B2-192A1E5E6AC9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface _ITotalStationEvents
    {
        /// <summary>
        /// Update is the member the sample handles, reading Hz, V, SD and Available from the struct
        /// it receives.
        /// </summary>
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
