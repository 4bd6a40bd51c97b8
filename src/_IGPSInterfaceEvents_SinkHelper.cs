/*
 * Receives callbacks through the _IGPSInterfaceEvents interface and relays each one to its own
 * public delegate field, so managed handlers can react to receiver, satellite, battery, NTRIP,
 * logging and connection notifications. Each interface method checks only its own delegate and
 * invokes it with the same argument, or returns with no effect when that delegate is null. The
 * constructor starts every delegate at null, so nothing is forwarded until code holding the
 * instance assigns the fields directly. Arguments passed by ref go on to the handler by ref.
 */
using System.Runtime.InteropServices;

namespace EvreMex
{

	/// <summary>
	/// FHidden marks the type as hidden in the type library. ClassInterfaceType.None stops a class
	/// interface being generated, so COM clients see this object only through the event interface
	/// it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IGPSInterfaceEvents_SinkHelper : _IGPSInterfaceEvents
	{

		/// <summary>
		/// The delegate fields are public and read at the moment each callback arrives. Assigning
		/// or clearing one takes effect on the next matching callback, and a field left null turns
		/// that callback into a no-op.
		/// </summary>
		public _IGPSInterfaceEvents_DataUpdateEventHandler m_DataUpdateDelegate;

		public _IGPSInterfaceEvents_SatsUpdateEventHandler m_SatsUpdateDelegate;

		public _IGPSInterfaceEvents_RefStationUpdateEventHandler m_RefStationUpdateDelegate;

		public _IGPSInterfaceEvents_BatteryUpdateEventHandler m_BatteryUpdateDelegate;

		public _IGPSInterfaceEvents_ModemResponseEventHandler m_ModemResponseDelegate;

		public _IGPSInterfaceEvents_PacketEventHandler m_PacketDelegate;

		public _IGPSInterfaceEvents_NmeaOutputEventHandler m_NmeaOutputDelegate;

		public _IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler m_DatumRTCMParametersUpdateDelegate;

		public _IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler m_DatumRTCMGridResidualsUpdateDelegate;

		public _IGPSInterfaceEvents_NtripErrorEventHandler m_NtripErrorDelegate;

		public _IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler m_GPSTiltDataUpdateDelegate;

		public _IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler m_GPSReceiverFileListUpdateDelegate;

		public _IGPSInterfaceEvents_GPSSessionListUpdateEventHandler m_GPSSessionListUpdateDelegate;

		public _IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler m_GPSDataLoggingInfoUpdateDelegate;

		public _IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler m_GPSDataLoggingFileStreamDelegate;

		public _IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler m_GNSSConnectionUpdateDelegate;

		public _IGPSInterfaceEvents_NtripByteCountEventHandler m_NtripByteCountDelegate;

		/// <summary>
		/// Set to 0 by the constructor; nothing else in this class reads or writes it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The update is passed by ref, so any change the handler makes to it is seen by the caller
		/// of DataUpdate once the call returns. SatsUpdate, RefStationUpdate and the other
		/// ref-based methods below pass their arguments on in the same way.
		/// </summary>
		public void DataUpdate(ref GPSUpdate update)
		{
			if ((this.m_DataUpdateDelegate != null))
			{
				{
					this.m_DataUpdateDelegate(ref update);
					return;
				}
			}
		}

		public void SatsUpdate(ref GPSSatellites satellites)
		{
			if ((this.m_SatsUpdateDelegate != null))
			{
				{
					this.m_SatsUpdateDelegate(ref satellites);
					return;
				}
			}
		}

		public void RefStationUpdate(ref GPSRefStation refStation)
		{
			if ((this.m_RefStationUpdateDelegate != null))
			{
				{
					this.m_RefStationUpdateDelegate(ref refStation);
					return;
				}
			}
		}

		public void BatteryUpdate(ref GPSBatteryData batteryData)
		{
			if ((this.m_BatteryUpdateDelegate != null))
			{
				{
					this.m_BatteryUpdateDelegate(ref batteryData);
					return;
				}
			}
		}

		/// <summary>
		/// The string is passed by ref, so a handler that assigns a new string to response replaces
		/// the caller's reference, not just a local copy.
		/// </summary>
		public void ModemResponse(ref string response)
		{
			if ((this.m_ModemResponseDelegate != null))
			{
				{
					this.m_ModemResponseDelegate(ref response);
					return;
				}
			}
		}

		/// <summary>
		/// The packet value is passed by value, so nothing the handler does to it reaches the
		/// caller.
		/// </summary>
		public void Packet(int packet)
		{
			if ((this.m_PacketDelegate != null))
			{
				{
					this.m_PacketDelegate(packet);
					return;
				}
			}
		}

		public void NmeaOutput(ref string sentence)
		{
			if ((this.m_NmeaOutputDelegate != null))
			{
				{
					this.m_NmeaOutputDelegate(ref sentence);
					return;
				}
			}
		}

		public void DatumRTCMParametersUpdate(ref DatumRTCMParameters parameters)
		{
			if ((this.m_DatumRTCMParametersUpdateDelegate != null))
			{
				{
					this.m_DatumRTCMParametersUpdateDelegate(ref parameters);
					return;
				}
			}
		}

		public void DatumRTCMGridResidualsUpdate(ref DatumRTCMGridResiduals residuals)
		{
			if ((this.m_DatumRTCMGridResidualsUpdateDelegate != null))
			{
				{
					this.m_DatumRTCMGridResidualsUpdateDelegate(ref residuals);
					return;
				}
			}
		}

		/// <summary>
		/// The error code goes to the handler by value. When no handler is set, the code is dropped
		/// and no error is raised here.
		/// </summary>
		public void NtripError(NTRIPErrorCode errorCode)
		{
			if ((this.m_NtripErrorDelegate != null))
			{
				{
					this.m_NtripErrorDelegate(errorCode);
					return;
				}
			}
		}

		public void GPSTiltDataUpdate(ref GPSTiltData tiltData)
		{
			if ((this.m_GPSTiltDataUpdateDelegate != null))
			{
				{
					this.m_GPSTiltDataUpdateDelegate(ref tiltData);
					return;
				}
			}
		}

		public void GPSReceiverFileListUpdate(ref GPSReceiverFileList fileList)
		{
			if ((this.m_GPSReceiverFileListUpdateDelegate != null))
			{
				{
					this.m_GPSReceiverFileListUpdateDelegate(ref fileList);
					return;
				}
			}
		}

		public void GPSSessionListUpdate(ref GPSSessionList sessionList)
		{
			if ((this.m_GPSSessionListUpdateDelegate != null))
			{
				{
					this.m_GPSSessionListUpdateDelegate(ref sessionList);
					return;
				}
			}
		}

		public void GPSDataLoggingInfoUpdate(ref GPSDataLoggingInfo loggingInfo)
		{
			if ((this.m_GPSDataLoggingInfoUpdateDelegate != null))
			{
				{
					this.m_GPSDataLoggingInfoUpdateDelegate(ref loggingInfo);
					return;
				}
			}
		}

		public void GPSDataLoggingFileStream(ref FileDownload fileDownload)
		{
			if ((this.m_GPSDataLoggingFileStreamDelegate != null))
			{
				{
					this.m_GPSDataLoggingFileStreamDelegate(ref fileDownload);
					return;
				}
			}
		}

		/// <summary>
		/// The COMError goes on by value. When m_GNSSConnectionUpdateDelegate is null, the
		/// notification is discarded.
		/// </summary>
		public void GNSSConnectionUpdate(COMError error)
		{
			if ((this.m_GNSSConnectionUpdateDelegate != null))
			{
				{
					this.m_GNSSConnectionUpdateDelegate(error);
					return;
				}
			}
		}

		/// <summary>
		/// The byte count is forwarded unchanged. The handler receives the value exactly as the
		/// interface call supplied it.
		/// </summary>
		public void NtripByteCount(int byteCount)
		{
			if ((this.m_NtripByteCountDelegate != null))
			{
				{
					this.m_NtripByteCountDelegate(byteCount);
					return;
				}
			}
		}

		/// <summary>
		/// Internal, so only code in the same assembly can create the sink. It zeroes the cookie
		/// and clears all seventeen delegate fields, which leaves every callback inert until a
		/// handler is assigned.
		/// </summary>
		internal _IGPSInterfaceEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_DataUpdateDelegate = null;
			this.m_SatsUpdateDelegate = null;
			this.m_RefStationUpdateDelegate = null;
			this.m_BatteryUpdateDelegate = null;
			this.m_ModemResponseDelegate = null;
			this.m_PacketDelegate = null;
			this.m_NmeaOutputDelegate = null;
			this.m_DatumRTCMParametersUpdateDelegate = null;
			this.m_DatumRTCMGridResidualsUpdateDelegate = null;
			this.m_NtripErrorDelegate = null;
			this.m_GPSTiltDataUpdateDelegate = null;
			this.m_GPSReceiverFileListUpdateDelegate = null;
			this.m_GPSSessionListUpdateDelegate = null;
			this.m_GPSDataLoggingInfoUpdateDelegate = null;
			this.m_GPSDataLoggingFileStreamDelegate = null;
			this.m_GNSSConnectionUpdateDelegate = null;
			this.m_NtripByteCountDelegate = null;
		}
	}
}
