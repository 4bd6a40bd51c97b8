using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvreMex.Tests
{
    /// <summary>
    /// The stand-in's device log: the lines written since this instance was made. Given a device's serial,
    /// it leaves out the connection point releases of other devices, which the finalizer may run at any time.
    /// </summary>
    sealed class DeviceLog
    {
        static readonly string path = Path.Combine(Path.GetTempPath(), "evremex-standin-" + Guid.NewGuid().ToString("N") + ".log");
        readonly long start;
        readonly string device;

        static DeviceLog()
        {
            File.WriteAllText(path, "");
            Environment.SetEnvironmentVariable("EVREMEX_STANDIN_LOG", path);
        }

        public DeviceLog(string device = null)
        {
            start = new FileInfo(path).Length;
            this.device = device;
        }

        public string[] Lines
        {
            get
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Seek(start, SeekOrigin.Begin);
                    return new StreamReader(stream).ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                        .Where(line => device == null || !line.StartsWith("ConnectionPointReleased") || line.EndsWith(device)).ToArray();
                }
            }
        }

        public void Has(params string[] lines)
        {
            foreach (var line in lines)
                Assert.Contains(line, Lines);
        }
    }

    /// <summary>Records what a long operation reports, and answers false from the given percentage on.</summary>
    sealed class Progress : _IProgressReport
    {
        readonly int cancelAt;
        public readonly List<string> Reports = new List<string>();

        public Progress(int cancelAt = int.MaxValue)
        {
            this.cancelAt = cancelAt;
        }

        public bool OnProgressReport(int Progress)
        {
            Reports.Add(Progress.ToString());
            return Progress < cancelAt;
        }

        public void OnProgressReportType(ProgressReportTypes Type)
        {
            Reports.Add(Type.ToString());
        }
    }

    static class StandIn
    {
        public static GPSInterfaceClass ConnectedReceiver()
        {
            var gps = new GPSInterfaceClass();
            gps.Connect(default(DeviceConnectionFlags), null);
            return gps;
        }

        public static TotalStationClass ConnectedStation()
        {
            var station = new TotalStationClass();
            station.Connect(default(DeviceConnectionFlags), null);
            return station;
        }

        /// <summary>
        /// The event provider that the ComEventInterface attribute of TEvents names, made for a device
        /// as the runtime does on Windows (Mono does not).
        /// </summary>
        public static TEvents Events<TEvents>(object device)
        {
            var attribute = (ComEventInterfaceAttribute)typeof(TEvents).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (TEvents)Activator.CreateInstance(attribute.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { device }, null);
        }
    }
}
