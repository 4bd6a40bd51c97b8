/*
 * Gives managed code a typed handle on a COM class for a GPS receiver. Constructing
 * GPSInterfaceClass makes the runtime create the COM object named by the Guid, and every extern
 * member marked InternalCall forwards to that object with no managed body. Strings cross as BSTRs,
 * progress sinks cross as _IProgressReport interface pointers, and out parameters come back filled
 * by the native side. The IGenericDevice members appear twice, once public and once as explicit
 * implementations, so which copy runs depends on the reference type the caller holds. Events come
 * from the _IGPSInterfaceEvents source interface; the sample calls Connect, runs queries, calls
 * StartInstrumentEvents and then Disconnect, in that order.
 */
namespace EvreMex
{
	/// <summary>
	/// ComSourceInterfaces takes a list of event interface names, separated and ended by null
	/// characters; here it names one. ClassInterface None means no class interface is generated, so
	/// only the four listed interfaces are exposed.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("AB4DABF5-1390-441D-987D-35933EFDBAA9")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfaces("EvreMex._IGPSInterfaceEvents\0\0")]
	public class GPSInterfaceClass : global::EvreMex.IGPSInterface, global::EvreMex.GPSInterface, global::EvreMex._IGPSInterfaceEvents_Event, global::EvreMex.IGenericDevice
	{
		/// <summary>
		/// The sample passes default(DeviceConnectionFlags), the enum's zero value, and a
		/// ConsoleProgress. MarshalAs Interface hands the sink over as a COM interface pointer, so
		/// the native side can call back into it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Connect(
			[global::System.Runtime.InteropServices.In] global::EvreMex.DeviceConnectionFlags ConnectionFlags,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// RestartInstrument, Disconnect and ReConnect return nothing, so a caller that needs the
		/// connection state afterwards reads IsConnected, as the sample does after Disconnect.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RestartInstrument();
		/// <summary>
		/// The sample calls Disconnect only after removing its handlers and disposing its event
		/// providers.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Disconnect();
		/// <summary>
		/// ReConnect repeats Connect's parameter list exactly. The explicit IGenericDevice copies
		/// further down repeat it again, so all four declarations must change together.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ReConnect(
			[global::System.Runtime.InteropServices.In] global::EvreMex.DeviceConnectionFlags ConnectionFlags,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// DispId fixes the dispatch id that late-bound IDispatch callers use for this property.
		/// Only a getter exists, so the property cannot be assigned from managed code.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1610678276)]
		public virtual extern bool IsConnected
		{
			// InternalCall sits on the accessor, because the attribute applies to methods and not
			// to the property itself.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Each of the four identity getters returns a BSTR that the marshaler turns into a managed
		/// string; the sample prints all four through IGenericDevice.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetSerial();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetFW();
		/// <summary>
		/// This method has the same name and empty parameter list as object.GetType, so it hides
		/// it. On a GPSInterfaceClass reference, GetType() returns the device's string, and
		/// object.GetType is reachable only through an object-typed reference.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetType();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetDeviceName();
		/// <summary>
		/// By default, COM interop marshals bool as VARIANT_BOOL; the same holds for every bool
		/// parameter and result in this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool InstrumentNeedsService();
		/// <summary>
		/// The sample turns events on only after attaching its handlers through the provider; false
		/// is the only other value the parameter allows.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartInstrumentEvents(
			[global::System.Runtime.InteropServices.In] bool on);
		/// <summary>
		/// Returns the receiver id as an int; the sample reads it right after Connect and the
		/// identity print.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetReceiverID();
		/// <summary>
		/// Takes a satellite number, a SatelliteSystem and an on flag, so one call changes the
		/// setting for one number within one system.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void EnableSV(
			[global::System.Runtime.InteropServices.In] int SatelliteNumber,
			[global::System.Runtime.InteropServices.In] global::EvreMex.SatelliteSystem system,
			[global::System.Runtime.InteropServices.In] bool on);
		/// <summary>
		/// SetTrackingParameters and GetTrackingParameters share the same nine values in the same
		/// order, two doubles and then seven bools, so values read from one can be passed back to
		/// the other unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetTrackingParameters(
			[global::System.Runtime.InteropServices.In] double MinElevation,
			[global::System.Runtime.InteropServices.In] double MaxPDOP,
			[global::System.Runtime.InteropServices.In] bool TrackGPS,
			[global::System.Runtime.InteropServices.In] bool TrackGlonass,
			[global::System.Runtime.InteropServices.In] bool TrackGalileo,
			[global::System.Runtime.InteropServices.In] bool TrackBeiDou,
			[global::System.Runtime.InteropServices.In] bool TrackQZSS,
			[global::System.Runtime.InteropServices.In] bool TrackL5,
			[global::System.Runtime.InteropServices.In] bool TrackL2C);
		/// <summary>
		/// StartRTKBase, StartRTKRover, RadioScan and RadioConfig all begin with the same seven
		/// link values: Port, Baudrate, Databits, Stopbits, Parity, FlowControl and DirectCOM. The
		/// base call then adds BTAddress, a latitude, longitude and height, dAHeight and station
		/// details that the rover call lacks.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartRTKBase(
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] int Baudrate,
			[global::System.Runtime.InteropServices.In] int Databits,
			[global::System.Runtime.InteropServices.In] int Stopbits,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSParity Parity,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSFlowCtrl FlowControl,
			[global::System.Runtime.InteropServices.In] int DirectCOM,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string BTAddress,
			[global::System.Runtime.InteropServices.In] double Latitude,
			[global::System.Runtime.InteropServices.In] double Longitude,
			[global::System.Runtime.InteropServices.In] double Height,
			[global::System.Runtime.InteropServices.In] double dAHeight,
			[global::System.Runtime.InteropServices.In] global::EvreMex.RTKFormat nDataType,
			[global::System.Runtime.InteropServices.In] short nID,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Code,
			[global::System.Runtime.InteropServices.In] bool ControlPoint);
		/// <summary>
		/// The rover call ends with nDataType and nID, the two values it shares with the base call
		/// besides the link settings and BTAddress.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartRTKRover(
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] int Baudrate,
			[global::System.Runtime.InteropServices.In] int Databits,
			[global::System.Runtime.InteropServices.In] int Stopbits,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSParity Parity,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSFlowCtrl FlowControl,
			[global::System.Runtime.InteropServices.In] int DirectCOM,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string BTAddress,
			[global::System.Runtime.InteropServices.In] global::EvreMex.RTKFormat nDataType,
			[global::System.Runtime.InteropServices.In] short nID);
		/// <summary>
		/// StopRTK and StopInternalRadio take no arguments and return nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StopRTK();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StopInternalRadio();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetRTKMotionState(
			[global::System.Runtime.InteropServices.In] bool GoStatic);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Uninitialize();
		/// <summary>
		/// Uninitialize takes nothing, while Initialize takes latitude, longitude and height as
		/// doubles. The same three-double position also appears in GetRTXPlates, StartRTXInitialize
		/// and SetUserPositionForGGA.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Initialize(
			[global::System.Runtime.InteropServices.In] double Latitude,
			[global::System.Runtime.InteropServices.In] double Longitude,
			[global::System.Runtime.InteropServices.In] double Height);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResetRTKRefPos();
		/// <summary>
		/// Like EnableWAAS, EnableNetworkCorrections and SetModemCommandMode, this takes a single
		/// bool and returns nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ActivateRTCMOnlineCalculation(
			[global::System.Runtime.InteropServices.In] bool on);
		/// <summary>
		/// SetAntennaType takes an int id, the same type that GetAntennaType and
		/// GetInternalAntennaType return, so a value read from either getter can be written back.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetAntennaType(
			[global::System.Runtime.InteropServices.In] int NewAntennaID);
		/// <summary>
		/// The height is a bare double; the signature states no unit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetRoverAntennaHeight(
			[global::System.Runtime.InteropServices.In] double NewHeight);
		/// <summary>
		/// The parameter Connect shares its name with the Connect method but is only a bool flag
		/// here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MakeModemConnection(
			[global::System.Runtime.InteropServices.In] bool Connect);
		/// <summary>
		/// The command goes out as a BSTR and nothing comes back. The class's only member that
		/// carries a modem string back is the ModemResponse event, whose string also arrives by
		/// ref.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SendModemCommand(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Command);
		/// <summary>
		/// RadioScan, RxBtScan and GPRSNtripSourceTable are the three methods that both take a
		/// progress sink and return a string. Here the sink comes last, after the shared link
		/// settings.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string RadioScan(
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] int Baudrate,
			[global::System.Runtime.InteropServices.In] int Databits,
			[global::System.Runtime.InteropServices.In] int Stopbits,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSParity Parity,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSFlowCtrl FlowControl,
			[global::System.Runtime.InteropServices.In] int DirectCOM,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// RadioConfig reuses the link settings and then takes Channel and AsBase; unlike
		/// RadioScan, it takes no progress sink and returns nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RadioConfig(
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] int Baudrate,
			[global::System.Runtime.InteropServices.In] int Databits,
			[global::System.Runtime.InteropServices.In] int Stopbits,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSParity Parity,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSFlowCtrl FlowControl,
			[global::System.Runtime.InteropServices.In] int DirectCOM,
			[global::System.Runtime.InteropServices.In] int Channel,
			[global::System.Runtime.InteropServices.In] bool AsBase);
		/// <summary>
		/// Only the sink is passed in; the result comes back as one string whose layout the
		/// signature does not show.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string RxBtScan(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// Address and PIN go as BSTRs ahead of the sink. RxBtReconnect and RxBtDisconnect take no
		/// arguments, so neither can be given a new address or sink.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RxBtConnect(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Address,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PIN,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RxBtReconnect();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RxBtDisconnect();
		/// <summary>
		/// All five connection strings go as BSTRs, with the progress sink last, as in
		/// GPRSDisconnect; a null string reference is marshaled as a null BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GPRSConnect(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PIN,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string APN,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string GPRSUserName,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string GPRSPassword,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DNS,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// Unlike InternetNtripSourceTable, this variant takes a progress sink but no proxy
		/// settings or NtripVersion; both return the table as a string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GPRSNtripSourceTable(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CasterIP,
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// NtripVersion and DirectIP are single bytes here and in the Internet calls, so each is
		/// limited to 0 through 255.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GPRSStartNtripStream(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CasterIP,
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string MountPoint,
			[global::System.Runtime.InteropServices.In] byte NtripVersion,
			[global::System.Runtime.InteropServices.In] byte DirectIP,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GPRSStopNtripStream();
		/// <summary>
		/// GPRSDisconnect takes a sink, while GPRSStopNtripStream takes nothing, so only the
		/// disconnect can report progress.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GPRSDisconnect(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void EnableNetworkCorrections(
			[global::System.Runtime.InteropServices.In] bool start);
		/// <summary>
		/// This call takes ten arguments in a fixed order. CasterIP, Port, User and Password sit at
		/// different positions than in GPRSStartNtripStream, and MountPoint comes first here but
		/// fifth there, so arguments copied between the two calls must be reordered.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void InternetConnectNtrip(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string MountPoint,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Network,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CasterIP,
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string User,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProxyServerIP,
			[global::System.Runtime.InteropServices.In] int ProxyPort,
			[global::System.Runtime.InteropServices.In] byte NtripVersion,
			[global::System.Runtime.InteropServices.In] byte DirectIP);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void InternetDisconnectNtrip();
		/// <summary>
		/// Takes only DirectIP; none of the other InternetConnectNtrip values can be changed
		/// through this call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void InternetReconnectNtrip(
			[global::System.Runtime.InteropServices.In] byte DirectIP);
		/// <summary>
		/// Takes proxy settings and NtripVersion but no sink; the table comes back as a string
		/// converted from a BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string InternetNtripSourceTable(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CasterIP,
			[global::System.Runtime.InteropServices.In] int Port,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProxyServerIP,
			[global::System.Runtime.InteropServices.In] int ProxyPort,
			[global::System.Runtime.InteropServices.In] byte NtripVersion);
		/// <summary>
		/// SetUserIdentificationCode takes the id as a BSTR; ResetUserIdentificationCode takes
		/// nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetUserIdentificationCode(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResetUserIdentificationCode();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetModemCommandMode(
			[global::System.Runtime.InteropServices.In] bool on);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetInternalAntennaType();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int GetAntennaType();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void EnableWAAS(
			[global::System.Runtime.InteropServices.In] bool on);
		/// <summary>
		/// Three enum values select the message, the rate and the port, followed by Baudrate and
		/// Parity; unlike the link settings, there is no Databits, Stopbits or FlowControl.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ConfigureNMEAOutput(
			[global::System.Runtime.InteropServices.In] global::EvreMex.NMEAMessages Message,
			[global::System.Runtime.InteropServices.In] global::EvreMex.NMEAOutputRate Rate,
			[global::System.Runtime.InteropServices.In] global::EvreMex.NMEAPorts Port,
			[global::System.Runtime.InteropServices.In] int Baudrate,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSParity Parity);
		/// <summary>
		/// KeySlot selects the slot in both SetSecureRTKUserAccessKey and
		/// GetSecureRTKUserAccessKey. Key and Description go in as BSTRs here and come back as out
		/// BSTRs there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetSecureRTKUserAccessKey(
			[global::System.Runtime.InteropServices.In] int KeySlot,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Key,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
		/// <summary>
		/// Besides the two strings, the getter fills three status enums and ExpireUTCTime as a
		/// double. The marshaler converts the out strings that the native side allocates and then
		/// frees them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetSecureRTKUserAccessKey(
			[global::System.Runtime.InteropServices.In] int KeySlot,
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Key,
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string Description,
			out global::EvreMex.SecureRTKSystemStatus Status,
			out global::EvreMex.SecureRTKKeyStatus KeyStatus,
			out global::EvreMex.SecureRTKKeyExpiryStatus KeyExpiryStatus,
			out double ExpireUTCTime);
		/// <summary>
		/// The internal dial-in takes four strings and a sink; GSMExternalDialin adds a fifth
		/// string, Hangup, just before the sink.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GSMInternalDialin(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PIN,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Init,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Dial,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DialNr,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GSMInternalHangup(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GSMExternalDialin(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PIN,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Init,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Dial,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DialNr,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Hangup,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// The external hang-up puts Callback first and Hangup second, the reverse of the dial-in
		/// call, where the sink comes last. Because the two types differ, passing them in swapped
		/// order does not compile.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GSMExternalHangup(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Hangup);
		/// <summary>
		/// nMaxAgeLimit has the same name as the first out value of GetSensorStatus.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetSensorCalibrationMaxAge(
			[global::System.Runtime.InteropServices.In] int nMaxAgeLimit);
		/// <summary>
		/// bForce is the only input besides the sink; both magnetometer calibrations below take
		/// nothing but the sink.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void TiltSensorCalibration(
			[global::System.Runtime.InteropServices.In] bool bForce,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MagnetometerSensor3dCalibration(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void MagnetometerSensor2dCalibration(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// TrueAntennaHeight must be passed on every call, even when bStart is false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void TiltCompPosition(
			[global::System.Runtime.InteropServices.In] bool bStart,
			[global::System.Runtime.InteropServices.In] double TrueAntennaHeight);
		/// <summary>
		/// All four values are outs: an int limit, LastCalibrationDate as a double, and one
		/// GPSSensorStatus each in AccellerometerStatus and MagnetometerStatus.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetSensorStatus(
			out int nMaxAgeLimit,
			out double LastCalibrationDate,
			out global::EvreMex.GPSSensorStatus AccellerometerStatus,
			out global::EvreMex.GPSSensorStatus MagnetometerStatus);
		/// <summary>
		/// MarshalAs Interface returns a GnssCapabilities interface pointer, which the runtime
		/// wraps as a separate COM object held by the caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern global::EvreMex.GnssCapabilities GetGnssCapabilities();
		/// <summary>
		/// GetRTXPlates takes a position and returns nothing. GetRTXNeighborPlate takes an index,
		/// Idx, and returns inside, plateID and Distance through outs.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetRTXPlates(
			[global::System.Runtime.InteropServices.In] double Latitude,
			[global::System.Runtime.InteropServices.In] double Longitude,
			[global::System.Runtime.InteropServices.In] double Height);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetRTXNeighborPlate(
			[global::System.Runtime.InteropServices.In] int Idx,
			out bool inside,
			out int plateID,
			out double Distance);
		/// <summary>
		/// StartRTX and ConfigureRTX both take ItrfEpoch and TectonicPlate; StartRTX adds the
		/// Satellite number and the DoxFill flag in front of them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartRTX(
			[global::System.Runtime.InteropServices.In] int Satellite,
			[global::System.Runtime.InteropServices.In] bool DoxFill,
			[global::System.Runtime.InteropServices.In] double ItrfEpoch,
			[global::System.Runtime.InteropServices.In] int TectonicPlate);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StopRTX();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ConfigureRTX(
			[global::System.Runtime.InteropServices.In] double ItrfEpoch,
			[global::System.Runtime.InteropServices.In] int TectonicPlate);
		/// <summary>
		/// StartRTXInitialize takes a position and a sink, while CompleteRTXInitialize takes
		/// nothing, so nothing in either signature links the two calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartRTXInitialize(
			[global::System.Runtime.InteropServices.In] double Latitude,
			[global::System.Runtime.InteropServices.In] double Longitude,
			[global::System.Runtime.InteropServices.In] double Height,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CompleteRTXInitialize();
		/// <summary>
		/// Returns the status enum as its result and Satellite, Azimuth and Elevation as int outs;
		/// GetRTXOmniSTARSVList returns its list as one string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::EvreMex.RTXOmniSTARStatus GetRTXOmniSTARStatus(
			out int Satellite,
			out int Azimuth,
			out int Elevation);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetRTXOmniSTARSVList();
		/// <summary>
		/// The key goes out as a BSTR and nothing comes back.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetOptionKey(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PowerOff();
		/// <summary>
		/// Returns nothing; the class's only member that carries a GPSReceiverFileList is the
		/// GPSReceiverFileListUpdate event.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ReadReceiverFileList();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DeleteReceiverFile(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string File);
		/// <summary>
		/// Callback is the first parameter here and in TransferAllReceiverFiles, unlike most
		/// methods in this class. SizeOfTransferFile is a uint, so it cannot be negative.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void TransferReceiverFile(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string File,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DestinationFile,
			[global::System.Runtime.InteropServices.In] uint SizeOfTransferFile);
		/// <summary>
		/// DeleteAllReceiverFiles takes only a sink, while DeleteReceiverFile takes only the file
		/// name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DeleteAllReceiverFiles(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void TransferAllReceiverFiles(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DestinationFile);
		/// <summary>
		/// Returns nothing; the class's only member that carries a GPSSessionList is the
		/// GPSSessionListUpdate event.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ReadNamedSession();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DeleteNamedSession(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SessionName);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DeleteAllNamedSession();
		/// <summary>
		/// LoggingInterval is a double here; StartSingleStaticSession and StartFastStaticSession
		/// take it too, at different positions.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartSession(
			[global::System.Runtime.InteropServices.In] double LoggingInterval);
		/// <summary>
		/// GPSStartTime and UserLoggingTime are uints and MeasMethodIdx is an sbyte, so the first
		/// two run from 0 to 4294967295 and the last from -128 to 127.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartSingleStaticSession(
			[global::System.Runtime.InteropServices.In] global::EvreMex.PP_ScheduleType PPScheduleType,
			[global::System.Runtime.InteropServices.In] uint GPSStartTime,
			[global::System.Runtime.InteropServices.In] uint UserLoggingTime,
			[global::System.Runtime.InteropServices.In] double LoggingInterval,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string StationName,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Code,
			[global::System.Runtime.InteropServices.In] double AntennaHeight,
			[global::System.Runtime.InteropServices.In] sbyte MeasMethodIdx);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartFastStaticSession(
			[global::System.Runtime.InteropServices.In] double LoggingInterval,
			[global::System.Runtime.InteropServices.In] int MinMeasSV4,
			[global::System.Runtime.InteropServices.In] int MinMeasSV5,
			[global::System.Runtime.InteropServices.In] int MinMeasSV6);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StopSession();
		/// <summary>
		/// Takes the same AntennaHeight and sbyte MeasMethodIdx pair that ends UpdateStaticPoint,
		/// StartSingleStaticSession and the three fast static calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetAntennaForLogging(
			[global::System.Runtime.InteropServices.In] double AntennaHeight,
			[global::System.Runtime.InteropServices.In] sbyte MeasMethodIdx);
		/// <summary>
		/// UpdateStaticPoint, StartFastStatic, SaveFastStatic and CancelFastStatic share one
		/// parameter list: StationName, Code, AntennaHeight, MeasMethodIdx.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void UpdateStaticPoint(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string StationName,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Code,
			[global::System.Runtime.InteropServices.In] double AntennaHeight,
			[global::System.Runtime.InteropServices.In] sbyte MeasMethodIdx);
		/// <summary>
		/// RovingLogging and StaticLogging take no arguments and return nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RovingLogging();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StaticLogging();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartFastStatic(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string StationName,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Code,
			[global::System.Runtime.InteropServices.In] double AntennaHeight,
			[global::System.Runtime.InteropServices.In] sbyte MeasMethodIdx);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SaveFastStatic(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string StationName,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Code,
			[global::System.Runtime.InteropServices.In] double AntennaHeight,
			[global::System.Runtime.InteropServices.In] sbyte MeasMethodIdx);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CancelFastStatic(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string StationName,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Code,
			[global::System.Runtime.InteropServices.In] double AntennaHeight,
			[global::System.Runtime.InteropServices.In] sbyte MeasMethodIdx);
		/// <summary>
		/// SuspendLogging and ResumeLogging take no arguments and return nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SuspendLogging();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResumeLogging();
		/// <summary>
		/// StartLoggingMonitor takes UpdateRate as a double; StopLoggingMonitor takes nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartLoggingMonitor(
			[global::System.Runtime.InteropServices.In] double UpdateRate);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StopLoggingMonitor();
		/// <summary>
		/// The getter and setter both use a BSTR serial number, so a value read here can be passed
		/// to SetAntennaSerialNumber unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetAntennaSerialNumber();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetAntennaSerialNumber(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNumber);
		/// <summary>
		/// SetFastPositionRate and SetTiltRate take the same GPSPositionRate enum.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetFastPositionRate(
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSPositionRate Rate);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetTiltRate(
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPSPositionRate Rate);
		/// <summary>
		/// UseRoverPositionForGGA takes nothing, while SetUserPositionForGGA takes the same
		/// latitude, longitude and height triple as Initialize.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void UseRoverPositionForGGA();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetUserPositionForGGA(
			[global::System.Runtime.InteropServices.In] double Latitude,
			[global::System.Runtime.InteropServices.In] double Longitude,
			[global::System.Runtime.InteropServices.In] double Height);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResetReceiver();
		/// <summary>
		/// The nine outs come in the order SetTrackingParameters takes them, so the results map one
		/// to one onto its arguments.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetTrackingParameters(
			out double MinElevation,
			out double MaxPDOP,
			out bool TrackGPS,
			out bool TrackGlonass,
			out bool TrackGalileo,
			out bool TrackBeiDou,
			out bool TrackQZSS,
			out bool TrackL5,
			out bool TrackL2C);
		/// <summary>
		/// Protocol selects the case, and five bools come back, one for each rate named in a
		/// parameter.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetSupportedRadioBaudRates(
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPS_RadioProtocol Protocol,
			out bool BaudRate4800Supported,
			out bool BaudRate8000Supported,
			out bool BaudRate9600Supported,
			out bool BaudRate16000Supported,
			out bool BaudRate19200Supported);
		/// <summary>
		/// GetInternalRadioParameters and SetInternalRadioParameters take the same six values in
		/// the same order, as outs here and as inputs below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetInternalRadioParameters(
			out global::EvreMex.GPS_RadioProtocol Protocol,
			out int AirLinkSpeed,
			out global::EvreMex.GPS_RadioSensitivity Sensitivity,
			out global::EvreMex.GPS_RadioScrambler Scrambler,
			out global::EvreMex.GPS_RadioForwardErrorCorrection ErrorCorrection,
			out double OutputPower);
		/// <summary>
		/// AirLinkSpeed is an int and OutputPower a double; the signature sets no range for either.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetInternalRadioParameters(
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPS_RadioProtocol Protocol,
			[global::System.Runtime.InteropServices.In] int AirLinkSpeed,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPS_RadioSensitivity Sensitivity,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPS_RadioScrambler Scrambler,
			[global::System.Runtime.InteropServices.In] global::EvreMex.GPS_RadioForwardErrorCorrection ErrorCorrection,
			[global::System.Runtime.InteropServices.In] double OutputPower);
		/// <summary>
		/// These are explicit IGenericDevice implementations. A call through an IGenericDevice
		/// reference, as in the sample's Identify and its IsConnected checks, binds here rather
		/// than to the public members above, though both forward to the same COM object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void global::EvreMex.IGenericDevice.Connect(
			[global::System.Runtime.InteropServices.In] global::EvreMex.DeviceConnectionFlags ConnectionFlags,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void global::EvreMex.IGenericDevice.RestartInstrument();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void global::EvreMex.IGenericDevice.Disconnect();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void global::EvreMex.IGenericDevice.ReConnect(
			[global::System.Runtime.InteropServices.In] global::EvreMex.DeviceConnectionFlags ConnectionFlags,
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::EvreMex._IProgressReport Callback);
		/// <summary>
		/// As with the public property, only a getter exists; the DispId attribute is not repeated
		/// on this copy.
		/// </summary>
		extern bool global::EvreMex.IGenericDevice.IsConnected
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string global::EvreMex.IGenericDevice.GetSerial();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string global::EvreMex.IGenericDevice.GetFW();
		/// <summary>
		/// This copy of GetType serves only IGenericDevice callers, which is why Identify in the
		/// sample prints a string rather than a Type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string global::EvreMex.IGenericDevice.GetType();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string global::EvreMex.IGenericDevice.GetDeviceName();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern bool global::EvreMex.IGenericDevice.InstrumentNeedsService();
		/// <summary>
		/// Has the same bool parameter as the public copy; the sample calls the public one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void global::EvreMex.IGenericDevice.StartInstrumentEvents(
			[global::System.Runtime.InteropServices.In] bool on);
		/// <summary>
		/// Each extern event's add and remove accessors are InternalCall, so subscribing hands the
		/// delegate to the runtime, which connects it to the _IGPSInterfaceEvents source. Each
		/// event uses the delegate declared for the event method of the same name.
		/// </summary>
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_DataUpdateEventHandler DataUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_SatsUpdateEventHandler SatsUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_RefStationUpdateEventHandler RefStationUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_BatteryUpdateEventHandler BatteryUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_ModemResponseEventHandler ModemResponse;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_PacketEventHandler Packet;
		/// <summary>
		/// The sample handles NmeaOutput through the provider object it builds, not through this
		/// event on the class.
		/// </summary>
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_NmeaOutputEventHandler NmeaOutput;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler DatumRTCMParametersUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler DatumRTCMGridResidualsUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_NtripErrorEventHandler NtripError;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler GPSTiltDataUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler GPSReceiverFileListUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_GPSSessionListUpdateEventHandler GPSSessionListUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler GPSDataLoggingInfoUpdate;
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler GPSDataLoggingFileStream;
		/// <summary>
		/// GNSSConnectionUpdate passes its COMError by value, unlike the struct-carrying events.
		/// </summary>
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler GNSSConnectionUpdate;
		/// <summary>
		/// NtripByteCount passes a plain int.
		/// </summary>
		[method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern event global::EvreMex._IGPSInterfaceEvents_NtripByteCountEventHandler NtripByteCount;
	}
}
