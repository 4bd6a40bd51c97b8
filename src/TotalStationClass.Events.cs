/*
 * Completes TotalStationClass with the eight events of the total-station event source. Their add
 * and remove accessors are supplied by the runtime, which, through the ComSourceInterfaces
 * attribute on the other part of the class, connects handlers to the native _ITotalStationEvents
 * source.
 */
namespace EvreMex {
    using System.Runtime.CompilerServices;

    public partial class TotalStationClass {
        /// <summary>
        /// The method: target applies InternalCall to the accessors that += and -= call, because an
        /// event declaration has no body of its own to mark.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_UpdateEventHandler Update;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_RS232PortUpdateEventHandler RS232PortUpdate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_VideoUpdateEventHandler VideoUpdate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_ImageCompletedEventHandler ImageCompleted;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_ScanUpdateEventHandler ScanUpdate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_SearchUpdateEventHandler SearchUpdate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_TSConnectionUpdateEventHandler TSConnectionUpdate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _ITotalStationEvents_TSUserActionUpdateEventHandler TSUserActionUpdate;
    }
}
