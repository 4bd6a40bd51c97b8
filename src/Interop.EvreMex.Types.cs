/*
 * Declares the COM-facing types that the wrapper classes are typed against. There are int-backed
 * enums and sequentially laid out structs that cross the native boundary, and IUnknown-based
 * interfaces identified by their Guid attributes. Coclass interfaces let C# code write new
 * SurveyToolsServer(), new GPSInterface() or new TotalStation() and get the matching ComImport
 * class. The two _Event interfaces carry .NET events, so a += on a GPSInterface or TotalStation
 * reference is routed through the named event provider type to the native event source.
 */
using System.Runtime.InteropServices;

namespace EvreMex
{
    /// <summary>
    /// Enums here have int as their underlying type, so they cross the COM boundary as 4-byte
    /// integers. A number coming back from native code that matches no named member still converts
    /// and keeps its raw value.
    /// </summary>
    public enum DeviceConnectionFlags
    {
    }

    public enum GPSParity
    {
    }

    public enum GPSFlowCtrl
    {
    }

    public enum COMError
    {
    }

    public enum GPS_RadioProtocol
    {
    }

    public enum GPS_RadioSensitivity
    {
    }

    public enum GPS_RadioScrambler
    {
    }

    public enum GPS_RadioForwardErrorCorrection
    {
    }

    public enum GPSSensorStatus
    {
    }

    public enum GPSPositionRate
    {
    }

    /// <summary>
    /// Sequential layout with Pack = 8 keeps fields in declaration order and aligns each to the
    /// smaller of its own size and 8 bytes. That layout has to match the native definition for
    /// marshaling to be correct, so reordering or adding fields changes every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSUpdate
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSSatellites
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSRefStation
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSBatteryData
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DatumRTCMParameters
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DatumRTCMGridResiduals
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSTiltData
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSReceiverFileList
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSSessionList
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct GPSDataLoggingInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct FileDownload
    {
    }

    /// <summary>
    /// InterfaceIsIUnknown makes calls go through the early-bound vtable only, with no IDispatch.
    /// Member order in the declaration therefore sets the vtable slots and must match the native
    /// interface.
    /// </summary>
    [ComImport]
    [Guid("A628533C-D2D7-4692-8043-AFF77A37E764")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface DeviceManager
    {
    }

    [ComImport]
    [Guid("E8712405-48D2-4224-A1BF-EB57C0463311")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface GnssCapabilities
    {
    }

    [ComImport]
    [Guid("8F064190-FB3E-4DB4-B195-47CC735F2D13")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface TsCapabilities
    {
    }

    /// <summary>
    /// ComImport plus CoClass lets C# code write new SurveyToolsServer(). The compiler turns that
    /// into creating a SurveyToolsServerClass and casting it to this interface.
    /// </summary>
    [ComImport]
    [Guid("B2019DA4-DC75-431C-9EFE-15D9BFDD58B4")]
    [CoClass(typeof(SurveyToolsServerClass))]
    public interface SurveyToolsServer : ISurveyToolsServer
    {
    }

    /// <summary>
    /// Combines the command interface with the event interface, so one reference both issues calls
    /// and exposes the events declared below.
    /// </summary>
    [ComImport]
    [Guid("6D7D5403-D389-4D7E-96AB-6A47430BC5B2")]
    [CoClass(typeof(GPSInterfaceClass))]
    public interface GPSInterface : IGPSInterface, _IGPSInterfaceEvents_Event
    {
    }

    [ComImport]
    [Guid("E20A7169-6D58-462B-BD32-3756AACBBD15")]
    [CoClass(typeof(TotalStationClass))]
    public interface TotalStation : ITotalStation, _ITotalStationEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface routes add and remove of each event below through
    /// _IGPSInterfaceEvents_EventProvider, the type that links handlers to the COM object's
    /// _IGPSInterfaceEvents source. ComVisible(false) keeps this helper interface out of what COM
    /// sees.
    /// </summary>
    [ComEventInterface(typeof(_IGPSInterfaceEvents), typeof(_IGPSInterfaceEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IGPSInterfaceEvents_Event
    {
        event _IGPSInterfaceEvents_DataUpdateEventHandler DataUpdate;

        event _IGPSInterfaceEvents_SatsUpdateEventHandler SatsUpdate;

        event _IGPSInterfaceEvents_RefStationUpdateEventHandler RefStationUpdate;

        event _IGPSInterfaceEvents_BatteryUpdateEventHandler BatteryUpdate;

        event _IGPSInterfaceEvents_ModemResponseEventHandler ModemResponse;

        event _IGPSInterfaceEvents_PacketEventHandler Packet;

        event _IGPSInterfaceEvents_NmeaOutputEventHandler NmeaOutput;

        event _IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler DatumRTCMParametersUpdate;

        event _IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler DatumRTCMGridResidualsUpdate;

        event _IGPSInterfaceEvents_NtripErrorEventHandler NtripError;

        event _IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler GPSTiltDataUpdate;

        event _IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler GPSReceiverFileListUpdate;

        event _IGPSInterfaceEvents_GPSSessionListUpdateEventHandler GPSSessionListUpdate;

        event _IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler GPSDataLoggingInfoUpdate;

        event _IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler GPSDataLoggingFileStream;

        event _IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler GNSSConnectionUpdate;

        event _IGPSInterfaceEvents_NtripByteCountEventHandler NtripByteCount;
    }

    /// <summary>
    /// Same pattern for the total station: handlers attached through a TotalStation reference are
    /// routed by _ITotalStationEvents_EventProvider to the native _ITotalStationEvents source.
    /// </summary>
    [ComEventInterface(typeof(_ITotalStationEvents), typeof(_ITotalStationEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITotalStationEvents_Event
    {
        event _ITotalStationEvents_UpdateEventHandler Update;

        event _ITotalStationEvents_RS232PortUpdateEventHandler RS232PortUpdate;

        event _ITotalStationEvents_VideoUpdateEventHandler VideoUpdate;

        event _ITotalStationEvents_ImageCompletedEventHandler ImageCompleted;

        event _ITotalStationEvents_ScanUpdateEventHandler ScanUpdate;

        event _ITotalStationEvents_SearchUpdateEventHandler SearchUpdate;

        event _ITotalStationEvents_TSConnectionUpdateEventHandler TSConnectionUpdate;

        event _ITotalStationEvents_TSUserActionUpdateEventHandler TSUserActionUpdate;
    }
}
