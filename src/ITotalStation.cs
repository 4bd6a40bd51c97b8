/*
 * Extends the generic device contract with the command set of a total station: measuring,
 * searching and turning, instrument settings, video and photo, scanning and panorama, calibration
 * routines, radio and Wi-Fi setup, display drawing and firmware handling. COM interop does not
 * carry base-interface slots into a derived ComImport interface, so the IGenericDevice members are
 * declared again first, and the new members follow in native vtable order. Many Set methods pair
 * with a Get method that reads the same values back in the same order. bool parameters without
 * MarshalAs use the COM default, VARIANT_BOOL.
 */
namespace EvreMex
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("E20A7169-6D58-462B-BD32-3756AACBBD15")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITotalStation : IGenericDevice
	{
		/// <summary>
		/// These eleven redeclarations hide the base members and must keep exactly the order used
		/// in IGenericDevice, because they fill the first slots after IUnknown; every member below
		/// takes its slot after them.
		/// </summary>
		void Connect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void RestartInstrument();
		void Disconnect();
		void ReConnect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		[DispId(1610678276)]
		bool IsConnected { get; }
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSerial();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFW();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetType();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDeviceName();
		bool InstrumentNeedsService();
		void StartInstrumentEvents([In] bool on);
		/// <summary>
		/// The PIN goes in as a BSTR, while the PIN and PUK come back through out BSTR parameters
		/// rather than return values, so callers read them from the out variables once the call
		/// returns.
		/// </summary>
		void SetInstrumentPin([In, MarshalAs(UnmanagedType.BStr)] string PIN);
		void GetInstrumentPin([MarshalAs(UnmanagedType.BStr)] out string PIN);
		void GetInstrumentPuk([MarshalAs(UnmanagedType.BStr)] out string PUK);
		void ChangeFace();
		void DisplayBubble([In] bool show);
		/// <summary>
		/// These measuring and searching methods take an _IProgressReport callback marshalled as an
		/// interface pointer and return void, so no result comes back from the call itself.
		/// </summary>
		void MeasureAnglesAndDistance([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void MeasureAnglesOnly([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void Search([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void SearchHorizontal([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void SetAutoLock([In] TSAutolockMode ALMode);
		void SetCompensator([In] bool on);
		void SetDRMode([In] bool on);
		void SetLaser([In] bool on);
		void SetHPLaser([In] bool on);
		void SetMeasurementMode([In] TSMeasurementMode Mode);
		/// <summary>
		/// Channel, StationAddress and RemoteAddress are written in the same order in which
		/// GetRadio reads them back.
		/// </summary>
		void SetRadio([In] int Channel, [In] int StationAddress, [In] int RemoteAddress);
		void SetSearchWindow([In] double HorizontalWindow, [In] double VerticalWindow);
		void SetTrackLight([In] int Mode);
		void TurnTo([In] double HorizontalAngle, [In] double VerticalAngle);
		void StartJoystick([In] TSJoystickClick Click, [In] TSJoystickSpeed Speed);
		void StopJoystick();
		void SetUseInternalPressure([In] bool on);
		void SetWeather([In] double Temperature, [In] double Pressure);
		/// <summary>
		/// The corrected distance is the managed return value, which the runtime takes from the
		/// native retval parameter; a failing HRESULT throws instead of returning a number.
		/// </summary>
		double ApplyAtmosphericCorrection([In] double DistanceIn);
		void SetReticle([In] int Mode);
		/// <summary>
		/// J and N are delivered only through out parameters, so both are written by the native
		/// call and need no initial value.
		/// </summary>
		void GetEDMConstants(out double J, out double N);
		void GetTSModelNumber(out int ModelNumber);
		double GetOpticalHorizontalCollimationError();
		double GetOpticalVerticalCollimationError();
		double GetTrackerHorizontalCollimationError();
		double GetTrackerVerticalCollimationError();
		double GetTrunnionAxisError();
		void GetTiltOffset(out double TiltX0, out double TiltY0);
		/// <summary>
		/// Takes the same 22 values, in the same order and with the same types, that
		/// GetStationingDetails returns, so a record read by one can be passed straight back to the
		/// other; sbyte and short keep 8- and 16-bit signed widths, and the date and time fields
		/// are BSTR strings with no format enforced here.
		/// </summary>
		void SetStationingDetails([In] sbyte SWID, [In] sbyte MajorVersion, [In] sbyte MinorVersion, [In] short BuiltNumber, [In, MarshalAs(UnmanagedType.BStr)] string Date, [In, MarshalAs(UnmanagedType.BStr)] string SW, [In, MarshalAs(UnmanagedType.BStr)] string StationName, [In] double StationXCoord, [In] double StationYCoord, [In] double StationZCoord, [In, MarshalAs(UnmanagedType.BStr)] string ReferenceName, [In] double ReferenceXCoord, [In] double ReferenceYCoord, [In] double ReferenceZCoord, [In] double AngleToReference, [In] double PresetAngle, [In] double InstrumentHeight, [In] double HorzDistance, [In] double ScaleFactor, [In, MarshalAs(UnmanagedType.BStr)] string StationDate, [In, MarshalAs(UnmanagedType.BStr)] string StationTime, [In] int Flags);
		void GetStationingDetails(out sbyte SWID, out sbyte MajorVersion, out sbyte MinorVersion, out short BuiltNumber, [MarshalAs(UnmanagedType.BStr)] out string Date, [MarshalAs(UnmanagedType.BStr)] out string SW, [MarshalAs(UnmanagedType.BStr)] out string StationName, out double StationXCoord, out double StationYCoord, out double StationZCoord, [MarshalAs(UnmanagedType.BStr)] out string ReferenceName, out double ReferenceXCoord, out double ReferenceYCoord, out double ReferenceZCoord, out double AngleToReference, out double PresetAngle, out double InstrumentHeight, out double HorzDistance, out double ScaleFactor, [MarshalAs(UnmanagedType.BStr)] out string StationDate, [MarshalAs(UnmanagedType.BStr)] out string StationTime, out int Flags);
		void GetInstrumentServiceInfo(out int RunningTime, out int RunTimeHoursLeft, [MarshalAs(UnmanagedType.BStr)] out string NextServiceTime);
		void GetInstrumentAccuracies(out double HorizontalAngleAccuracy, out double VerticalAngleAccuracy, out double EDMAccuracyAdditionConstant, out double EDMAccuracyScaleFactor);
		void SetPowerDownMode([In] bool on);
		void SetStandardDeviation([In] double StandardDeviation);

		void CalibrateCompensator();
		void CalibrateTracker();
		void TurnToWithAutoFocus([In] double HorizontalAngle, [In] double VerticalAngle, [In] double SlopeDistance);
		/// <summary>
		/// MeasureFinelock and MeasureAndStartFinelockContinous share one parameter list, so a
		/// caller can switch between the two without changing its arguments.
		/// </summary>
		void MeasureFinelock(
			[In] bool UseAperture,
			[In] bool TurnTo,
			[In] bool UseToleranceWnd,
			[In] bool TwoFaces,
			[In] bool FinelockSearch,
			[In] TSFinelockPrecisionMode FinelockPrecisionMode,
			[In] double HorizontalAngle,
			[In] double VerticalAngle,
			[In] double SlopeDistance,
			[In] double ToleranceWnd);
		/// <summary>
		/// Unlike the finelock calls, it takes a target type, search type and target id plus a
		/// prism-correction flag, and has no tolerance-window or finelock-search arguments.
		/// </summary>
		void MeasureAutolockTarget(
			[In] TSTargetType TargetType,
			[In] TSActiveSearchType SearchType,
			[In] int TargetId,
			[In] bool PrismCorrection,
			[In] bool UseAperture,
			[In] bool TurnTo,
			[In] bool TwoFaces,
			[In] TSFinelockPrecisionMode FinelockPrecisionMode,
			[In] double HorizontalAngle,
			[In] double VerticalAngle,
			[In] double SlopeDistance);
		void MeasureAndStartFinelockContinous(
			[In] bool UseAperture,
			[In] bool TurnTo,
			[In] bool UseToleranceWnd,
			[In] bool TwoFaces,
			[In] bool FinelockSearch,
			[In] TSFinelockPrecisionMode FinelockPrecisionMode,
			[In] double HorizontalAngle,
			[In] double VerticalAngle,
			[In] double SlopeDistance,
			[In] double ToleranceWnd);
		void StopFinelockContinous();
		void FinelockSearch(
			[In] double SlopeDistance,
			[In] double OffsetHAVA,
			[In] double SlopeDistanceTolerance);

		void PowerSearch();


		void UseInstrumentOnBoardSettings([In] bool Use);
		TSAutolockMode GetAutoLock();
		TSMeasurementMode GetMeasurementMode();
		double GetStandardDeviation();
		int GetTrackLight();
		int GetReticle();
		bool GetCompensator();


		void SetUseWeakSignal([In] bool on);
		bool GetUseWeakSignal();
		void SetDRRangeSector([In] double Min, [In] double Max);
		void GetDRRangeSector(out double Min, out double Max);
		/// <summary>
		/// Sets the autolock mode, measurement mode and target settings in one call;
		/// GetCompleteInstrumentMode returns the same six values in the same order.
		/// </summary>
		void SetCompleteInstrumentMode(
			[In] TSAutolockMode ALMode,
			[In] TSMeasurementMode Mode,
			[In] TSTargetType TargetType,
			[In] TSActiveSearchType SearchType,
			[In] int TargetId,
			[In] bool PrismCorrection);
		void GetCompleteInstrumentMode(
			out TSAutolockMode ALMode,
			out TSMeasurementMode Mode,
			out TSTargetType TargetType,
			out TSActiveSearchType SearchType,
			out int TargetId,
			out bool PrismCorrection);
		/// <summary>
		/// The Ex form replaces SearchType, TargetId and PrismCorrection with a single TargetSize,
		/// and GetCompleteInstrumentModeEx mirrors it.
		/// </summary>
		void SetCompleteInstrumentModeEx(
			[In] TSAutolockMode ALMode,
			[In] TSMeasurementMode Mode,
			[In] TSTargetType TargetType,
			[In] double TargetSize);
		void GetCompleteInstrumentModeEx(
			out TSAutolockMode ALMode,
			out TSMeasurementMode Mode,
			out TSTargetType TargetType,
			out double TargetSize);
		/// <summary>
		/// Open, send and close are separate calls, and no port handle appears in their signatures,
		/// so the port state is held by the native object between them.
		/// </summary>
		void OpenRS232SSeriesPort([In] int Baudrate);
		void SendDataToRS232SSeriesPort([In, MarshalAs(UnmanagedType.BStr)] string Data);
		void CloseRS232SSeriesPort();
		void SetVideoFrameRate([In] byte FramesPerSecond);
		void SetVideoStreamMode([In] byte VideoStreamMode);
		void SetDynamicQuality([In] bool on);
		void StartVideo();
		void StopVideo();
		void SetVideoQuality([In] VisionImageSize PicSize, [In] int Quality);
		void SetPhotoJPEGQuality([In] int Quality);
		void SetPhotoQuality([In] VisionImageSize PicSize, [In] int Quality);
		void SetVideoAutoExposure([In] bool on);
		void SetVideoColourCorrection([In] bool on);
		void SetVideoWhiteBalance([In] WhiteBalance balance);
		void SetVideoContrast([In] int contrast);
		void SetVideoBrightness([In] int brightness);
		bool SupportZoom();
		int GetMaxZoomSteps();
		void SetZoomStep([In] int Step);
		int GetZoomStep();
		bool GetAutoZoom();
		void SetAutoZoom([In] bool on);
		/// <summary>
		/// HaPtr and VaPtr travel as 64-bit integers, so the marshaller neither pins nor converts
		/// anything they may refer to.
		/// </summary>
		void ScanningStopAndGo(
			[In] bool Complementary,
			[In] int ScanSize,
			[In] long HaPtr,
			[In] long VaPtr,
			[In] double HaResolution,
			[In] double VaResolution,
			[In] double MinDistance,
			[In] double MaxDistance,
			[In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		/// <summary>
		/// Takes the first six arguments of ScanningStopAndGo in the same order, so an estimate of
		/// Time and Points can be had from the inputs of a planned scan.
		/// </summary>
		void GetScanningStopAndGoEstimate(
			[In] bool Complementary,
			[In] int ScanSize,
			[In] long HaPtr,
			[In] long VaPtr,
			[In] double HaResolution,
			[In] double VaResolution,
			out uint Time,
			out uint Points);
		/// <summary>
		/// Only a new callback is passed; none of the scan parameters are sent again.
		/// </summary>
		void ResumeScanningStopAndGo(
			[In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void StopScanningStopAndGo();
		void GetNumberOfCameraCalibrations(out int Number);
		/// <summary>
		/// The eighteen results, sixteen doubles and two int pixel counts, all come back as out
		/// parameters for the entry chosen by Idx.
		/// </summary>
		void GetCameraCalibration(
			[In] int Idx,
			out double X0, out double Y0, out double CK, out double Kappa, out double Phi, out double Omega, out double S0, out double C0, out double Z0, out double I, out double K1, out double P1, out double P2, out double R0, out double PixelSizeX, out double PixelSizeY, out int PixelCountX, out int PixelCountY);
		void ReadyForCommand();
		void GetDRRangeSectorLimit(out double Min, out double Max);

		void SimulateTestCase([In] int Test);

		void TurnToWithSpeed([In] double HorizontalAngle, [In] double VerticalAngle, [In] double Speed, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void StartPhoto();
		void StartPanorama([In] int Overlap, [In] int PointSize, [In] long HaPtr, [In] long VaPtr, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		/// <summary>
		/// Adds PicSize and ZoomStep to the Overlap, PointSize, HaPtr and VaPtr that StartPanorama
		/// takes, and returns Time and Pictures as uint out values.
		/// </summary>
		void GetPanoramaEstimate([In] int Overlap, [In] VisionImageSize PicSize, [In] int PointSize, [In] int ZoomStep, [In] long HaPtr, [In] long VaPtr, out uint Time, out uint Pictures);
		void GetRadio(out int Channel, out int StationAddress, out int RemoteAddress);
		void GetRadioMonitoring(out int Channel, out int StationAddress);
		void SetRadioMonitoring([In] int Channel, [In] int StationAddress);
		void StartJoystickEx([In] double HSpeed, [In] double VSpeed);
		void ActivateJoystickLeica([In] bool on);
		void AutoFocus([In] double SlopeDistance);
		void TurnToWithAutoFocusAndSpeed(
			[In] double HorizontalAngle,	
			[In] double VerticalAngle,	
			[In] double SlopeDistance,
			[In] double Speed,
			[In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		void SetHA([In] double HorizontalAngle,	[In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);
		bool GreenHighPowerSupported();
		void GetGreenHighPowerLaserServiceInfo(out bool ServiceNeeded, out uint RunningTimeLowPower, out uint RunningTimeHighPower);
		void SetGreenHighPowerLaser([In] TSGreenHighPowerLaserMode Mode);
		void GetGreenHighPowerLaser(out TSGreenHighPowerLaserMode Mode);
		bool GreenHighPowerLaserServoFocusViaDistanceSupported();
		void SetGreenHighPowerLaserServoFocusViaDistance([In] double SlopeDistance);

		bool GreenHighPowerLaserCalibrationSupported();
		/// <summary>
		/// GetValues and MeasureGetResults have the same four out parameters; the steps between
		/// them take no arguments, so any progress between calls lives in the native object.
		/// </summary>
		void GreenHighPowerLaserCalibrationGetValues(out double UserHorizontalCollimationError, out double UserVerticalCollimationError, out double UserEdmHorizontalCollimationError, out double UserEdmVerticalCollimationError);
		void GreenHighPowerLaserCalibrationTilt();
		void GreenHighPowerLaserCalibrationStart();
		void GreenHighPowerLaserCalibrationMeasureF1RedLaser();
		void GreenHighPowerLaserCalibrationMeasureF2GreenLaser();
		void GreenHighPowerLaserCalibrationMeasureF1GreenLaser();
		void GreenHighPowerLaserCalibrationMeasureChangeFace();
		void GreenHighPowerLaserCalibrationMeasureGetResults(out double UserHorizontalCollimationError, out double UserVerticalCollimationError, out double UserEdmHorizontalCollimationError, out double UserEdmVerticalCollimationError);
		void GreenHighPowerLaserCalibrationMeasureSave();
		void GreenHighPowerLaserCalibrationMeasureCancel();

		/// <summary>
		/// Each calibration group pairs bool capability queries with step methods that take no
		/// arguments, and its results come back only through its GetResults out parameters.
		/// </summary>
		bool TiltCalibrationSupported();
		bool TiltCalibrationNeededAfterLevelling();
		bool TiltCalibrationAutomaticSupported();
		void TiltCalibrationAutomatic();
		void TiltCalibrationInit();
		void TiltCalibrationStart();
		void TiltCalibrationGetResults(out double TiltX0, out double TiltY0, out double CoarseTiltX0, out double CoarseTiltY0);
		void TiltCalibrationFinish();
		void TiltCalibrationCancel();

		void AutolockCalibrationRequirements(out double DistanceMin, out double DistanceMax, out double VAngleMin, out double VAngleMax);
		bool AutolockCalibrationSupported();
		bool AutolockCalibrationNeededManualAiming();
		bool AutolockCalibrationAutomaticSupported();
		void AutolockCalibrationIgnoreWarning([In] bool Ignore);
		void AutolockCalibrationAutomatic();
		void AutolockCalibrationInit();
		void AutolockCalibrationStart();
		void AutolockCalibrationMeasureF1();
		void AutolockCalibrationChangeFace();
		void AutolockCalibrationMeasureF2();
		void AutolockCalibrationGetResults(out double AutolockHorizontalCollimationError, out double AutolockVerticalCollimationError);
		void AutolockCalibrationFinish();
		void AutolockCalibrationCancel();

		void CollimationErrorCalibrationRequirements(out double VAngleMin, out double VAngleMax);
		bool CollimationErrorCalibrationSupported();
		bool CollimationErrorCalibrationCombinedNeeded();
		void CollimationErrorCalibrationIgnoreWarning([In] bool Ignore);
		void CollimationErrorCalibrationStart();
		void CollimationErrorCalibrationMeasure();
		void CollimationErrorCalibrationChangeFace();
		void CollimationErrorCalibrationGetResults(out double HorizontalCollimationError, out double VerticalCollimationError);
		void CollimationErrorCalibrationFinish();
		void CollimationErrorCalibrationCancel();

		void TrunnionAxisErrorCalibrationRequirements(out double SlopeVAngleMax);
		bool TrunnionAxisErrorCalibrationSupported();
		void TrunnionAxisErrorCalibrationIgnoreWarning([In] bool Ignore);
		void TrunnionAxisErrorCalibrationStart();
		void TrunnionAxisErrorCalibrationMeasure();
		void TrunnionAxisErrorCalibrationChangeFace();
		void TrunnionAxisErrorCalibrationGetResults(out double TrunnionAxisError);
		void TrunnionAxisErrorCalibrationFinish();
		void TrunnionAxisErrorCalibrationCancel();
		/// <summary>
		/// Reports a distance and a vertical angle plus int measurement counts for face 1 and face
		/// 2, all as out values.
		/// </summary>
		void CalibrationGetMeasurement(out double Distance, out double VerticalAngle, out int MeasurementsFace1, out int MeasurementsFace2);

		/// <summary>
		/// SearchMode, SearchPattern and MTSTargetType are raw uint values rather than enums, so no
		/// range is checked on the managed side; DoStillImage is a byte, as it is in
		/// DownloadPicture.
		/// </summary>
		void AutoTargetSearch(
			[In] uint SearchMode,
			[In] uint SearchPattern,
			[In] uint MTSTargetType,
			[In] byte DoStillImage,
			[In] double HStartAngle,
			[In] double HStopAngle,
			[In] double VAngle);
		void StopAutoTargetSearch();
		void DownloadAutoTargetSearch();
		void DownloadPicture([In] int nID, [In] byte DoStillImage);

		bool GetDRMode();
		bool GetLaser();
		bool GetHPLaser();
		void SetLostTargetScanTime([In] int Time);
		int GetLostTargetScanTime();

		/// <summary>
		/// The capabilities object comes back as a COM interface pointer that the runtime wraps for
		/// managed use.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		TsCapabilities GetTsCapabilities();

		/// <summary>
		/// Disconnect here is a bool parameter, distinct from the Disconnect method; the buffer
		/// size and timeout are plain ints.
		/// </summary>
		void CheckCommunicationQuality([In] int BufferSize, [In] int Timeout, [In] bool Disconnect);
		void GetWifiParameter(out uint WiFiChannel, [MarshalAs(UnmanagedType.BStr)] out string SSID, out bool Open, [MarshalAs(UnmanagedType.BStr)] out string Key);
		/// <summary>
		/// Unlike GetWifiParameter, the setter takes an extra ChangeDirectly flag; SSID and Key
		/// travel as BSTR strings in both directions.
		/// </summary>
		void SetWifiParameter([In] uint WiFiChannel, [In, MarshalAs(UnmanagedType.BStr)] string SSID, [In] bool Open, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In] bool ChangeDirectly);

		TSStartUpMode GetStartUpMode();
		void SetStartUpMode([In] TSStartUpMode Mode);
		/// <summary>
		/// Red and green each have a state and an int brightness, read and written in the same
		/// four-argument order by GetStatusLight and SetStatusLight.
		/// </summary>
		void GetStatusLight(out TSStatuslightState StateRed, out TSStatuslightState StateGreen, out int LightBrightnessRed, out int LightBrightnessGreen);
		void SetStatusLight([In] TSStatuslightState StateRed, [In] TSStatuslightState StateGreen, [In] int LightBrightnessRed, [In] int LightBrightnessGreen);
		void ResetTotalStation();
		double GetHaOffset();
		void SetHaOffset([In] double HAOffset);

		void SetDisplayLight([In] bool on);
		bool GetDisplayLight();
		void ClearDisplay();
		void UpdateDisplay();
		/// <summary>
		/// Buffer is passed by reference, so native code gets the address of that one managed byte,
		/// pinned for the call; passing the first element of a byte array gives a pointer into the
		/// array's data, with BufferPtr and Len sent as plain numbers beside it. X and Y are bytes,
		/// so coordinates are limited to 0–255, as in DrawLine and DrawBitmap.
		/// </summary>
		void DrawString([In] byte X, [In] byte Y, [In] ref byte Buffer, [In] long BufferPtr, [In] int Len);
		void DrawLine([In] byte X1, [In] byte Y1, [In] byte X2, [In] byte Y2);
		void DrawBitmap([In] byte X, [In] byte Y, [In] byte Width, [In] byte Height, [In] ref byte Buffer, [In] long BufferPtr, [In] int Len);


		/// <summary>
		/// PowerOff, EnableFTP and FirmwareUpdate take the final slots; a new native method can
		/// only be added after FirmwareUpdate without shifting an existing slot.
		/// </summary>
		void PowerOff();
		void EnableFTP([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFile);
		void FirmwareUpdate();
	}
}
