/*
 * Drives a connected station through its commands and checks what comes back. Setters followed by
 * getters must return the values set, and measurements arrive as Update events collected in
 * updates. Commands with no readable result are checked by their lines in a DeviceLog. The
 * constructor attaches the Update handler before any test body runs, so updates[0] is the first
 * measurement a test triggers. Arrays for scans and panoramas are pinned with GCHandle and passed
 * as 64-bit addresses, and event payloads that point at unmanaged buffers are copied out with
 * Marshal inside the handler.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace EvreMex.Tests
{
    public class TotalStationTests
    {
        /// <summary>
        /// The Available flags expected on a measurement with distance; an angles-only measurement
        /// lacks TSUF_SD.
        /// </summary>
        const TotalStationUpdateFlags AnglesAndDistance = TotalStationUpdateFlags.TSUF_SD | TotalStationUpdateFlags.TSUF_Hz | TotalStationUpdateFlags.TSUF_V;
        readonly DeviceLog log = new DeviceLog();
        readonly TotalStationClass station = StandIn.ConnectedStation();
        readonly _ITotalStationEvents_Event events;
        /// <summary>
        /// Update payloads in firing order, so index n is the n-th measurement a test triggered.
        /// </summary>
        readonly List<TotalStationUpdate> updates = new List<TotalStationUpdate>();

        public TotalStationTests()
        {
            events = StandIn.Events<_ITotalStationEvents_Event>(station);
            events.Update += (ref TotalStationUpdate data) => updates.Add(data);
        }

        [Fact]
        public void ConnectWithProgressIdentifyAndDisconnect()
        {
            var instrument = new TotalStation();
            // A Progress set to cancel at 25 makes Connect throw COMException and leaves the
            // instrument disconnected, as the next line checks.
            var cancelled = new Progress(cancelAt: 25);
            Assert.Throws<COMException>(() => instrument.Connect(default(DeviceConnectionFlags), cancelled));
            Assert.False(((IGenericDevice)instrument).IsConnected);
            var progress = new Progress();
            instrument.Connect(default(DeviceConnectionFlags), progress);
            // With no cancel point, the reports are the report type followed by four percentage
            // steps ending at 100.
            Assert.Equal(new[] { "PRT_Percentage", "25", "50", "75", "100" }, progress.Reports);
            Assert.True(instrument.IsConnected);
            Assert.StartsWith("TS-", instrument.GetSerial());
            Assert.NotEmpty(instrument.GetFW());
            // This GetType is the instrument's own method returning a string, since
            // Assert.NotEmpty needs something enumerable and object.GetType returns a Type.
            Assert.NotEmpty(instrument.GetType());
            Assert.NotEmpty(instrument.GetDeviceName());
            instrument.GetTSModelNumber(out int model);
            Assert.True(model > 0);
            instrument.GetInstrumentServiceInfo(out int running, out int left, out string next);
            Assert.True(running > 0 && left > 0 && next.Length > 0);
            instrument.GetInstrumentAccuracies(out double ha, out double va, out double constant, out double scale);
            Assert.True(ha > 0 && va > 0 && constant > 0 && scale > 0);
            instrument.GetEDMConstants(out _, out double n);
            Assert.Equal(1.0, n);
            instrument.RestartInstrument();
            instrument.Disconnect();
            // Once disconnected, commands throw COMException.
            Assert.Throws<COMException>(() => instrument.GetTSModelNumber(out model));
            instrument.ReConnect(default(DeviceConnectionFlags), null);
            // ReConnect ran with default flags and no progress object; the flags appear in the log
            // as 0.
            log.Has("RestartInstrument", "ReConnect 0");
        }

        [Fact]
        public void TurnAndMeasure()
        {
            station.TurnTo(1.25, 1.5);
            // The measurement with distance reports the Hz and V turned to, a positive SD and all
            // three flags, while the angles-only one carries only the Hz and V flags.
            station.MeasureAnglesAndDistance(null);
            station.MeasureAnglesOnly(null);
            Assert.Equal(new[] { 1.25, 1.5 }, new[] { updates[0].Hz, updates[0].V });
            Assert.True(updates[0].SD > 0);
            Assert.Equal(AnglesAndDistance, updates[0].Available);
            Assert.Equal(TotalStationUpdateFlags.TSUF_Hz | TotalStationUpdateFlags.TSUF_V, updates[1].Available);

            // After ChangeFace the same pointing reads on the other face: Hz 1.25 becomes 1.25 +
            // π, and V 1.5 becomes 2π − 1.5, about 4.783, compared to nine places.
            station.ChangeFace();
            station.MeasureAnglesOnly(null);
            Assert.Equal(1.25 + Math.PI, updates[2].Hz, 9);
            Assert.Equal(2 * Math.PI - 1.5, updates[2].V, 9);

            station.TurnToWithSpeed(0.5, 1.4, 2, null);
            station.MeasureAnglesOnly(null);
            station.TurnToWithAutoFocus(0.6, 1.3, 20);
            // SetHA replaces the horizontal reading, so updates[4] has Hz 0.7 from here but V 1.3
            // from the auto-focus turn, while updates[3] keeps 0.5 and 1.4 from the speed turn.
            station.SetHA(0.7, null);
            station.MeasureAnglesOnly(null);
            Assert.Equal(new[] { 0.5, 1.4, 0.7, 1.3 }, new[] { updates[3].Hz, updates[3].V, updates[4].Hz, updates[4].V });
        }

        [Fact]
        public void MeasurementSettingsComeBack()
        {
            station.SetMeasurementMode(TSMeasurementMode.TSMM_Tracking);
            station.SetStandardDeviation(0.002);
            station.SetAutoLock(TSAutolockMode.TSAL_FineLock);
            Assert.Equal(TSMeasurementMode.TSMM_Tracking, station.GetMeasurementMode());
            Assert.Equal(0.002, station.GetStandardDeviation());
            Assert.Equal(TSAutolockMode.TSAL_FineLock, station.GetAutoLock());

            // All six values round-trip; boxing them into object arrays lets one Assert.Equal
            // compare enums, an int and a bool.
            station.SetCompleteInstrumentMode(TSAutolockMode.TSAL_Autolock, TSMeasurementMode.TSMM_FastStandard, TSTargetType.TSTA_360PRISM, TSActiveSearchType.TSAST_Always, 9, true);
            station.GetCompleteInstrumentMode(out var al, out var mode, out var target, out var search, out int id, out bool prism);
            Assert.Equal(new object[] { TSAutolockMode.TSAL_Autolock, TSMeasurementMode.TSMM_FastStandard, TSTargetType.TSTA_360PRISM, TSActiveSearchType.TSAST_Always, 9, true },
                new object[] { al, mode, target, search, id, prism });

            station.SetCompleteInstrumentModeEx(TSAutolockMode.TSAL_Searchlock, TSMeasurementMode.TSMM_Standard, TSTargetType.TSTA_FOIL, 0.06);
            station.GetCompleteInstrumentModeEx(out al, out mode, out target, out double size);
            Assert.Equal(new object[] { TSAutolockMode.TSAL_Searchlock, TSMeasurementMode.TSMM_Standard, TSTargetType.TSTA_FOIL, 0.06 }, new object[] { al, mode, target, size });
        }

        [Fact]
        public void InstrumentSwitchesComeBack()
        {
            // Every value is read back only after all setters have run, so a setter that overwrote
            // another setting would show up in the comparison.
            station.SetCompensator(true);
            station.SetDRMode(true);
            station.SetLaser(true);
            station.SetHPLaser(false);
            station.SetTrackLight(2);
            station.SetReticle(3);
            station.SetUseWeakSignal(true);
            station.SetDRRangeSector(5, 250);
            station.SetLostTargetScanTime(12);
            station.SetHaOffset(0.125);
            station.SetDisplayLight(true);
            station.GetDRRangeSector(out double min, out double max);
            // 5.0 and 250.0 are written as doubles so their boxes equal the double outputs of
            // GetDRRangeSector; a boxed int 5 would not equal a boxed 5.0.
            Assert.Equal(new object[] { true, true, true, false, 2, 3, true, 5.0, 250.0, 12, 0.125, true }, new object[]
            {
                station.GetCompensator(), station.GetDRMode(), station.GetLaser(), station.GetHPLaser(), station.GetTrackLight(),
                station.GetReticle(), station.GetUseWeakSignal(), min, max, station.GetLostTargetScanTime(), station.GetHaOffset(),
                station.GetDisplayLight(),
            });
        }

        [Fact]
        public void SearchFindsTheTargetAtThePointing()
        {
            var found = new List<TotalStationSearchUpdate>();
            events.SearchUpdate += (ref TotalStationSearchUpdate data) => found.Add(data);
            station.TurnTo(2.0, 1.6);
            station.SetSearchWindow(0.1, 0.05);
            // Search reports SR_Ok at the current pointing, 2.0 and 1.6.
            station.Search(null);
            Assert.Equal(TSSearchResult.SR_Ok, found[0].Result);
            Assert.Equal(new[] { 2.0, 1.6 }, new[] { found[0].Hz, found[0].V });
            // This search reports Hz 1.5, midway between its 1.0 and 2.0 arguments, and V equal to
            // its last argument 1.55.
            station.AutoTargetSearch(0, 0, 0, 0, 1.0, 2.0, 1.55);
            Assert.Equal(new[] { 1.5, 1.55 }, new[] { found[1].Hz, found[1].V });
            station.StopAutoTargetSearch();
            log.Has("SetSearchWindow 0.1 0.05", "StopAutoTargetSearch");
        }

        [Fact]
        public void FinelockAndAutolockMeasureAtTheirValues()
        {
            // Each measure call emits one Update whose Hz, V and SD are the last three values
            // passed: 0.25, 1.45, 18.5 here, then 3.5, 1.7, 99.25.
            station.MeasureFinelock(true, true, true, false, false, TSFinelockPrecisionMode.TSFinelockHigh, 0.25, 1.45, 18.5, 0.01);
            station.MeasureAutolockTarget(TSTargetType.TSTA_360PRISM, TSActiveSearchType.TSAST_Default, 1, true, false, true, false,
                TSFinelockPrecisionMode.TSFinelockStandard, 3.5, 1.7, 99.25);
            station.StopFinelockContinous();
            Assert.Equal(new[] { 0.25, 1.45, 18.5, 3.5, 1.7, 99.25 }, new[] { updates[0].Hz, updates[0].V, updates[0].SD, updates[1].Hz, updates[1].V, updates[1].SD });
            log.Has("StopFinelockContinous");
        }

        [Fact]
        public void JoystickCommandsAreLogged()
        {
            station.StartJoystick(TSJoystickClick.TSJ_LEFT, TSJoystickSpeed.TSJS_3);
            station.StartJoystickEx(0.1, -0.2);
            station.StopJoystick();
            // Enum arguments are logged as numbers, TSJ_LEFT as 6 and TSJS_3 as 3, and the doubles
            // as written.
            log.Has("StartJoystick 6 3", "StartJoystickEx 0.1 -0.2", "StopJoystick");
        }

        [Fact]
        public void AtmosphericCorrectionFollowsTheWeather()
        {
            station.SetWeather(12, 1013.25);
            double standard = station.ApplyAtmosphericCorrection(1000);
            station.SetWeather(30, 900);
            double warm = station.ApplyAtmosphericCorrection(1000);
            // At 12 and 1013.25 the correction leaves 1000 unchanged to three places; at 30 and
            // 900 it adds 0.0462.
            Assert.Equal(1000, standard, 3);
            Assert.Equal(1000 + 0.0462, warm, 3);
        }

        [Fact]
        public void StationingDetailsComeBack()
        {
            // Each value is boxed with its exact type (sbyte, short, double, string, int), so
            // every unboxing cast below matches, and the boxed outputs compare equal element by
            // element.
            var sent = new object[] { (sbyte)1, (sbyte)2, (sbyte)3, (short)456, "2026-12-18", "Field", "ST1", 100.5, 200.25, 300.125, "REF", 110.0, 210.0, 310.0, 0.75, 0.5, 1.6, 14.142, 1.0001, "2026-12-18", "10:30", 5 };
            station.SetStationingDetails((sbyte)sent[0], (sbyte)sent[1], (sbyte)sent[2], (short)sent[3], (string)sent[4], (string)sent[5], (string)sent[6],
                (double)sent[7], (double)sent[8], (double)sent[9], (string)sent[10], (double)sent[11], (double)sent[12], (double)sent[13],
                (double)sent[14], (double)sent[15], (double)sent[16], (double)sent[17], (double)sent[18], (string)sent[19], (string)sent[20], (int)sent[21]);
            station.GetStationingDetails(out sbyte a, out sbyte b, out sbyte c, out short d, out string e, out string f, out string g, out double h, out double i,
                out double j, out string k, out double l, out double m, out double n, out double o, out double p, out double q, out double r, out double s,
                out string t, out string u, out int v);
            Assert.Equal(sent, new object[] { a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v });
        }

        [Fact]
        public void CollimationCalibrationFromBothFaces()
        {
            station.TurnTo(1.0, 1.5);
            station.CollimationErrorCalibrationStart();
            station.CollimationErrorCalibrationMeasure();
            station.CollimationErrorCalibrationChangeFace();
            // The face-two pointing is the ideal Hz + π and 2π − V, shifted by −0.0002 in Hz and
            // +0.0004 in V; the results asserted are half those shifts in size, 0.0001 and 0.0002.
            station.TurnTo(1.0 + Math.PI - 0.0002, 2 * Math.PI - 1.5 + 0.0004);
            station.CollimationErrorCalibrationMeasure();
            station.CollimationErrorCalibrationGetResults(out double horizontal, out double vertical);
            Assert.Equal(0.0001, horizontal, 9);
            Assert.Equal(0.0002, vertical, 9);
            // Finish stores the result, so the optical horizontal error now reads 0.0001.
            station.CollimationErrorCalibrationFinish();
            Assert.Equal(0.0001, station.GetOpticalHorizontalCollimationError(), 9);

            station.CollimationErrorCalibrationStart();
            station.CollimationErrorCalibrationMeasure();
            station.CollimationErrorCalibrationChangeFace();
            station.CollimationErrorCalibrationMeasure();
            // The second calibration is cancelled, so both stored errors keep the values from the
            // finished run.
            station.CollimationErrorCalibrationCancel();
            Assert.Equal(0.0001, station.GetOpticalHorizontalCollimationError(), 9);
            Assert.Equal(0.0002, station.GetOpticalVerticalCollimationError(), 9);
        }

        [Fact]
        public void RadioSettingsComeBack()
        {
            // Radio and monitoring settings round-trip, and all five read back in the order set.
            station.SetRadio(4, 12, 34);
            station.GetRadio(out int channel, out int address, out int remote);
            station.SetRadioMonitoring(6, 56);
            station.GetRadioMonitoring(out int monitorChannel, out int monitorAddress);
            Assert.Equal(new[] { 4, 12, 34, 6, 56 }, new[] { channel, address, remote, monitorChannel, monitorAddress });
        }

        [Fact]
        public void Rs232PortEchoesTheBytesSentUntilClosed()
        {
            var received = new List<string>();
            events.RS232PortUpdate += (ref TotalStationRS232Data data) =>
            {
                var bytes = new byte[data.BufLen];
                // The payload carries a pointer and a length, so the bytes are copied into a
                // managed array before being decoded as ASCII.
                Marshal.Copy(data.Buffer, bytes, 0, data.BufLen);
                received.Add(Encoding.ASCII.GetString(bytes));
            };
            station.OpenRS232SSeriesPort(9600);
            // The port echoes the sent text back as a single RS232PortUpdate.
            station.SendDataToRS232SSeriesPort("PING 42");
            station.CloseRS232SSeriesPort();
            Assert.Equal(new[] { "PING 42" }, received);
            // Sending after CloseRS232SSeriesPort throws COMException.
            Assert.Throws<COMException>(() => station.SendDataToRS232SSeriesPort("late"));
        }

        [Fact]
        public void VideoFramesAndPhotos()
        {
            var frames = new List<byte[]>();
            var images = new List<ImageUpdate>();
            events.VideoUpdate += (ref VideoFrameUpdate data) =>
            {
                var bytes = new byte[data.BufLen];
                Marshal.Copy(data.Buffer, bytes, 0, data.BufLen);
                frames.Add(bytes);
            };
            events.ImageCompleted += (ref ImageUpdate data) => images.Add(data);
            station.SetVideoQuality(VisionImageSize.VIS_XGA4_512_384, 50);
            station.StartVideo();
            // The second StartVideo, at the larger 1024 by 768 size, yields a longer frame than
            // the 512 by 384 one; both frames are collected before StopVideo.
            station.SetVideoQuality(VisionImageSize.VIS_XGA_1024_768, 50);
            station.StartVideo();
            station.StopVideo();
            Assert.Equal(2, frames.Count);
            Assert.True(frames[1].Length > frames[0].Length);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { frames[0][0], frames[0][1] });

            station.TurnTo(0.3, 1.2);
            station.SetPhotoQuality(VisionImageSize.VIS_QXGA_2048_1536, 90);
            // The photo's ImageCompleted event carries the pointing at capture, 0.3 and 1.2, and a
            // non-empty buffer.
            station.StartPhoto();
            Assert.Equal(new[] { 0.3, 1.2 }, new[] { images[0].Hz, images[0].V });
            Assert.True(images[0].BufLen > 0);
            log.Has("StopVideo");
        }

        [Fact]
        public void ZoomStepsUpToTheMaximum()
        {
            Assert.True(station.SupportZoom());
            int max = station.GetMaxZoomSteps();
            station.SetZoomStep(max);
            Assert.Equal(max, station.GetZoomStep());
            // One step past GetMaxZoomSteps throws, so the maximum itself is the last step
            // accepted.
            Assert.Throws<COMException>(() => station.SetZoomStep(max + 1));
            station.SetAutoZoom(true);
            Assert.True(station.GetAutoZoom());
        }

        [Fact]
        public void ScanningCoversTheAreaGiven()
        {
            var scans = new List<ScanPoint[]>();
            events.ScanUpdate += (ref ScanningUpdate data) =>
            {
                var points = new ScanPoint[data.NumPoints];
                // ScanPoints addresses an unmanaged array, and point i is read at an offset of i
                // times the marshalled size of ScanPoint.
                for (int i = 0; i < points.Length; i++)
                    points[i] = (ScanPoint)Marshal.PtrToStructure(data.ScanPoints + i * Marshal.SizeOf(typeof(ScanPoint)), typeof(ScanPoint));
                scans.Add(points);
            };
            // Pinned so the addresses passed as long stay fixed during the calls; both handles are
            // freed only after the last call that takes them.
            var ha = GCHandle.Alloc(new[] { 1.0, 1.2, 1.2, 1.0 }, GCHandleType.Pinned);
            var va = GCHandle.Alloc(new[] { 1.5, 1.5, 1.6, 1.6 }, GCHandleType.Pinned);
            long haPtr = ha.AddrOfPinnedObject().ToInt64(), vaPtr = va.AddrOfPinnedObject().ToInt64();
            // Four corner angles with a step of 0.1 in Hz and 0.05 in V; the 9 points expected
            // match a grid of Hz 1.0, 1.1, 1.2 by V 1.5, 1.55, 1.6, whose last point is the corner
            // 1.2, 1.6 checked below.
            station.GetScanningStopAndGoEstimate(false, 4, haPtr, vaPtr, 0.1, 0.05, out uint time, out uint count);
            // Halving the Hz step must raise both the point count and the time estimate.
            station.GetScanningStopAndGoEstimate(false, 4, haPtr, vaPtr, 0.05, 0.05, out uint finerTime, out uint finerCount);
            station.ScanningStopAndGo(false, 4, haPtr, vaPtr, 0.1, 0.05, 1, 500, null);
            ha.Free();
            va.Free();
            Assert.Equal(9u, count);
            Assert.True(finerCount > count && finerTime > time);
            Assert.Equal(9, scans[0].Length);
            Assert.Equal(1.2, scans[0][8].HAngle, 9);
            Assert.Equal(1.6, scans[0][8].VAngle, 9);
            Assert.True(scans[0][8].Distance > 0);
            station.StopScanningStopAndGo();
            log.Has("StopScanningStopAndGo");
        }

        [Fact]
        public void PanoramaEstimateAndProgress()
        {
            var ha = GCHandle.Alloc(new[] { 0.0, 1.0 }, GCHandleType.Pinned);
            var va = GCHandle.Alloc(new[] { 1.4, 1.7 }, GCHandleType.Pinned);
            long haPtr = ha.AddrOfPinnedObject().ToInt64(), vaPtr = va.AddrOfPinnedObject().ToInt64();
            station.GetPanoramaEstimate(10, VisionImageSize.VIS_XGA_1024_768, 1, 0, haPtr, vaPtr, out uint time, out uint pictures);
            // A fourth argument of 2 instead of 0 must give more pictures for the same area.
            station.GetPanoramaEstimate(10, VisionImageSize.VIS_XGA_1024_768, 1, 2, haPtr, vaPtr, out _, out uint zoomedPictures);
            var progress = new Progress();
            station.StartPanorama(10, 1, haPtr, vaPtr, progress);
            ha.Free();
            va.Free();
            Assert.True(pictures > 1 && time > 0);
            Assert.True(zoomedPictures > pictures);
            // Only the last report is checked, and the panorama must end at 100.
            Assert.Equal("100", progress.Reports[progress.Reports.Count - 1]);
        }

        [Fact]
        public void CameraCalibrationsByIndex()
        {
            station.GetNumberOfCameraCalibrations(out int number);
            Assert.True(number > 0);
            // Valid indices run from 0 to number − 1: the last one returns a positive ck and
            // width, and index number throws.
            station.GetCameraCalibration(number - 1, out _, out _, out double ck, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _,
                out _, out _, out int width, out _);
            Assert.True(ck > 0 && width > 0);
            Assert.Throws<COMException>(() => station.GetCameraCalibration(number, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _,
                out _, out _, out _, out _, out _, out _, out _, out _));
        }

        [Fact]
        public void GreenLaser()
        {
            Assert.True(station.GreenHighPowerSupported());
            station.SetGreenHighPowerLaser(TSGreenHighPowerLaserMode.TSGPL_Mode_High);
            station.GetGreenHighPowerLaser(out var mode);
            Assert.Equal(TSGreenHighPowerLaserMode.TSGPL_Mode_High, mode);
        }

        [Fact]
        public void LinkChecks()
        {
            station.ReadyForCommand();
            // With the last argument false the link stays up; with true the station ends up
            // disconnected, and the call is logged with 1.
            station.CheckCommunicationQuality(512, 1000, false);
            Assert.True(((IGenericDevice)station).IsConnected);
            station.CheckCommunicationQuality(512, 1000, true);
            Assert.False(((IGenericDevice)station).IsConnected);
            log.Has("ReadyForCommand", "CheckCommunicationQuality 512 1000 1");
        }

        [Fact]
        public void WifiParametersComeBack()
        {
            // Channel, SSID, open flag and key round-trip; the last setter argument is not read
            // back.
            station.SetWifiParameter(11, "SURVEY", false, "k3y!", true);
            station.GetWifiParameter(out uint channel, out string ssid, out bool open, out string key);
            Assert.Equal(new object[] { 11u, "SURVEY", false, "k3y!" }, new object[] { channel, ssid, open, key });
        }

        [Fact]
        public void StartUpModeAndStatusLights()
        {
            station.SetStartUpMode(TSStartUpMode.TSSU_Monitoring);
            Assert.Equal(TSStartUpMode.TSSU_Monitoring, station.GetStartUpMode());
            // Both light states and both brightness values round-trip.
            station.SetStatusLight(TSStatuslightState.TSSL_State_Slow, TSStatuslightState.TSSL_State_On, 40, 80);
            station.GetStatusLight(out var red, out var green, out int redBrightness, out int greenBrightness);
            Assert.Equal(new object[] { TSStatuslightState.TSSL_State_Slow, TSStatuslightState.TSSL_State_On, 40, 80 }, new object[] { red, green, redBrightness, greenBrightness });
        }

        [Fact]
        public void DisplayDrawingIsLoggedWithTheText()
        {
            var text = Encoding.ASCII.GetBytes("HELLO");
            station.ClearDisplay();
            // DrawString takes the first byte by ref plus a length; the log shows the decoded text
            // in quotes and its length, 5.
            station.DrawString(2, 3, ref text[0], 0, text.Length);
            station.DrawLine(0, 10, 127, 10);
            station.UpdateDisplay();
            log.Has("ClearDisplay", "DrawString 2 3 \"HELLO\" 5", "DrawLine 0 10 127 10", "UpdateDisplay");
        }

        [Fact]
        public void InstrumentPin()
        {
            // The PIN set is the PIN read back.
            station.SetInstrumentPin("2468");
            station.GetInstrumentPin(out string pin);
            Assert.Equal("2468", pin);
        }

        [Fact]
        public void TsCapabilitiesAreHandedOut()
        {
            Assert.NotNull(station.GetTsCapabilities());
        }

        [Fact]
        public void PowerOffDisconnects()
        {
            // PowerOff also ends the connection.
            station.PowerOff();
            Assert.False(((IGenericDevice)station).IsConnected);
        }
    }
}
