/*
 * Runs one session against two instruments. It creates the server and checks for a device manager,
 * then connects a GPS receiver and a total station with a console progress sink and prints what
 * each reports about itself. Next it attaches event handlers through providers it builds itself
 * and turns events on. After turning the station and taking one measurement, it removes the
 * handlers, disposes the providers, disconnects both devices and prints IsConnected for each.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace EvreMex.Example
{
    /// <summary>Prints the progress that a long operation reports, and lets it go on.</summary>
    class ConsoleProgress : _IProgressReport
    {
        public bool OnProgressReport(int Progress)
        {
            Console.WriteLine("  progress {0}%", Progress);
            return true;
        }

        public void OnProgressReportType(ProgressReportTypes Type)
        {
            Console.WriteLine("  progress reported as {0}", Type);
        }
    }

    static class Program
    {
        /// <summary>
        /// Creates the event provider that the ComEventInterface attribute of TEvents names, for a device
        /// object: the runtime's part on Windows, done here by hand because Mono does not do it.
        /// </summary>
        static TEvents Events<TEvents>(object device)
        {
            // Index 0 assumes TEvents carries the attribute; if it does not, the empty array
            // throws IndexOutOfRangeException. Passing false leaves inherited attributes out of
            // the search.
            var attribute = (ComEventInterfaceAttribute)typeof(TEvents).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            // NonPublic is included so a provider whose constructor is not public is still found.
            // The device is the only argument, so the provider must have a one-parameter
            // constructor that accepts it.
            return (TEvents)Activator.CreateInstance(attribute.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { device }, null);
        }

        static void Identify(IGenericDevice device)
        {
            // On an IGenericDevice reference, GetType() binds to the interface's string-returning
            // member rather than object.GetType, so the device's own type text is printed, not a
            // .NET Type.
            Console.WriteLine("  serial {0}, firmware {1}, type {2}, name {3}", device.GetSerial(), device.GetFW(), device.GetType(), device.GetDeviceName());
        }

        static void Main()
        {
            var server = new SurveyToolsServer();
            Console.WriteLine("Device manager: {0}", server.GetDeviceManager() != null ? "received" : "missing");

            var progress = new ConsoleProgress();
            var gps = new GPSInterface();
            Console.WriteLine("Connecting the GPS receiver");
            gps.Connect(default(DeviceConnectionFlags), progress);
            Identify((IGenericDevice)gps);
            Console.WriteLine("  receiver ID {0}", gps.GetReceiverID());

            var station = new TotalStation();
            Console.WriteLine("Connecting the total station");
            station.Connect(default(DeviceConnectionFlags), progress);
            Identify((IGenericDevice)station);
            int model;
            station.GetTSModelNumber(out model);
            Console.WriteLine("  model {0}", model);

            var gpsEvents = Events<_IGPSInterfaceEvents_Event>(gps);
            // Each handler is kept in a local so the same delegate instance can be removed later;
            // removing a newly written lambda would detach nothing.
            _IGPSInterfaceEvents_NmeaOutputEventHandler nmea = (ref string sentence) => Console.WriteLine("GPS event NmeaOutput: {0}", sentence);
            gpsEvents.NmeaOutput += nmea;
            var stationEvents = Events<_ITotalStationEvents_Event>(station);
            _ITotalStationEvents_UpdateEventHandler update = (ref TotalStationUpdate data) =>
                Console.WriteLine("Total station event Update: Hz {0:F6} V {1:F6} SD {2:F4} ({3})", data.Hz, data.V, data.SD, data.Available);
            stationEvents.Update += update;
            Console.WriteLine("Turning instrument events on");
            // Events are switched on only after both handlers are attached, so any event raised at
            // once already has a handler.
            gps.StartInstrumentEvents(true);
            station.StartInstrumentEvents(true);

            Console.WriteLine("Turning the total station to Hz 1.2 V 1.5 and measuring");
            station.TurnTo(1.2, 1.5);
            station.MeasureAnglesAndDistance(progress);

            // Handlers come off while the providers still exist; Dispose then ends each provider's
            // link to its device, and disconnecting comes last.
            gpsEvents.NmeaOutput -= nmea;
            stationEvents.Update -= update;
            ((IDisposable)gpsEvents).Dispose();
            ((IDisposable)stationEvents).Dispose();
            gps.Disconnect();
            station.Disconnect();
            Console.WriteLine("Disconnected: GPS connected {0}, total station connected {1}",
                ((IGenericDevice)gps).IsConnected, ((IGenericDevice)station).IsConnected);
        }
    }
}
