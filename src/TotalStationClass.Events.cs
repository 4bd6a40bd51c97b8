namespace EvreMex {
    using System.Runtime.CompilerServices;

    public partial class TotalStationClass {
        public virtual extern event _ITotalStationEvents_UpdateEventHandler Update;

        public virtual extern event _ITotalStationEvents_RS232PortUpdateEventHandler RS232PortUpdate;

        public virtual extern event _ITotalStationEvents_VideoUpdateEventHandler VideoUpdate;

        public virtual extern event _ITotalStationEvents_ImageCompletedEventHandler ImageCompleted;

        public virtual extern event _ITotalStationEvents_ScanUpdateEventHandler ScanUpdate;

        public virtual extern event _ITotalStationEvents_SearchUpdateEventHandler SearchUpdate;

        public virtual extern event _ITotalStationEvents_TSConnectionUpdateEventHandler TSConnectionUpdate;

        public virtual extern event _ITotalStationEvents_TSUserActionUpdateEventHandler TSUserActionUpdate;
    }
}
