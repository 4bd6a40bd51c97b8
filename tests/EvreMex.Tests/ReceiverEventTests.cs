/*
 * Checks how the receiver's COM events reach .NET handlers. Subscribing through
 * _IGPSInterfaceEvents_Event is expected to write Advise lines to the device log, and the last
 * removal an Unadvise and a release line. StartInstrumentEvents(true) should raise every event
 * once per handler. xUnit builds a new instance per test, so each test starts with a freshly
 * connected receiver, an empty packet list and a log whose offset is taken after connecting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EvreMex.Tests
{
    /// <summary>The receiver's events through _IGPSInterfaceEvents_EventProvider and its sink helper.</summary>
    public class ReceiverEventTests
    {
        readonly GPSInterfaceClass gps = StandIn.ConnectedReceiver();
        readonly DeviceLog log;
        readonly _IGPSInterfaceEvents_Event events;
        readonly List<int> packets = new List<int>();
        /// <summary>
        /// Kept in a field so this same delegate instance can be removed again; a lambda written
        /// out a second time would be a different instance.
        /// </summary>
        readonly _IGPSInterfaceEvents_PacketEventHandler onPacket;
        /// <summary>
        /// The line expected when this receiver's connection point goes away; DeviceLog gets the
        /// same serial, so only this receiver's release lines count.
        /// </summary>
        readonly string released;

        public ReceiverEventTests()
        {
            events = StandIn.Events<_IGPSInterfaceEvents_Event>(gps);
            released = "ConnectionPointReleased " + gps.GetSerial();
            // Made after the provider, so Lines begin with whatever the first subscription writes.
            log = new DeviceLog(gps.GetSerial());
            onPacket = number => packets.Add(number);
        }

        [Fact]
        public void EachHandlerGetsItsOwnEventOnceWithTheValuesSent()
        {
            var received = new List<string>();
            events.DataUpdate += (ref GPSUpdate data) => received.Add("DataUpdate");
            events.SatsUpdate += (ref GPSSatellites data) => received.Add("SatsUpdate");
            events.RefStationUpdate += (ref GPSRefStation data) => received.Add("RefStationUpdate");
            events.BatteryUpdate += (ref GPSBatteryData data) => received.Add("BatteryUpdate");
            events.ModemResponse += (ref string data) => received.Add("ModemResponse " + data);
            events.Packet += number => received.Add("Packet " + number);
            events.NmeaOutput += (ref string data) => received.Add("NmeaOutput " + data.Split(',')[0]);
            events.DatumRTCMParametersUpdate += (ref DatumRTCMParameters data) => received.Add("DatumRTCMParametersUpdate");
            events.DatumRTCMGridResidualsUpdate += (ref DatumRTCMGridResiduals data) => received.Add("DatumRTCMGridResidualsUpdate");
            events.NtripError += error => received.Add("NtripError " + error);
            events.GPSTiltDataUpdate += (ref GPSTiltData data) => received.Add("GPSTiltDataUpdate");
            events.GPSReceiverFileListUpdate += (ref GPSReceiverFileList data) => received.Add("GPSReceiverFileListUpdate");
            events.GPSSessionListUpdate += (ref GPSSessionList data) => received.Add("GPSSessionListUpdate");
            events.GPSDataLoggingInfoUpdate += (ref GPSDataLoggingInfo data) => received.Add("GPSDataLoggingInfoUpdate");
            events.GPSDataLoggingFileStream += (ref FileDownload data) => received.Add("GPSDataLoggingFileStream");
            events.GNSSConnectionUpdate += state => received.Add("GNSSConnectionUpdate " + (int)state);
            events.NtripByteCount += count => received.Add("NtripByteCount " + count);

            gps.StartInstrumentEvents(true);

            // Comparing the whole list checks both that each event fires exactly once and the
            // order StartInstrumentEvents raises them in; the Packet number must equal the
            // receiver ID.
            Assert.Equal(new[]
            {
                "DataUpdate", "SatsUpdate", "RefStationUpdate", "BatteryUpdate", "ModemResponse OK", "Packet " + gps.GetReceiverID(),
                "NmeaOutput $GPGGA", "DatumRTCMParametersUpdate", "DatumRTCMGridResidualsUpdate",
                "NtripError NTRIPErrorCode_NtripErrorUnknownStream", "GPSTiltDataUpdate", "GPSReceiverFileListUpdate",
                "GPSSessionListUpdate", "GPSDataLoggingInfoUpdate", "GPSDataLoggingFileStream", "GNSSConnectionUpdate 0",
                "NtripByteCount 512",
            }, received);
        }

        [Fact]
        public void AHandlerAddedTwiceRunsTwiceAndEachRemoveStopsOne()
        {
            events.Packet += onPacket;
            events.Packet += onPacket;
            gps.StartInstrumentEvents(true);
            // Two adds of one delegate give two sinks, so one call adds 2 packets; after one
            // removal the next call adds 1 (total 3), and after the second removal it adds none.
            Assert.Equal(2, packets.Count);
            events.Packet -= onPacket;
            gps.StartInstrumentEvents(true);
            Assert.Equal(3, packets.Count);
            events.Packet -= onPacket;
            gps.StartInstrumentEvents(true);
            Assert.Equal(3, packets.Count);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedOrNullChangesNothing()
        {
            events.Packet += onPacket;
            // A new lambda is never equal to onPacket, so this removal matches nothing; neither
            // does null.
            events.Packet -= number => { };
            events.Packet -= null;
            events.NtripByteCount -= null;
            gps.StartInstrumentEvents(true);
            Assert.Single(packets);
            // No Unadvise line shows that these removals left the connection untouched.
            Assert.DoesNotContain(log.Lines, line => line.StartsWith("Unadvise"));
        }

        [Fact]
        public void TheLastRemoveUnadvisesAndReleasesAndALaterAddAdvisesAgain()
        {
            _IGPSInterfaceEvents_NtripByteCountEventHandler onCount = count => { };
            events.Packet += onPacket;
            events.NtripByteCount += onCount;
            events.Packet -= onPacket;
            // The connection point is looked up once, then each added handler gets its own Advise
            // numbered in order; removing Packet's only handler unadvises cookie 1 while the
            // NtripByteCount sink keeps the connection point held.
            Assert.Equal(new[] { "FindConnectionPoint", "Advise 1", "Advise 2", "Unadvise 1" }, log.Lines);
            events.NtripByteCount -= onCount;
            // Skip(4) drops the lines already checked; the connection point is released only once
            // no sink is left.
            Assert.Equal(new[] { "Unadvise 2", released }, log.Lines.Skip(4));

            events.Packet += onPacket;
            // A fresh add looks the connection point up again, and the numbering continues at 3
            // rather than restarting.
            Assert.Equal(new[] { "FindConnectionPoint", "Advise 3" }, log.Lines.Skip(6));
            gps.StartInstrumentEvents(true);
            // One packet shows that the sinks removed earlier no longer deliver.
            Assert.Single(packets);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkLeft()
        {
            events.Packet += onPacket;
            events.DataUpdate += (ref GPSUpdate data) => packets.Add(-1);
            ((IDisposable)events).Dispose();
            // Dispose unadvises the remaining sinks in the order they were advised, then releases
            // the connection point.
            Assert.Equal(new[] { "FindConnectionPoint", "Advise 1", "Advise 2", "Unadvise 1", "Unadvise 2", released }, log.Lines);
            gps.StartInstrumentEvents(true);
            // No handler runs after Dispose, including the DataUpdate one that would add -1.
            Assert.Empty(packets);
        }
    }
}
