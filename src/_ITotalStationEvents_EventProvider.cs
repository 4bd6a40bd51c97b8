/*
 * Connects managed handlers for eight total station events to a COM event source through the
 * connection point protocol. The constructor keeps the object as an IConnectionPointContainer, and
 * the first add_ call runs Init, which finds the connection point for a fixed interface id and
 * creates the list of sink helpers. Each add_ call advises a new sink helper holding one delegate
 * and its cookie. Each remove_ call unadvises the first helper holding an equal delegate, and
 * removing the only remaining helper releases the connection point, as Finalize does. After that a
 * later add_ starts from Init again, and every add_, remove_ and Finalize call holds the lock on
 * the provider instance.
 */
namespace EvreMex
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using InteropServices = System.Runtime.InteropServices;

    /// <summary>
    /// Implements _ITotalStationEvents_Event, whose events map onto the add_ and remove_ pairs
    /// below, and IDisposable, whose Dispose unadvises whatever is still subscribed.
    /// </summary>
    internal sealed class _ITotalStationEvents_EventProvider : _ITotalStationEvents_Event, IDisposable
    {

        /// <summary>
        /// Set once by the constructor and used only by Init to look up the connection point. This
        /// class never releases it.
        /// </summary>
        private InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Called only from add_ methods, under their lock, when m_ConnectionPoint is null. That is
        /// the case before the first subscription, after the last one is removed and after
        /// Finalize. It sets the connection point and a new empty helper list together, and the
        /// remove_ methods and Finalize clear both together.
        /// </summary>
        private void Init()
        {
            InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Interface id of the event interface whose connection point is requested.
            // Guid(byte[]) requires exactly 16 bytes.
            Guid tempGuid = new Guid(new byte[] { 0x05, 0x63, 0x6e, 0x30, 0x27, 0x50, 0x05, 0x48, 0x92, 0xb2, 0x19, 0x2a, 0x1e, 0x5e, 0x6a, 0xc9 });
            // If this call throws, neither field is assigned, so the add_ call that triggered Init
            // fails before advising anything and the next add_ tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Holds one sink helper per successful add_ call, in subscription order, covering all
        /// eight events. ArrayList is untyped, so every read casts back to
        /// _ITotalStationEvents_SinkHelper.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Shared by every event. It is null until the first add_ and null again after the last
        /// helper is removed or Finalize runs. The add_ methods test this field, while the remove_
        /// methods test the helper list.
        /// </summary>
        private InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Every += on Update makes its own Advise call. Adding the same delegate twice creates two
        /// helpers with two cookies, and each remove_Update call undoes only one of them.
        /// </summary>
        public void add_Update(_ITotalStationEvents_UpdateEventHandler handler)
        {
            // Locking on this instance serialises all add_, remove_ and Finalize calls, so Init
            // cannot run twice for one empty state and the list is not changed while another of
            // these methods walks it.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy setup: no connection point is looked up until a handler is actually added.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                // The helper is advised before its cookie and delegate are stored. If Advise
                // throws, the helper never reaches the list, and the finally block still releases
                // the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // remove_ and Finalize hand this cookie back to Unadvise, so it has to stay with
                // the helper.
                sinkHelper.m_dwCookie = cookie;
                // Only this one delegate field is set on the new helper. That is how the remove_
                // methods tell helpers for different events apart.
                sinkHelper.m_UpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one subscription: the first helper in list order whose Update delegate equals
        /// the handler. A handler that was never added, or a call made before any add_ or after
        /// teardown, changes nothing.
        /// </summary>
        public void remove_Update(_ITotalStationEvents_UpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add_ and after teardown, which makes the method a no-op in
                // those states.
                if ((m_aEventSinkHelpers != null))
                {
                    // count is captured before any removal. The loop breaks right after RemoveAt,
                    // so the shifted indices are never read.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers advised for other events leave this field unset, so the null
                            // check skips them. Delegate Equals matches the same type, target and
                            // method, so a separately created but equal delegate also matches.
                            if (((sinkHelper.m_UpdateDelegate != null)
                                        && sinkHelper.m_UpdateDelegate.Equals(handler)))
                            {
                                // The entry leaves the list first, then its cookie goes to
                                // Unadvise so the connection point stops calling that helper.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal, so count > 1 means other
                                // helpers, possibly for other events, still need the shared
                                // connection point. For example, with one Update and one
                                // ScanUpdate helper, this call sees count 2 and breaks. A later
                                // remove_ScanUpdate then sees count 1 and releases.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The last subscription is gone, so the connection point is
                                    // released and both fields nulled. The next add_ for any event
                                    // then calls Init and builds a fresh list.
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
        /// Same steps as add_Update, but the handler goes into the RS232 port delegate field.
        /// Helpers for all events share one connection point and one list.
        /// </summary>
        public void add_RS232PortUpdate(_ITotalStationEvents_RS232PortUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RS232PortUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirror of remove_Update for the RS232 port field. Removing this event's last handler
        /// releases the connection point only when no helper for any other event remains.
        /// </summary>
        public void remove_RS232PortUpdate(_ITotalStationEvents_RS232PortUpdateEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_RS232PortUpdateDelegate != null)
                                        && sinkHelper.m_RS232PortUpdateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count includes helpers registered for every event, not just
                                // RS232PortUpdate.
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
        /// Advises a new helper for the video event. Init runs here only on the first subscription
        /// since construction or since the last teardown.
        /// </summary>
        public void add_VideoUpdate(_ITotalStationEvents_VideoUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_VideoUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Walks the list from index 0 and stops at the first equal video delegate. If the same
        /// handler was added three times, three calls are needed to remove all of them.
        /// </summary>
        public void remove_VideoUpdate(_ITotalStationEvents_VideoUpdateEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_VideoUpdateDelegate != null)
                                        && sinkHelper.m_VideoUpdateDelegate.Equals(handler)))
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
        /// Registers an image completion handler. A null handler is still advised and stored, and
        /// because remove_ skips helpers whose field is null, that helper stays until Finalize.
        /// </summary>
        public void add_ImageCompleted(_ITotalStationEvents_ImageCompletedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ImageCompletedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Passing null matches nothing: a stored field that is null is skipped before Equals, and
        /// Equals against null is false.
        /// </summary>
        public void remove_ImageCompleted(_ITotalStationEvents_ImageCompletedEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_ImageCompletedDelegate != null)
                                        && sinkHelper.m_ImageCompletedDelegate.Equals(handler)))
                            {
                                // Removing by index while holding the lock keeps the other
                                // helpers, and their cookies, in place and in order.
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
        /// Scan handler subscription, advised like the others. The finally block releases the lock
        /// even if Init or Advise throws.
        /// </summary>
        public void add_ScanUpdate(_ITotalStationEvents_ScanUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ScanUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises one scan handler. Other scan handlers and helpers for other events keep
        /// receiving callbacks.
        /// </summary>
        public void remove_ScanUpdate(_ITotalStationEvents_ScanUpdateEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_ScanUpdateDelegate != null)
                                        && sinkHelper.m_ScanUpdateDelegate.Equals(handler)))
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
        /// Search handler subscription. The helper is appended at the end of the list, after any
        /// helpers added earlier for any event.
        /// </summary>
        public void add_SearchUpdate(_ITotalStationEvents_SearchUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SearchUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest-added helper whose search delegate equals the handler, then
        /// releases the connection point only if that helper was the list's sole entry.
        /// </summary>
        public void remove_SearchUpdate(_ITotalStationEvents_SearchUpdateEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_SearchUpdateDelegate != null)
                                        && sinkHelper.m_SearchUpdateDelegate.Equals(handler)))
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
        /// Connection status handler subscription, following the same Init, Advise and store
        /// sequence as the other add_ methods.
        /// </summary>
        public void add_TSConnectionUpdate(_ITotalStationEvents_TSConnectionUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TSConnectionUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises one connection status handler. When the list held exactly this helper, the
        /// whole connection point is released as well.
        /// </summary>
        public void remove_TSConnectionUpdate(_ITotalStationEvents_TSConnectionUpdateEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_TSConnectionUpdateDelegate != null)
                                        && sinkHelper.m_TSConnectionUpdateDelegate.Equals(handler)))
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
        /// User action handler subscription, the last of the eight add_ methods. It advises and
        /// stores its helper like the rest.
        /// </summary>
        public void add_TSUserActionUpdate(_ITotalStationEvents_TSUserActionUpdateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _ITotalStationEvents_SinkHelper sinkHelper = new _ITotalStationEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TSUserActionUpdateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises one user action handler and follows the same count-before-removal rule for
        /// releasing the shared connection point.
        /// </summary>
        public void remove_TSUserActionUpdate(_ITotalStationEvents_TSUserActionUpdateEventHandler handler)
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
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_TSUserActionUpdateDelegate != null)
                                        && sinkHelper.m_TSUserActionUpdateDelegate.Equals(handler)))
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
        /// Explicit interface events: += and -= on an _ITotalStationEvents_Event reference reach
        /// the public add_ and remove_ methods above, which callers holding the provider can also
        /// use directly.
        /// </summary>
        event _ITotalStationEvents_UpdateEventHandler _ITotalStationEvents_Event.Update
        {
            add { add_Update(value); }
            remove { remove_Update(value); }
        }

        event _ITotalStationEvents_RS232PortUpdateEventHandler _ITotalStationEvents_Event.RS232PortUpdate
        {
            add { add_RS232PortUpdate(value); }
            remove { remove_RS232PortUpdate(value); }
        }

        event _ITotalStationEvents_VideoUpdateEventHandler _ITotalStationEvents_Event.VideoUpdate
        {
            add { add_VideoUpdate(value); }
            remove { remove_VideoUpdate(value); }
        }

        event _ITotalStationEvents_ImageCompletedEventHandler _ITotalStationEvents_Event.ImageCompleted
        {
            add { add_ImageCompleted(value); }
            remove { remove_ImageCompleted(value); }
        }

        event _ITotalStationEvents_ScanUpdateEventHandler _ITotalStationEvents_Event.ScanUpdate
        {
            add { add_ScanUpdate(value); }
            remove { remove_ScanUpdate(value); }
        }

        event _ITotalStationEvents_SearchUpdateEventHandler _ITotalStationEvents_Event.SearchUpdate
        {
            add { add_SearchUpdate(value); }
            remove { remove_SearchUpdate(value); }
        }

        event _ITotalStationEvents_TSConnectionUpdateEventHandler _ITotalStationEvents_Event.TSConnectionUpdate
        {
            add { add_TSConnectionUpdate(value); }
            remove { remove_TSConnectionUpdate(value); }
        }

        event _ITotalStationEvents_TSUserActionUpdateEventHandler _ITotalStationEvents_Event.TSUserActionUpdate
        {
            add { add_TSUserActionUpdate(value); }
            remove { remove_TSUserActionUpdate(value); }
        }

        /// <summary>
        /// Tears down every remaining subscription at once. It unadvises each helper's cookie for
        /// all events, then releases the connection point and nulls both fields. A second call is a
        /// no-op, and a later add_ rebuilds the connection through Init.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Uses the helper list without its own null check. This relies on Init setting
                // both fields and on every teardown path clearing both.
                if ((m_ConnectionPoint != null))
                {
                    // Helpers stay in the list during the loop, and the whole list is dropped
                    // afterwards instead of being removed one by one.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _ITotalStationEvents_SinkHelper sinkHelper = ((_ITotalStationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            index = (index + 1);
                        } while ((index < count));
                    }
                    // Released only after every cookie is unadvised, because Unadvise is called on
                    // this object.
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

        /// <summary>
        /// The explicit cast throws InvalidCastException if aContainer does not expose
        /// IConnectionPointContainer. No connection point is looked up until the first add_ call.
        /// </summary>
        public _ITotalStationEvents_EventProvider(object aContainer)
        {
            m_ConnectionPointContainer = ((InteropServices.ComTypes.IConnectionPointContainer)(aContainer));
        }

        public void Dispose()
        {
            // Unadvises all helpers and releases the connection point through the same locked path
            // the remove_ methods use.
            Finalize();
            // Asks the runtime to skip finalization for this instance, since teardown has already
            // been done.
            GC.SuppressFinalize(this);
        }
    }
}
