/*
 * Receives the total station's eight event callbacks through _ITotalStationEvents and hands each
 * one to the delegate stored for it, doing nothing when that delegate is null. The delegates and
 * m_dwCookie are public fields, so the code that creates a helper sets the handlers it needs and
 * may leave the rest null. The internal constructor limits creation to this assembly and starts
 * every field at null or 0. Ref arguments are passed on by reference, so a handler that changes
 * Data changes the caller's value.
 */
using System.Runtime.InteropServices;

namespace EvreMex
{

	/// <summary>
	/// FHidden hides the type from type-library browsers, and ClassInterfaceType.None means COM
	/// sees only _ITotalStationEvents, not a generated class interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ITotalStationEvents_SinkHelper : _ITotalStationEvents
	{

		/// <summary>
		/// Called by Update; while null, Update drops the event.
		/// </summary>
		public _ITotalStationEvents_UpdateEventHandler m_UpdateDelegate;

		public _ITotalStationEvents_RS232PortUpdateEventHandler m_RS232PortUpdateDelegate;

		public _ITotalStationEvents_VideoUpdateEventHandler m_VideoUpdateDelegate;

		public _ITotalStationEvents_ImageCompletedEventHandler m_ImageCompletedDelegate;

		public _ITotalStationEvents_ScanUpdateEventHandler m_ScanUpdateDelegate;

		public _ITotalStationEvents_SearchUpdateEventHandler m_SearchUpdateDelegate;

		public _ITotalStationEvents_TSConnectionUpdateEventHandler m_TSConnectionUpdateDelegate;

		public _ITotalStationEvents_TSUserActionUpdateEventHandler m_TSUserActionUpdateDelegate;

		/// <summary>
		/// The only field that is not a handler; nothing in this class reads it, so its meaning
		/// lies with the code that sets it.
		/// </summary>
		public int m_dwCookie;

		public void Update(ref TotalStationUpdate Data)
		{
			if ((this.m_UpdateDelegate != null))
			{
				{
					this.m_UpdateDelegate(ref Data);
					return;
				}
			}
		}

		public void RS232PortUpdate(ref TotalStationRS232Data Data)
		{
			if ((this.m_RS232PortUpdateDelegate != null))
			{
				{
					this.m_RS232PortUpdateDelegate(ref Data);
					return;
				}
			}
		}

		public void VideoUpdate(ref VideoFrameUpdate Data)
		{
			if ((this.m_VideoUpdateDelegate != null))
			{
				{
					this.m_VideoUpdateDelegate(ref Data);
					return;
				}
			}
		}

		public void ImageCompleted(ref ImageUpdate Data)
		{
			if ((this.m_ImageCompletedDelegate != null))
			{
				{
					this.m_ImageCompletedDelegate(ref Data);
					return;
				}
			}
		}

		public void ScanUpdate(ref ScanningUpdate Data)
		{
			if ((this.m_ScanUpdateDelegate != null))
			{
				{
					this.m_ScanUpdateDelegate(ref Data);
					return;
				}
			}
		}

		public void SearchUpdate(ref TotalStationSearchUpdate Data)
		{
			if ((this.m_SearchUpdateDelegate != null))
			{
				{
					this.m_SearchUpdateDelegate(ref Data);
					return;
				}
			}
		}

		/// <summary>
		/// Unlike the other callbacks, the connection state comes by value, so the handler cannot
		/// change the caller's copy.
		/// </summary>
		public void TSConnectionUpdate(COMError state)
		{
			if ((this.m_TSConnectionUpdateDelegate != null))
			{
				{
					this.m_TSConnectionUpdateDelegate(state);
					return;
				}
			}
		}

		public void TSUserActionUpdate(ref TotalStationUserUpdate Data)
		{
			if ((this.m_TSUserActionUpdateDelegate != null))
			{
				{
					this.m_TSUserActionUpdateDelegate(ref Data);
					return;
				}
			}
		}

		internal _ITotalStationEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_UpdateDelegate = null;
			this.m_RS232PortUpdateDelegate = null;
			this.m_VideoUpdateDelegate = null;
			this.m_ImageCompletedDelegate = null;
			this.m_ScanUpdateDelegate = null;
			this.m_SearchUpdateDelegate = null;
			this.m_TSConnectionUpdateDelegate = null;
			this.m_TSUserActionUpdateDelegate = null;
		}
	}
}
