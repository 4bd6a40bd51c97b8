/*
 * Runs the receiver's commands one area at a time against a connected GPSInterfaceClass. Values
 * that have a getter are read back, and commands without one are checked through the lines the
 * device writes to its log. Events raised by a command arrive during the call, so handlers added
 * beforehand have already run when the asserts follow. Progress records callbacks in order, with
 * the report type first. This log has no device serial, so it keeps every line, and Has only
 * checks that the expected lines occur, in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace EvreMex.Tests
{
    public class ReceiverTests
    {
        /// <summary>
        /// Field initializers run in textual order, so the log's offset is taken before the
        /// receiver connects and the connect lines fall inside it.
        /// </summary>
        readonly DeviceLog log = new DeviceLog();
        readonly GPSInterfaceClass gps = StandIn.ConnectedReceiver();
        readonly _IGPSInterfaceEvents_Event events;

        public ReceiverTests()
        {
            events = StandIn.Events<_IGPSInterfaceEvents_Event>(gps);
        }

        [Fact]
        public void ConnectWithProgressIdentifyAndDisconnect()
        {
            var receiver = new GPSInterface();
            var progress = new Progress();
            receiver.Connect(default(DeviceConnectionFlags), progress);
            // Progress reports its type first, then the percentages 25, 50, 75 and 100.
            Assert.Equal(new[] { "PRT_Percentage", "25", "50", "75", "100" }, progress.Reports);
            Assert.True(receiver.IsConnected);
            Assert.StartsWith("GPS-", receiver.GetSerial());
            Assert.NotEmpty(receiver.GetFW());
            // This is the device's own GetType, whose text Assert.NotEmpty enumerates, not
            // object.GetType.
            Assert.NotEmpty(receiver.GetType());
            Assert.NotEmpty(receiver.GetDeviceName());
            Assert.True(receiver.GetReceiverID() > 0);
            receiver.RestartInstrument();
            receiver.Disconnect();
            Assert.False(((IGenericDevice)receiver).IsConnected);
            // Once the receiver is disconnected, identity calls fail with COMException.
            Assert.Throws<COMException>(() => receiver.GetReceiverID());
            // ReConnect accepts a null progress sink, and the default flags are logged as 0.
            receiver.ReConnect(default(DeviceConnectionFlags), null);
            Assert.True(((IGenericDevice)receiver).IsConnected);
            log.Has("RestartInstrument", "ReConnect 0");
        }

        [Fact]
        public void ConnectCancelledByTheCallbackLeavesTheReceiverDisconnected()
        {
            var receiver = new GPSInterfaceClass();
            var progress = new Progress(cancelAt: 50);
            Assert.Throws<COMException>(() => receiver.Connect(default(DeviceConnectionFlags), progress));
            // With cancelAt 50, OnProgressReport returns true at 25 (25 < 50) and false at 50, so
            // Connect stops there, throws COMException and leaves the receiver disconnected.
            Assert.Equal(new[] { "PRT_Percentage", "25", "50" }, progress.Reports);
            Assert.False(((IGenericDevice)receiver).IsConnected);
        }

        [Fact]
        public void TrackingParametersComeBackAndTrackingCommandsAreLogged()
        {
            gps.SetTrackingParameters(12.5, 4.5, true, false, true, false, true, true, false);
            gps.GetTrackingParameters(out double elevation, out double pdop, out bool g, out bool r, out bool e, out bool c, out bool j, out bool l5, out bool l2c);
            // The nine values are compared as one ordered array, so swapping any two values that
            // differ fails the test.
            Assert.Equal(new object[] { 12.5, 4.5, true, false, true, false, true, true, false }, new object[] { elevation, pdop, g, r, e, c, j, l5, l2c });
            gps.EnableSV(17, SatelliteSystem.SS_GALILEO, false);
            gps.EnableWAAS(true);
            gps.SetFastPositionRate((GPSPositionRate)2);
            // Log lines carry the arguments in call order, with enums as their numbers and
            // booleans as 1 or 0.
            log.Has("EnableSV 17 69 0", "EnableWAAS 1", "SetFastPositionRate 2");
        }

        [Fact]
        public void RtkBaseAndRoverCommandsAreLoggedWithAllTheirArguments()
        {
            gps.StartRTKBase(1, 38400, 8, 1, (GPSParity)2, (GPSFlowCtrl)1, 0, "00:11:22:33:44:55", 47.5, 8.25, 410.125, 1.5,
                RTKFormat.RTKFMT_CMRX, 7, "BASE1", "CP", true);
            gps.StartRTKRover(2, 9600, 7, 2, (GPSParity)1, (GPSFlowCtrl)0, 1, "AA:BB", RTKFormat.RTKFMT_RTCM32, 3);
            gps.SetRTKMotionState(true);
            gps.StopRTK();
            gps.Initialize(46.1, 7.2, 500.5);
            gps.Uninitialize();
            gps.ResetRTKRefPos();
            gps.ActivateRTCMOnlineCalculation(false);
            // 47.5, 8.25, 46.1 and 7.2 are logged as given, while 410.125, 1.5 and 500.5 gain four
            // decimals; strings are quoted and the two format enums appear as 8 and 10.
            log.Has("StartRTKBase 1 38400 8 1 2 1 0 \"00:11:22:33:44:55\" 47.5 8.25 410.1250 1.5000 8 7 \"BASE1\" \"CP\" 1",
                "StartRTKRover 2 9600 7 2 1 0 1 \"AA:BB\" 10 3", "SetRTKMotionState 1", "StopRTK", "Initialize 46.1 7.2 500.5000",
                "Uninitialize", "ResetRTKRefPos", "ActivateRTCMOnlineCalculation 0");
        }

        [Fact]
        public void InternalRadioParametersScanAndBaudRates()
        {
            gps.SetInternalRadioParameters((GPS_RadioProtocol)2, 9600, (GPS_RadioSensitivity)1, (GPS_RadioScrambler)1, (GPS_RadioForwardErrorCorrection)1, 0.5);
            gps.GetInternalRadioParameters(out var protocol, out int speed, out var sensitivity, out var scrambler, out var correction, out double power);
            // The enums are cast to int so the read-back compares against the numbers passed in.
            Assert.Equal(new object[] { 2, 9600, 1, 1, 1, 0.5 }, new object[] { (int)protocol, speed, (int)sensitivity, (int)scrambler, (int)correction, power });

            gps.GetSupportedRadioBaudRates((GPS_RadioProtocol)0, out bool a4800, out bool a8000, out bool a9600, out bool a16000, out bool a19200);
            gps.GetSupportedRadioBaudRates((GPS_RadioProtocol)2, out bool b4800, out bool b8000, out bool b9600, out bool b16000, out bool b19200);
            // Protocols 0 and 2 must offer different sets of baud rates.
            Assert.NotEqual(new[] { a4800, a8000, a9600, a16000, a19200 }, new[] { b4800, b8000, b9600, b16000, b19200 });

            var progress = new Progress();
            string scan = gps.RadioScan(3, 19200, 8, 1, (GPSParity)0, (GPSFlowCtrl)0, 0, progress);
            // The scan text names the port and baud rate it was given.
            Assert.Contains("port 3", scan);
            Assert.Contains("19200 baud", scan);
            // Only the last report is checked: a finished scan ends at 100.
            Assert.Equal("100", progress.Reports[progress.Reports.Count - 1]);
            gps.RadioConfig(3, 19200, 8, 1, (GPSParity)0, (GPSFlowCtrl)0, 0, 5, true);
            gps.StopInternalRadio();
            log.Has("RadioConfig 3 19200 8 1 0 0 0 5 1", "StopInternalRadio");
        }

        [Fact]
        public void AntennaTypeSerialAndHeight()
        {
            gps.SetAntennaType(42);
            Assert.Equal(42, gps.GetAntennaType());
            gps.SetAntennaSerialNumber("ANT-7781");
            Assert.Equal("ANT-7781", gps.GetAntennaSerialNumber());
            gps.SetRoverAntennaHeight(1.8);
            // The height is logged with four decimals, so 1.8 becomes 1.8000.
            log.Has("SetRoverAntennaHeight 1.8000");
        }

        [Fact]
        public void ModemCommandIsAnsweredAndGsmCommandsReportOrLog()
        {
            var responses = new List<string>();
            events.ModemResponse += (ref string data) => responses.Add(data);
            gps.SendModemCommand("AT+CSQ");
            // The handler runs during SendModemCommand and receives the command, CRLF and OK as
            // one string.
            Assert.Equal(new[] { "AT+CSQ\r\nOK" }, responses);

            var progress = new Progress();
            gps.GSMInternalDialin("1234", "ATZ", "ATD", "0123456", progress);
            // Dialing reports PRT_ModemDialStatus as its type before anything else.
            Assert.Equal("PRT_ModemDialStatus", progress.Reports[0]);
            gps.SetModemCommandMode(true);
            gps.MakeModemConnection(false);
            // Hangup and external dial-in accept a null progress sink.
            gps.GSMInternalHangup(null);
            gps.GSMExternalDialin("1", "ATZ", "ATD", "555", "ATH", null);
            gps.GSMExternalHangup(null, "ATH");
            log.Has("SetModemCommandMode 1", "MakeModemConnection 0", "GSMInternalHangup",
                "GSMExternalDialin \"1\" \"ATZ\" \"ATD\" \"555\" \"ATH\"", "GSMExternalHangup \"ATH\"");
        }

        [Fact]
        public void BluetoothConnectsOnlyToAScannedAddress()
        {
            // RxBtScan returns the found addresses separated by ';'.
            string[] found = gps.RxBtScan(null).Split(';');
            Assert.NotEmpty(found);
            gps.RxBtConnect(found[0], "0000", null);
            // Connecting to an address the scan did not list fails with COMException.
            Assert.Throws<COMException>(() => gps.RxBtConnect("12:34:56:78:9A:BC", "0000", null));
            gps.RxBtReconnect();
            gps.RxBtDisconnect();
            log.Has("RxBtReconnect", "RxBtDisconnect");
        }

        [Fact]
        public void NtripOverGprsStreamsAListedMountpointAndRefusesAnUnlistedOne()
        {
            var counts = new List<int>();
            var errors = new List<NTRIPErrorCode>();
            events.NtripByteCount += count => counts.Add(count);
            events.NtripError += error => errors.Add(error);
            var progress = new Progress();
            gps.GPRSConnect("1234", "internet", "user", "secret", "127.0.0.1", progress);
            Assert.Equal("PRT_GPRSNtripStartStatus", progress.Reports[0]);

            string table = gps.GPRSNtripSourceTable("127.0.0.1", 2101, null);
            Assert.Contains("CAS;127.0.0.1;2101", table);
            // Worked example: in a table containing ";STR;MP1;...", the text after the first
            // "STR;" starts with MP1, and splitting it on ';' yields MP1, the first stream's
            // mountpoint.
            string mountpoint = table.Split(new[] { "STR;" }, StringSplitOptions.None)[1].Split(';')[0];
            gps.GPRSStartNtripStream("127.0.0.1", 2101, "user", "secret", mountpoint, 2, 0, null);
            // A listed mountpoint gives one NtripByteCount event and no error, both during the
            // call.
            Assert.Single(counts);
            Assert.Empty(errors);
            gps.GPRSStartNtripStream("127.0.0.1", 2101, "user", "secret", "NOSUCH", 2, 0, null);
            // An unlisted mountpoint raises exactly one NtripError, UnknownStream.
            Assert.Equal(NTRIPErrorCode.NTRIPErrorCode_NtripErrorUnknownStream, Assert.Single(errors));
            gps.GPRSStopNtripStream();
            gps.GPRSDisconnect(null);
            log.Has("GPRSStopNtripStream", "GPRSDisconnect");
        }

        [Fact]
        public void NtripOverTheInternetAndItsSettings()
        {
            var counts = new List<int>();
            var errors = new List<NTRIPErrorCode>();
            events.NtripByteCount += count => counts.Add(count);
            events.NtripError += error => errors.Add(error);
            // The source table has the same format as over GPRS, here read from port 2102.
            string table = gps.InternetNtripSourceTable("127.0.0.1", 2102, "", 0, 2);
            Assert.Contains("CAS;127.0.0.1;2102", table);
            string mountpoint = table.Split(new[] { "STR;" }, StringSplitOptions.None)[1].Split(';')[0];
            gps.InternetConnectNtrip(mountpoint, "net", "127.0.0.1", 2102, "user", "secret", "", 0, 2, 0);
            gps.InternetConnectNtrip("NOSUCH", "net", "127.0.0.1", 2102, "user", "secret", "", 0, 2, 0);
            // Of the two connects, one produced a byte count and the other an unknown-stream
            // error.
            Assert.Single(counts);
            Assert.Equal(NTRIPErrorCode.NTRIPErrorCode_NtripErrorUnknownStream, Assert.Single(errors));
            gps.InternetReconnectNtrip(1);
            gps.InternetDisconnectNtrip();
            gps.EnableNetworkCorrections(true);
            gps.SetUserIdentificationCode("ROVER-9");
            gps.ResetUserIdentificationCode();
            gps.UseRoverPositionForGGA();
            log.Has("InternetReconnectNtrip 1", "InternetDisconnectNtrip", "EnableNetworkCorrections 1",
                "SetUserIdentificationCode \"ROVER-9\"", "ResetUserIdentificationCode", "UseRoverPositionForGGA");
        }

        [Fact]
        public void GgaOutputCarriesTheUserPositionWithItsChecksum()
        {
            var sentences = new List<string>();
            events.NmeaOutput += (ref string data) => sentences.Add(data);
            gps.SetUserPositionForGGA(-33.5, 151.25, 12.5);
            gps.ConfigureNMEAOutput(NMEAMessages.GGA, NMEAOutputRate.OutputOff1Hz, NMEAPorts.SERIAL_PORT1, 9600, (GPSParity)0);
            // Configuring GGA output raises one NmeaOutput event carrying the sentence.
            string sentence = Assert.Single(sentences);
            string[] fields = sentence.Split(',');
            // Worked example in ddmm.mmmmm: -33.5 is 33 degrees plus 0.5 × 60 = 30 minutes, giving
            // 3330.00000 with S for the minus sign; 151.25 gives 151 degrees and 15 minutes,
            // 15115.00000 with E. Field 1 is not checked.
            Assert.Equal(new[] { "$GPGGA", "3330.00000", "S", "15115.00000", "E" }, new[] { fields[0], fields[2], fields[3], fields[4], fields[5] });
            // The height 12.5 appears with three decimals in field 9.
            Assert.Equal("12.500", fields[9]);
            int star = sentence.IndexOf('*');
            int sum = 0;
            // The NMEA checksum is the XOR of every character between '$' and '*', written as two
            // uppercase hex digits after the '*'.
            foreach (char c in sentence.Substring(1, star - 1))
                sum ^= c;
            Assert.Equal(sum.ToString("X2"), sentence.Substring(star + 1));
        }

        [Fact]
        public void SecureRtkKeysAreNeverGood()
        {
            gps.SetSecureRTKUserAccessKey(1, "ABCD-EFGH", "Network key");
            gps.GetSecureRTKUserAccessKey(1, out _, out string description, out _, out var status, out _, out _);
            Assert.Equal("Network key", description);
            // The key just set reads back as BadKey, while its description comes back as given.
            Assert.Equal(SecureRTKKeyStatus.SecureRTK_BadKey, status);
            gps.GetSecureRTKUserAccessKey(2, out _, out _, out _, out var empty, out _, out _);
            // A slot never written reports NoKeyInSlot.
            Assert.Equal(SecureRTKKeyStatus.SecureRTK_NoKeyInSlot, empty);
        }

        [Fact]
        public void TiltAndMagnetometerSensors()
        {
            gps.SetSensorCalibrationMaxAge(30);
            gps.GetSensorStatus(out int age, out _, out _, out _);
            // The maximum age that was set comes back as GetSensorStatus's first value.
            Assert.Equal(30, age);
            var tilt = new Progress();
            gps.TiltSensorCalibration(true, tilt);
            Assert.Equal(new[] { "PRT_Percentage", "25", "50", "75", "100" }, tilt.Reports);
            var magnetometer = new Progress();
            gps.MagnetometerSensor3dCalibration(magnetometer);
            // Only the count is checked: five reports, as many as the tilt calibration gave.
            Assert.Equal(5, magnetometer.Reports.Count);
            gps.TiltCompPosition(true, 2.0);
            gps.SetTiltRate((GPSPositionRate)1);
            // TiltCompPosition logs its distance with four decimals, so 2.0 becomes 2.0000.
            log.Has("TiltCompPosition 1 2.0000", "SetTiltRate 1");
        }

        [Fact]
        public void GnssCapabilitiesAreHandedOut()
        {
            Assert.NotNull(gps.GetGnssCapabilities());
        }

        [Fact]
        public void RtxStatusNamesTheSatelliteUntilStopped()
        {
            gps.StartRTX(643, true, 2020.0, 18);
            Assert.Equal(RTXOmniSTARStatus.OmniSTAR_Tracking, gps.GetRTXOmniSTARStatus(out int satellite, out _, out _));
            // While tracking, GetRTXOmniSTARStatus reports the first StartRTX argument as the
            // satellite.
            Assert.Equal(643, satellite);
            gps.StopRTX();
            // After StopRTX the status is Off.
            Assert.Equal(RTXOmniSTARStatus.OmniSTAR_Off, gps.GetRTXOmniSTARStatus(out _, out _, out _));
            gps.ConfigureRTX(2021.5, 34);
            log.Has("ConfigureRTX 2021.5 34");
        }

        [Fact]
        public void OptionKeysAreRefusedAndPowerOffDisconnects()
        {
            // This key is refused with COMException.
            Assert.Throws<COMException>(() => gps.SetOptionKey("0123-4567-89AB"));
            gps.ResetReceiver();
            log.Has("ResetReceiver");
            gps.PowerOff();
            // PowerOff leaves the receiver disconnected, as Disconnect does.
            Assert.False(((IGenericDevice)gps).IsConnected);
        }

        [Fact]
        public void ReceiverFilesAreTransferredListedAndDeleted()
        {
            // A unique name in the temp folder keeps runs from sharing a file.
            string destination = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".T02");
            var progress = new Progress();
            gps.TransferReceiverFile(progress, "SESSION1.T02", destination, 3000);
            // The written file holds exactly the byte count passed last, 3000.
            Assert.Equal(3000, new FileInfo(destination).Length);
            Assert.Equal("100", progress.Reports[progress.Reports.Count - 1]);
            File.Delete(destination);
            int lists = 0;
            events.GPSReceiverFileListUpdate += (ref GPSReceiverFileList data) => lists++;
            gps.ReadReceiverFileList();
            // Reading the list raises GPSReceiverFileListUpdate once, during the call.
            Assert.Equal(1, lists);
            gps.DeleteReceiverFile("SESSION1.T02");
            log.Has("DeleteReceiverFile \"SESSION1.T02\"");
        }

        [Fact]
        public void LoggingSessions()
        {
            int infos = 0, sessions = 0;
            events.GPSDataLoggingInfoUpdate += (ref GPSDataLoggingInfo data) => infos++;
            events.GPSSessionListUpdate += (ref GPSSessionList data) => sessions++;
            gps.StartSession(5);
            gps.StartSingleStaticSession(PP_ScheduleType.PP_ScheduleType_Once, 1000, 3600, 15, "PT1", "BM", 1.25, 2);
            gps.SuspendLogging();
            gps.ResumeLogging();
            gps.StopSession();
            gps.StartLoggingMonitor(1);
            gps.ReadNamedSession();
            gps.DeleteNamedSession("PT1");
            // Across all the calls above, the logging-info and session-list events each fire
            // exactly once.
            Assert.Equal(new[] { 1, 1 }, new[] { infos, sessions });
            // 1.25 is logged as 1.2500, and the schedule enum appears as 1.
            log.Has("StartSession 5", "StartSingleStaticSession 1 1000 3600 15 \"PT1\" \"BM\" 1.2500 2", "SuspendLogging",
                "ResumeLogging", "StopSession", "DeleteNamedSession \"PT1\"");
        }
    }
}
