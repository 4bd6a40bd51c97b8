/*
 * Bridges the receiver's COM event source to managed delegates. Each add_ method creates a sink
 * helper, registers it with the source's connection point through Advise, stores the returned
 * cookie and the handler in it, and appends it to a list. Each remove_ method finds the first
 * listed helper whose field for that event equals the handler, unregisters it with Unadvise and
 * drops it from the list. Init looks up the connection point on the first add; it is released when
 * the last listed helper goes, and the next add looks it up again. All adds and removes lock on
 * the provider instance.
 */
namespace EvreMex
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using InteropServices = System.Runtime.InteropServices;

    internal sealed partial class _IGPSInterfaceEvents_EventProvider : _IGPSInterfaceEvents_Event, IDisposable
    {

        /// <summary>
        /// Set once by the constructor and read only by Init, which asks it for the connection
        /// point each time Init runs, so it must stay valid for as long as handlers may be added.
        /// </summary>
        private InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Runs only from an add_ method, inside that method's lock, and only while
        /// m_ConnectionPoint is null: on the first subscription and again after a removal has
        /// emptied the list and torn everything down. It looks up the connection point for one
        /// fixed event interface and starts a fresh, empty helper list.
        /// </summary>
        private void Init()
        {
            InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The Guid byte-array constructor needs exactly 16 bytes and takes the first three
            // groups in little-endian order; this value selects which outgoing interface the
            // container is asked for and must not be edited.
            Guid tempGuid = new Guid(new byte[] { 0x42, 0x4d, 0x4b, 0x08, 0x2b, 0x90, 0x15, 0x41, 0xbf, 0xa6, 0x29, 0x63, 0xda, 0xf3, 0x60, 0x74 });
            // The interop signature takes the ID by ref. A failure HRESULT surfaces as an
            // exception before any field is assigned, so m_ConnectionPoint stays null and the next
            // add retries the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            // Assigned only after a successful lookup, so a non-null m_ConnectionPoint is what
            // every add_ method treats as "already initialised".
            m_ConnectionPoint = tempConnectionPoint;
            // A new list each time, so a list nulled by a full teardown is never reused; helpers
            // from before the teardown are already gone because only an emptied list triggers it.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Holds one helper per successful add, in the order of the adds, across all event kinds.
        /// It is null before the first Init and after a teardown. Removals scan it from index 0, so
        /// of several matching helpers the earliest added is taken first.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not looked up yet or already released. Add methods test this field, while
        /// remove methods test the list; both are set together by Init and nulled together on
        /// teardown, so the two tests agree.
        /// </summary>
        private InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Every call makes a new helper and a new Advise registration, even for a handler already
        /// added. Adding the same handler twice therefore gives two helpers with two cookies, and
        /// it takes two removes to undo both.
        /// </summary>
        public void add_DataUpdate(_IGPSInterfaceEvents_DataUpdateEventHandler handler)
        {
            // Entered before the try, so the finally only calls Exit once the lock is really held.
            // All add and remove methods use this same monitor, so Init, the list and the
            // connection point never change under two threads at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy set-up: the first add, or the first add after a full teardown, performs the
                // connection point lookup.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // One helper per handler. Only its DataUpdate field is assigned here, and each
                // remove method inspects only its own event's field, so this helper can be matched
                // only by remove_DataUpdate.
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper as a sink with the event source and returns a cookie naming
                // this registration. If Advise throws, the helper is neither given a cookie nor
                // listed, and the finally still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper because Unadvise in the remove method needs
                // exactly this value to undo this one registration.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DataUpdateDelegate = handler;
                // The helper is listed only after Advise has succeeded, so every listed helper has
                // a live registration that a remove can undo.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Undoes one earlier add_DataUpdate of an equal handler. The scan stops at the first
        /// match. If that helper was the only one in the list, whatever event it served, the
        /// connection point is released and both fields are nulled. Passing a handler that was
        /// never added, or passing null, changes nothing.
        /// </summary>
        public void remove_DataUpdate(_IGPSInterfaceEvents_DataUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after a teardown; removing then is a no-op.
                // m_ConnectionPoint is not dereferenced on this path.
                if ((m_aEventSinkHelpers != null))
                {
                    // Captured before any removal and used afterwards to decide the teardown: a
                    // value of 1 means the list is empty once the match is removed.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    // Stops the do-while from indexing an empty list. The list can be empty and
                    // non-null when Init succeeded but the following Advise threw.
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // The null test skips helpers made for other events, whose DataUpdate
                            // field is unset. Delegate.Equals compares type, target and method
                            // (and the invocation list for multicast delegates), so a separately
                            // created delegate for the same method and target still matches.
                            if (((sinkHelper.m_DataUpdateDelegate != null)
                                        && sinkHelper.m_DataUpdateDelegate.Equals(handler)))
                            {
                                // The list entry goes before Unadvise is called; the helper is
                                // still held in the local variable, so its cookie remains
                                // readable.
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Ends the COM registration that the matching add created, using
                                // the cookie stored at that time.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Other helpers remain, possibly for other events. Example: count
                                // 3, match at index 0, leaves 2 helpers and keeps the connection
                                // point.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only when count was 1, so the list is now empty. The
                                    // runtime wrapper's reference is dropped, and both fields are
                                    // nulled so the next add runs Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed. A second registration of the
                                // same handler stays listed and advised until another remove call.
                                break;
                            }
                            // The index advances only on a miss; every hit leaves the loop, so the
                            // index never has to adjust for the RemoveAt shift.
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the DataUpdate add path but fills the satellite field. A helper made here is
        /// invisible to every remove method except remove_SatsUpdate.
        /// </summary>
        public void add_SatsUpdate(_IGPSInterfaceEvents_SatsUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                // A throw here leaves the list as it was. If Init ran in this same call, the
                // looked-up connection point is kept and the next add reuses it without another
                // lookup.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SatsUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Teardown depends on the total list size across all events, not on this event alone.
        /// Example: list [DataUpdate helper, SatsUpdate helper for h]; count is 2. Index 0 is
        /// skipped because its satellite field is unset, index 1 matches and is removed, and since
        /// 2 &gt; 1 the connection point stays for the remaining DataUpdate helper.
        /// </summary>
        public void remove_SatsUpdate(_IGPSInterfaceEvents_SatsUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_SatsUpdateDelegate != null)
                                        && sinkHelper.m_SatsUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adding a null handler still advises and lists a helper, but no remove ever matches it,
        /// because every remove requires a non-null field.
        /// </summary>
        public void add_RefStationUpdate(_IGPSInterfaceEvents_RefStationUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RefStationUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler never added here, or already removed, runs the loop to index == count with no
        /// match and leaves the list and the connection point untouched.
        /// </summary>
        public void remove_RefStationUpdate(_IGPSInterfaceEvents_RefStationUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_RefStationUpdateDelegate != null)
                                        && sinkHelper.m_RefStationUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count still holds the size from before RemoveAt; for example 2
                                // means exactly one helper is left, so the early break keeps it
                                // and its connection point.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With the same handler added twice, the list gets two BatteryUpdate helpers whose cookies
        /// differ, each a separate registration with the source.
        /// </summary>
        public void add_BatteryUpdate(_IGPSInterfaceEvents_BatteryUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_BatteryUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// In the double-add case, one call removes and unadvises only the earlier helper; the
        /// later one stays listed and advised until a second call.
        /// </summary>
        public void remove_BatteryUpdate(_IGPSInterfaceEvents_BatteryUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BatteryUpdateDelegate != null)
                                        && sinkHelper.m_BatteryUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The connection point check and Init happen inside the lock, so two threads adding at
        /// once cannot both run the lookup.
        /// </summary>
        public void add_ModemResponse(_IGPSInterfaceEvents_ModemResponseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ModemResponseDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Full teardown example: one ModemResponse helper listed, count 1, match at index 0. The
        /// helper is removed and unadvised, and because count is not above 1 the connection point
        /// is released and both fields become null.
        /// </summary>
        public void remove_ModemResponse(_IGPSInterfaceEvents_ModemResponseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_ModemResponseDelegate != null)
                                        && sinkHelper.m_ModemResponseDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Runs after Unadvise, so the last registration is gone before
                                    // the wrapper reference is dropped.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each packet subscription gets its own cookie from Advise, and Unadvise later needs
        /// exactly that value to end this one registration.
        /// </summary>
        public void add_Packet(_IGPSInterfaceEvents_PacketEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PacketDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After a teardown the list is null, so this call returns at once without touching the
        /// connection point, which is also null.
        /// </summary>
        public void remove_Packet(_IGPSInterfaceEvents_PacketEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_PacketDelegate != null)
                                        && sinkHelper.m_PacketDelegate.Equals(handler)))
                            {
                                // Removing by index during the scan is safe because the loop exits
                                // right after it.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers this handler under the NmeaOutput field. The lock is released in the finally
        /// even when Init or Advise throws.
        /// </summary>
        public void add_NmeaOutput(_IGPSInterfaceEvents_NmeaOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_NmeaOutputDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns after the first helper whose NmeaOutput field equals the handler; helpers for
        /// other events are passed over because of the null guard.
        /// </summary>
        public void remove_NmeaOutput(_IGPSInterfaceEvents_NmeaOutputEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_NmeaOutputDelegate != null)
                                        && sinkHelper.m_NmeaOutputDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If this add runs after a teardown, Init makes a fresh list and looks up the connection
        /// point again, so the new registration goes to the newly obtained connection point.
        /// </summary>
        public void add_DatumRTCMParametersUpdate(_IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DatumRTCMParametersUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches by delegate equality, not by reference, so a new delegate built from the same
        /// method and target removes the subscription.
        /// </summary>
        public void remove_DatumRTCMParametersUpdate(_IGPSInterfaceEvents_DatumRTCMParametersUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_DatumRTCMParametersUpdateDelegate != null)
                                        && sinkHelper.m_DatumRTCMParametersUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // Nulling the list, not just emptying it, makes the next
                                    // remove of any event a no-op until an add runs Init again.
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler is stored only after Advise has returned a cookie, so a failed Advise leaves
        /// no half-filled helper in the list.
        /// </summary>
        public void add_DatumRTCMGridResidualsUpdate(_IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DatumRTCMGridResidualsUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When the match is the last helper overall, the connection point is released even though
        /// other event kinds could be added later; those adds then look it up again.
        /// </summary>
        public void remove_DatumRTCMGridResidualsUpdate(_IGPSInterfaceEvents_DatumRTCMGridResidualsUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_DatumRTCMGridResidualsUpdateDelegate != null)
                                        && sinkHelper.m_DatumRTCMGridResidualsUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates a separate sink registration for this NtripError handler, independent of any
        /// other subscriptions held in the list.
        /// </summary>
        public void add_NtripError(_IGPSInterfaceEvents_NtripErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_NtripErrorDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The do-while runs only when count is positive; with count 0 the list is left as it is
        /// and the connection point is kept.
        /// </summary>
        public void remove_NtripError(_IGPSInterfaceEvents_NtripErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_NtripErrorDelegate != null)
                                        && sinkHelper.m_NtripErrorDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Any remaining helper, even one made for a different event, keeps
                                // the connection point alive.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Lazily sets up the connection point, then advises a helper that carries only the tilt
        /// handler.
        /// </summary>
        public void add_GPSTiltDataUpdate(_IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GPSTiltDataUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one tilt subscription per call; the others listed for the same handler
        /// need calls of their own.
        /// </summary>
        public void remove_GPSTiltDataUpdate(_IGPSInterfaceEvents_GPSTiltDataUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_GPSTiltDataUpdateDelegate != null)
                                        && sinkHelper.m_GPSTiltDataUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// List order follows call order, so the earliest file-list subscription is the first a
        /// remove will find.
        /// </summary>
        public void add_GPSReceiverFileListUpdate(_IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GPSReceiverFileListUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example: list [A for h, B for h], both file-list helpers, count 2. The match is at index
        /// 0, so A is removed and unadvised, 2 &gt; 1 breaks, and B stays listed and advised.
        /// </summary>
        public void remove_GPSReceiverFileListUpdate(_IGPSInterfaceEvents_GPSReceiverFileListUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_GPSReceiverFileListUpdateDelegate != null)
                                        && sinkHelper.m_GPSReceiverFileListUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Session-list subscriptions share the same lock, connection point and list as all other
        /// events in this class.
        /// </summary>
        public void add_GPSSessionListUpdate(_IGPSInterfaceEvents_GPSSessionListUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GPSSessionListUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A null handler passes through: Equals(null) is never reached for unset fields, and for
        /// set fields it returns false, so nothing is removed.
        /// </summary>
        public void remove_GPSSessionListUpdate(_IGPSInterfaceEvents_GPSSessionListUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_GPSSessionListUpdateDelegate != null)
                                        && sinkHelper.m_GPSSessionListUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cookie returned here is stored on the helper, and only
        /// remove_GPSDataLoggingInfoUpdate reads it back, for Unadvise.
        /// </summary>
        public void add_GPSDataLoggingInfoUpdate(_IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GPSDataLoggingInfoUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise goes through m_ConnectionPoint, which is non-null whenever the list holds an
        /// entry, because both are set by Init and nulled together.
        /// </summary>
        public void remove_GPSDataLoggingInfoUpdate(_IGPSInterfaceEvents_GPSDataLoggingInfoUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_GPSDataLoggingInfoUpdateDelegate != null)
                                        && sinkHelper.m_GPSDataLoggingInfoUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a file-stream subscription; nothing is removed or replaced, even when an equal
        /// handler is already listed.
        /// </summary>
        public void add_GPSDataLoggingFileStream(_IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GPSDataLoggingFileStreamDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans from index 0 and stops at the first helper whose file-stream field equals the
        /// handler; index stays below count because every hit leaves the loop at once.
        /// </summary>
        public void remove_GPSDataLoggingFileStream(_IGPSInterfaceEvents_GPSDataLoggingFileStreamEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_GPSDataLoggingFileStreamDelegate != null)
                                        && sinkHelper.m_GPSDataLoggingFileStreamDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a connection-update handler. If this is the first subscription of any kind,
        /// Init runs here first.
        /// </summary>
        public void add_GNSSConnectionUpdate(_IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GNSSConnectionUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Releasing the connection point happens only when this removal empties the whole list,
        /// whatever events the earlier helpers served.
        /// </summary>
        public void remove_GNSSConnectionUpdate(_IGPSInterfaceEvents_GNSSConnectionUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_GNSSConnectionUpdateDelegate != null)
                                        && sinkHelper.m_GNSSConnectionUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The last event kind: same Advise-then-list order, with the handler placed in the
        /// byte-count field.
        /// </summary>
        public void add_NtripByteCount(_IGPSInterfaceEvents_NtripByteCountEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IGPSInterfaceEvents_SinkHelper sinkHelper = new _IGPSInterfaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_NtripByteCountDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A removal that finds no match leaves count, list and connection point exactly as they
        /// were, and the finally still releases the lock.
        /// </summary>
        public void remove_NtripByteCount(_IGPSInterfaceEvents_NtripByteCountEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IGPSInterfaceEvents_SinkHelper sinkHelper = ((_IGPSInterfaceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_NtripByteCountDelegate != null)
                                        && sinkHelper.m_NtripByteCountDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no connection point lookup or Advise happens until the first
        /// add_ call. The cast throws InvalidCastException if the object does not expose
        /// IConnectionPointContainer.
        /// </summary>
        public _IGPSInterfaceEvents_EventProvider(object aContainer)
        {
            m_ConnectionPointContainer = ((InteropServices.ComTypes.IConnectionPointContainer)(aContainer));
        }

        public void Dispose()
        {
            // Finalize is run directly here. The call to GC.SuppressFinalize that follows stops
            // the runtime from running finalization for this instance a second time.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
