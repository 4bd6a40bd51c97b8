/*
 * Checks how handlers attached through the station's event interface connect to the device. Each
 * StartInstrumentEvents(true) call fires every attached event once, and the tests read what
 * reached each handler. The other tests follow the connection-point bookkeeping written to a
 * DeviceLog built from the station's serial. The first handler added finds the connection point,
 * each added handler in these tests advises with the next cookie, each removal unadvises its own
 * cookie, and removing the last one releases the point. xUnit creates a new class instance per
 * test, so station, log and the shared states list start fresh each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EvreMex.Tests
{
    /// <summary>The total station's events through _ITotalStationEvents_EventProvider and its sink helper.</summary>
    public class TotalStationEventTests
    {
        readonly TotalStationClass station = StandIn.ConnectedStation();
        readonly DeviceLog log;
        readonly _ITotalStationEvents_Event events;
        /// <summary>
        /// Every run of a handler built on onState appends the state it is given, so the count here
        /// tells how many such handlers ran.
        /// </summary>
        readonly List<COMError> states = new List<COMError>();
        readonly _ITotalStationEvents_TSConnectionUpdateEventHandler onState;
        /// <summary>
        /// The last log line expected once the final handler is removed or the events object is
        /// disposed.
        /// </summary>
        readonly string released;

        public TotalStationEventTests()
        {
            events = StandIn.Events<_ITotalStationEvents_Event>(station);
            released = "ConnectionPointReleased " + station.GetSerial();
            log = new DeviceLog(station.GetSerial());
            // One delegate instance is kept in a field, so the same object can be added twice and
            // then removed by delegate equality.
            onState = state => states.Add(state);
        }

        [Fact]
        public void EachHandlerGetsItsOwnEventOnceWithTheValuesSent()
        {
            var received = new List<string>();
            // FormattableString.Invariant prints the doubles with a dot whatever the machine's
            // culture, so the expected strings below match.
            events.Update += (ref TotalStationUpdate data) => received.Add(FormattableString.Invariant($"Update {data.Hz} {data.V} {data.SD} {data.Available}"));
            events.RS232PortUpdate += (ref TotalStationRS232Data data) => received.Add("RS232PortUpdate " + data.BufLen);
            events.VideoUpdate += (ref VideoFrameUpdate data) => received.Add("VideoUpdate " + data.BufLen);
            events.ImageCompleted += (ref ImageUpdate data) => received.Add(FormattableString.Invariant($"ImageCompleted {data.Hz} {data.V}"));
            events.ScanUpdate += (ref ScanningUpdate data) => received.Add("ScanUpdate " + data.NumPoints);
            events.SearchUpdate += (ref TotalStationSearchUpdate data) => received.Add(FormattableString.Invariant($"SearchUpdate {data.Result} {data.Hz}"));
            events.TSConnectionUpdate += state => received.Add("TSConnectionUpdate " + (int)state);
            events.TSUserActionUpdate += (ref TotalStationUserUpdate data) => received.Add("TSUserActionUpdate " + data.Type);

            // The pointing set here is what the Update and ImageCompleted events report, so their
            // 0.5 and 1.25 come from this call.
            station.TurnTo(0.5, 1.25);
            station.StartInstrumentEvents(true);

            Assert.Equal(new[]
            {
                "Update 0.5 1.25 42.195 7", "RS232PortUpdate 0", "VideoUpdate 4", "ImageCompleted 0.5 1.25", "ScanUpdate 1",
                "SearchUpdate SR_Ok 0.5", "TSConnectionUpdate 0", "TSUserActionUpdate BE_ChangeFace",
            }, received);
        }

        [Fact]
        public void AHandlerAddedTwiceRunsTwiceAndEachRemoveStopsOne()
        {
            // Adding one delegate twice makes it run twice per firing, and each removal takes out
            // one copy, so the count goes 2, then 2 + 1 = 3, then stays 3.
            events.TSConnectionUpdate += onState;
            events.TSConnectionUpdate += onState;
            station.StartInstrumentEvents(true);
            Assert.Equal(2, states.Count);
            events.TSConnectionUpdate -= onState;
            station.StartInstrumentEvents(true);
            Assert.Equal(3, states.Count);
            events.TSConnectionUpdate -= onState;
            station.StartInstrumentEvents(true);
            Assert.Equal(3, states.Count);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedOrNullChangesNothing()
        {
            events.TSConnectionUpdate += onState;
            // This lambda is a new delegate equal to nothing attached, so the removal matches
            // nothing and no Unadvise is logged.
            events.TSConnectionUpdate -= state => { };
            events.TSConnectionUpdate -= null;
            events.Update -= null;
            station.StartInstrumentEvents(true);
            Assert.Single(states);
            Assert.DoesNotContain(log.Lines, line => line.StartsWith("Unadvise"));
        }

        [Fact]
        public void TheLastRemoveUnadvisesAndReleasesAndALaterAddAdvisesAgain()
        {
            _ITotalStationEvents_UpdateEventHandler onUpdate = (ref TotalStationUpdate data) => { };
            events.TSConnectionUpdate += onState;
            events.Update += onUpdate;
            events.TSConnectionUpdate -= onState;
            // Cookies count up with each Advise; removing the first handler unadvises only cookie
            // 1, while the Update handler keeps the connection point in use.
            Assert.Equal(new[] { "FindConnectionPoint", "Advise 1", "Advise 2", "Unadvise 1" }, log.Lines);
            events.Update -= onUpdate;
            // Skip(4) drops the lines already checked; removing the last handler unadvises cookie
            // 2 and then releases the connection point.
            Assert.Equal(new[] { "Unadvise 2", released }, log.Lines.Skip(4));

            events.TSConnectionUpdate += onState;
            // Adding after the release finds the connection point again, and the cookie continues
            // at 3 instead of restarting at 1.
            Assert.Equal(new[] { "FindConnectionPoint", "Advise 3" }, log.Lines.Skip(6));
            station.StartInstrumentEvents(true);
            Assert.Single(states);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkLeft()
        {
            events.TSConnectionUpdate += onState;
            // A firing of this handler would add -1, so Assert.Empty below also catches Update
            // events delivered after Dispose.
            events.Update += (ref TotalStationUpdate data) => states.Add((COMError)(-1));
            ((IDisposable)events).Dispose();
            Assert.Equal(new[] { "FindConnectionPoint", "Advise 1", "Advise 2", "Unadvise 1", "Unadvise 2", released }, log.Lines);
            station.StartInstrumentEvents(true);
            Assert.Empty(states);
        }
    }
}
