/*
 * Forwards the events of _IGPSInterfaceEvents_Event to the GPS event provider's add_ and remove_
 * methods of the same name, and tears down the COM event subscription. Subscribing and
 * unsubscribing through the interface therefore run only through those methods. Finalize undoes
 * every Advise still on record in one pass: it unadvises each stored cookie and releases the
 * connection point, all under the lock on the provider instance.
 */
namespace EvreMex
{
    using System.Runtime.InteropServices;

    internal sealed partial class _IGPSInterfaceEvents_EventProvider
    {
        /// <summary>
        /// Explicit interface implementation: the event is visible only through an
        /// _IGPSInterfaceEvents_Event reference, and each += or -= on it becomes exactly one
        /// add_DataUpdate or remove_DataUpdate call.
        /// </summary>
        event _IGPSInterfaceEvents_DataUpdateEventHandler _IGPSInterfaceEvents_Event.DataUpdate
        {
            add { add_DataUpdate(value); }
            remove { remove_DataUpdate(value); }
        }

        /// <summary>
        /// Same forwarding pattern as DataUpdate. Every accessor below differs only in the event
        /// name and the delegate type it passes on.
        /// </summary>
        event _IGPSInterfaceEvents_SatsUpdateEventHandler _IGPSInterfaceEvents_Event.SatsUpdate
        {
            add { add_SatsUpdate(value); }
            remove { remove_SatsUpdate(value); }
        }

        event _IGPSInterfaceEvents_RefStationUpdateEventHandler _IGPSInterfaceEvents_Event.RefStationUpdate
        {
            add { add_RefStationUpdate(value); }
            remove { remove_RefStationUpdate(value); }
        }

        event _IGPSInterfaceEvents_BatteryUpdateEventHandler _IGPSInterfaceEvents_Event.BatteryUpdate
        {
            add { add_BatteryUpdate(value); }
            remove { remove_BatteryUpdate(value); }
        }

        event _IGPSInterfaceEvents_ModemResponseEventHandler _IGPSInterfaceEvents_Event.ModemResponse
        {
            add { add_ModemResponse(value); }
            remove { remove_ModemResponse(value); }
        }

        event _IGPSInterfaceEvents_PacketEventHandler _IGPSInterfaceEvents_Event.Packet
        {
            add { add_Packet(value); }
            remove { remove_Packet(value); }
        }

        event _IGPSInterfaceEvents_NmeaOutputEventHandler _IGPSInterfaceEvents_Event.NmeaOutput
        {
            add { add_NmeaOutput(value); }
            remove { remove_NmeaOutput(value); }
        }

        event _IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler _IGPSInterfaceEvents_Event.DatumRTCMParametersUpdate
        {
            add { add_DatumRTCMParametersUpdate(value); }
            remove { remove_DatumRTCMParametersUpdate(value); }
        }

        event _IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler _IGPSInterfaceEvents_Event.DatumRTCMGridResidualsUpdate
        {
            add { add_DatumRTCMGridResidualsUpdate(value); }
            remove { remove_DatumRTCMGridResidualsUpdate(value); }
        }

        event _IGPSInterfaceEvents_NtripErrorEventHandler _IGPSInterfaceEvents_Event.NtripError
        {
            add { add_NtripError(value); }
            remove { remove_NtripError(value); }
        }

        event _IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler _IGPSInterfaceEvents_Event.GPSTiltDataUpdate
        {
            add { add_GPSTiltDataUpdate(value); }
            remove { remove_GPSTiltDataUpdate(value); }
        }

        event _IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler _IGPSInterfaceEvents_Event.GPSReceiverFileListUpdate
        {
            add { add_GPSReceiverFileListUpdate(value); }
            remove { remove_GPSReceiverFileListUpdate(value); }
        }

        event _IGPSInterfaceEvents_GPSSessionListUpdateEventHandler _IGPSInterfaceEvents_Event.GPSSessionListUpdate
        {
            add { add_GPSSessionListUpdate(value); }
            remove { remove_GPSSessionListUpdate(value); }
        }

        event _IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler _IGPSInterfaceEvents_Event.GPSDataLoggingInfoUpdate
        {
            add { add_GPSDataLoggingInfoUpdate(value); }
            remove { remove_GPSDataLoggingInfoUpdate(value); }
        }

        event _IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler _IGPSInterfaceEvents_Event.GPSDataLoggingFileStream
        {
            add { add_GPSDataLoggingFileStream(value); }
            remove { remove_GPSDataLoggingFileStream(value); }
        }

        event _IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler _IGPSInterfaceEvents_Event.GNSSConnectionUpdate
        {
            add { add_GNSSConnectionUpdate(value); }
            remove { remove_GNSSConnectionUpdate(value); }
        }

        /// <summary>
        /// NtripByteCount is the last forwarded event. A handler added here is still unadvised by
        /// Finalize like every other one, because Finalize walks all helpers regardless of event.
        /// </summary>
        event _IGPSInterfaceEvents_NtripByteCountEventHandler _IGPSInterfaceEvents_Event.NtripByteCount
        {
            add { add_NtripByteCount(value); }
            remove { remove_NtripByteCount(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every listed sink helper with its cookie and releases the
        /// connection point, under the same lock as the add_ and remove_ methods.
        /// </summary>
        public void Finalize()
        {
            // Locking on this instance makes teardown wait for any add_ or remove_ call that holds
            // the same lock, so the list is not changed while it is walked.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means there is nothing to undo. A second Finalize call
                // therefore skips the whole block, because the first one nulled this field.
                if ((m_ConnectionPoint != null))
                {
                    // The helper list is used without its own null check. This relies on it being
                    // cleared together with the connection point, as done below.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        // The do/while is guarded by 0 < count, so an empty list skips all
                        // Unadvise calls while the connection point is still released afterwards.
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Each helper was advised separately and holds its own cookie, so each
                            // needs its own Unadvise. Helpers stay in the list during the loop,
                            // and the whole list is dropped at the end.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            index = (index + 1);
                        } while ((index < count));
                    }
                    // Released only after all cookies are unadvised, because every Unadvise goes
                    // through this connection point.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // Exit in finally keeps the lock from being held if an Unadvise or the release
                // throws.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
