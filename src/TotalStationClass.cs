/*
 * Wraps the native total-station COM object. Every member is extern with InternalCall, so the
 * class holds no fields or state and the runtime forwards each call to the COM object. On the way,
 * bools become COM booleans, strings become BSTRs, enums become ints and _IProgressReport
 * callbacks become interface pointers. Results come back as return values or out parameters, and
 * with no PreserveSig on these declarations a failing HRESULT surfaces as an exception. Any order
 * required among connect, measure, calibration or disconnect calls is kept by the native side,
 * since nothing here records which call came before.
 */
namespace EvreMex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class provides the main interface for connecting to a
    /// total station and for gaining access to the total station's
    /// commands. Please see the ITotalStation interface
    /// and the TsCapabilities interface for the full list of
    /// supported commands.
    /// </summary>
    [ComImport]
    [Guid("F9FA0AC8-48E8-49CC-AFE6-A7E7F1665A66")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(_ITotalStationEvents))]
    public partial class TotalStationClass : ITotalStation, TotalStation, _ITotalStationEvents_Event, IGenericDevice {
        
        /// <summary>
        /// Callback is handed to native code as an interface pointer to the managed object, so the
        /// object passed must implement _IProgressReport for progress to reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RestartInstrument();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();

        /// <summary>
        /// Takes exactly the same arguments as Connect, so the flags and callback from the first
        /// connection can be passed again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReConnect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        /// <summary>
        /// Read-only property whose getter is the InternalCall, so each read is a fresh native call
        /// rather than a cached value.
        /// </summary>
        [DispId(1610678276)]
        public virtual extern bool IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSerial();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFW();

        /// <summary>
        /// This hides System.Object.GetType with a parameterless method of the same name. On a
        /// TotalStationClass-typed variable, x.GetType() returns the native type string; cast to
        /// object first to get the System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InstrumentNeedsService();

        /// <summary>
        /// The on flag is not stored in this class, so whether events are currently enabled has to
        /// be tracked by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartInstrumentEvents([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInstrumentPin([In, MarshalAs(UnmanagedType.BStr)] string PIN);

        /// <summary>
        /// The PIN comes back as a BSTR that the marshaler converts to a managed string and frees,
        /// so the caller gets an ordinary string with nothing to release. GetInstrumentPuk below
        /// works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentPin([Out, MarshalAs(UnmanagedType.BStr)] out string PIN);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentPuk([Out, MarshalAs(UnmanagedType.BStr)] out string PUK);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeFace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisplayBubble([In] bool show);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MeasureAnglesAndDistance(
                        [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MeasureAnglesOnly([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Search([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SearchHorizontal([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAutoLock([In] TSAutolockMode ALMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCompensator([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDRMode([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLaser([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHPLaser([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMeasurementMode([In] TSMeasurementMode Mode);

        /// <summary>
        /// Three ints in the order channel, station address, remote address. GetRadio returns the
        /// same three through out parameters in the same order, so a value read there can be
        /// written back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRadio([In] int Channel, [In] int StationAddress, [In] int RemoteAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSearchWindow([In] double HorizontalWindow, [In] double VerticalWindow);

        /// <summary>
        /// Mode is a plain int with no enum, and GetTrackLight returns it in the same form; nothing
        /// in this class limits its range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTrackLight([In] int Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TurnTo([In] double HorizontalAngle, [In] double VerticalAngle);

        /// <summary>
        /// Direction and speed are TSJoystickClick and TSJoystickSpeed values sent as ints.
        /// StartJoystickEx further down takes separate horizontal and vertical speeds as doubles
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartJoystick([In] TSJoystickClick Click, [In] TSJoystickSpeed Speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopJoystick();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetUseInternalPressure([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWeather([In] double Temperature, [In] double Pressure);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double ApplyAtmosphericCorrection([In] double DistanceIn);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetReticle([In] int Mode);

        /// <summary>
        /// Doubles are blittable, so these plain out parameters need no MarshalAs and are passed as
        /// pointers to the caller's 8-byte variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEDMConstants(out double J, out double N);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetTSModelNumber(out int ModelNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetOpticalHorizontalCollimationError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetOpticalVerticalCollimationError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetTrackerHorizontalCollimationError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetTrackerVerticalCollimationError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetTrunnionAxisError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetTiltOffset(out double TiltX0, out double TiltY0);

        /// <summary>
        /// The 22 parameters mirror GetStationingDetails one for one and in the same order, so
        /// details read there can be written back. SWID, MajorVersion and MinorVersion are sbyte
        /// (-128 to 127), so a version of 200 must be passed as unchecked((sbyte)200), which is
        /// -56. BuiltNumber is a short, capped at 32767, and the six string values go over as
        /// BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStationingDetails(
                        [In] sbyte SWID, 
                        [In] sbyte MajorVersion, 
                        [In] sbyte MinorVersion, 
                        [In] short BuiltNumber, 
                        [In, MarshalAs(UnmanagedType.BStr)] string Date, 
                        [In, MarshalAs(UnmanagedType.BStr)] string SW, 
                        [In, MarshalAs(UnmanagedType.BStr)] string StationName, 
                        [In] double StationXCoord, 
                        [In] double StationYCoord, 
                        [In] double StationZCoord, 
                        [In, MarshalAs(UnmanagedType.BStr)] string ReferenceName, 
                        [In] double ReferenceXCoord, 
                        [In] double ReferenceYCoord, 
                        [In] double ReferenceZCoord, 
                        [In] double AngleToReference, 
                        [In] double PresetAngle, 
                        [In] double InstrumentHeight, 
                        [In] double HorzDistance, 
                        [In] double ScaleFactor, 
                        [In, MarshalAs(UnmanagedType.BStr)] string StationDate, 
                        [In, MarshalAs(UnmanagedType.BStr)] string StationTime, 
                        [In] int Flags);

        /// <summary>
        /// The sbyte outputs arrive signed, so a stored value above 127 reads as negative;
        /// unchecked((byte)value) recovers 0 to 255, turning -56 back into 200.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStationingDetails(
                        out sbyte SWID, 
                        out sbyte MajorVersion, 
                        out sbyte MinorVersion, 
                        out short BuiltNumber, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string Date, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string SW, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string StationName, 
                        out double StationXCoord, 
                        out double StationYCoord, 
                        out double StationZCoord, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string ReferenceName, 
                        out double ReferenceXCoord, 
                        out double ReferenceYCoord, 
                        out double ReferenceZCoord, 
                        out double AngleToReference, 
                        out double PresetAngle, 
                        out double InstrumentHeight, 
                        out double HorzDistance, 
                        out double ScaleFactor, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string StationDate, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string StationTime, 
                        out int Flags);

        /// <summary>
        /// NextServiceTime comes back as text rather than a DateTime, so any parsing and its format
        /// are up to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentServiceInfo(
                        out int RunningTime, 
                        out int RunTimeHoursLeft, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string NextServiceTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentAccuracies(
                        out double HorizontalAngleAccuracy, 
                        out double VerticalAngleAccuracy, 
                        out double EDMAccuracyAdditionConstant, 
                        out double EDMAccuracyScaleFactor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPowerDownMode([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStandardDeviation([In] double StandardDeviation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CalibrateCompensator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CalibrateTracker();

        /// <summary>
        /// Adds a slope distance to TurnTo's two angles. Of the four TurnTo methods, only
        /// TurnToWithSpeed and TurnToWithAutoFocusAndSpeed take a progress callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TurnToWithAutoFocus([In] double HorizontalAngle, [In] double VerticalAngle, [In] double SlopeDistance);

        /// <summary>
        /// Has exactly the same ten parameters, in the same order, as
        /// MeasureAndStartFinelockContinous, so one set of arguments can drive either. The five
        /// bools cross as COM VARIANT_BOOL values and the precision mode as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MeasureFinelock(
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
        /// TargetType, SearchType, TargetId and PrismCorrection have the same types and order as in
        /// SetCompleteInstrumentMode, so values read from GetCompleteInstrumentMode can be passed
        /// straight in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MeasureAutolockTarget(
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MeasureAndStartFinelockContinous(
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopFinelockContinous();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FinelockSearch([In] double SlopeDistance, [In] double OffsetHAVA, [In] double SlopeDistanceTolerance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PowerSearch();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UseInstrumentOnBoardSettings([In] bool Use);

        /// <summary>
        /// A native value outside the TSAutolockMode members still arrives as its raw int, so a
        /// switch on the result needs a default branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TSAutolockMode GetAutoLock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TSMeasurementMode GetMeasurementMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetStandardDeviation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetTrackLight();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetReticle();

        /// <summary>
        /// Boolean getters such as this return a COM boolean that the marshaler converts to bool as
        /// the call's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCompensator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetUseWeakSignal([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetUseWeakSignal();

        /// <summary>
        /// Min then Max. GetDRRangeSector reads the current pair back, and GetDRRangeSectorLimit
        /// reports another Min/Max pair in the same out form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDRRangeSector([In] double Min, [In] double Max);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDRRangeSector(out double Min, out double Max);

        /// <summary>
        /// GetCompleteInstrumentMode returns the same six values in the same order. To change one
        /// setting this way, get all six, change one and pass all six back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCompleteInstrumentMode(
                        [In] TSAutolockMode ALMode, 
                        [In] TSMeasurementMode Mode, 
                        [In] TSTargetType TargetType, 
                        [In] TSActiveSearchType SearchType, 
                        [In] int TargetId, 
                        [In] bool PrismCorrection);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCompleteInstrumentMode(
                        out TSAutolockMode ALMode, 
                        out TSMeasurementMode Mode, 
                        out TSTargetType TargetType, 
                        out TSActiveSearchType SearchType, 
                        out int TargetId, 
                        out bool PrismCorrection);

        /// <summary>
        /// The Ex pair keeps the first three values but replaces SearchType, TargetId and
        /// PrismCorrection with a single TargetSize double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCompleteInstrumentModeEx(
                        [In] TSAutolockMode ALMode, 
                        [In] TSMeasurementMode Mode, 
                        [In] TSTargetType TargetType, 
                        [In] double TargetSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCompleteInstrumentModeEx(
                        out TSAutolockMode ALMode, 
                        out TSMeasurementMode Mode, 
                        out TSTargetType TargetType, 
                        out double TargetSize);

        /// <summary>
        /// The open, send and close calls pass no handle between them, and none of them returns a
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenRS232SSeriesPort([In] int Baudrate);

        /// <summary>
        /// Data is a managed string marshaled as a UTF-16 BSTR, so whatever the caller sends has to
        /// be expressed as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendDataToRS232SSeriesPort([In, MarshalAs(UnmanagedType.BStr)] string Data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseRS232SSeriesPort();

        /// <summary>
        /// FramesPerSecond is a byte, so the type itself limits requests to 0 through 255;
        /// SetVideoStreamMode below takes a byte the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoFrameRate([In] byte FramesPerSecond);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoStreamMode([In] byte VideoStreamMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDynamicQuality([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartVideo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopVideo();

        /// <summary>
        /// The image size is a VisionImageSize, implicitly numbered 0 to 7, and Quality is an int
        /// that this class does not range-check. SetPhotoQuality has the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoQuality([In] VisionImageSize PicSize, [In] int Quality);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPhotoJPEGQuality([In] int Quality);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPhotoQuality([In] VisionImageSize PicSize, [In] int Quality);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoAutoExposure([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoColourCorrection([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoWhiteBalance([In] WhiteBalance balance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoContrast([In] int contrast);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoBrightness([In] int brightness);

        /// <summary>
        /// SupportZoom, GetMaxZoomSteps and the zoom-step getter and setter are independent native
        /// calls, and this class does not check a step against the maximum before sending it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SupportZoom();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetMaxZoomSteps();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetZoomStep([In] int Step);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetZoomStep();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetAutoZoom();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAutoZoom([In] bool on);

        /// <summary>
        /// HaPtr and VaPtr are plain 64-bit integers, not marshaled arrays, so the marshaler copies
        /// and pins nothing for them. If they carry addresses, that memory must stay fixed and
        /// alive while native code uses it. GetScanningStopAndGoEstimate takes the same first six
        /// parameters in the same order and returns Time and Points, so the same values can be
        /// estimated before starting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScanningStopAndGo(
                        [In] bool Complementary, 
                        [In] int ScanSize, 
                        [In] long HaPtr, 
                        [In] long VaPtr, 
                        [In] double HaResolution, 
                        [In] double VaResolution, 
                        [In] double MinDistance, 
                        [In] double MaxDistance, 
                        [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetScanningStopAndGoEstimate(
                        [In] bool Complementary, 
                        [In] int ScanSize, 
                        [In] long HaPtr, 
                        [In] long VaPtr, 
                        [In] double HaResolution, 
                        [In] double VaResolution, 
                        out uint Time, 
                        out uint Points);

        /// <summary>
        /// Takes only a callback, so the area, resolutions and distances from the earlier
        /// ScanningStopAndGo call are not resent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResumeScanningStopAndGo([In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopScanningStopAndGo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNumberOfCameraCalibrations(out int Number);

        /// <summary>
        /// Idx selects one calibration. GetNumberOfCameraCalibrations reports how many exist, and
        /// nothing here checks Idx against that count. Sixteen doubles and two ints come back as
        /// out parameters, each passed as a pointer to the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCameraCalibration(
                        [In] int Idx, 
                        out double X0, 
                        out double Y0, 
                        out double CK, 
                        out double Kappa, 
                        out double Phi, 
                        out double Omega, 
                        out double S0, 
                        out double C0, 
                        out double Z0, 
                        out double I, 
                        out double K1, 
                        out double P1, 
                        out double P2, 
                        out double R0, 
                        out double PixelSizeX, 
                        out double PixelSizeY, 
                        out int PixelCountX, 
                        out int PixelCountY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadyForCommand();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDRRangeSectorLimit(out double Min, out double Max);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SimulateTestCase([In] int Test);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TurnToWithSpeed(
                        [In] double HorizontalAngle, 
                        [In] double VerticalAngle, 
                        [In] double Speed, 
                        [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartPhoto();

        /// <summary>
        /// Uses the same HaPtr/VaPtr convention as the scanning calls. GetPanoramaEstimate also
        /// takes Overlap, PointSize and the two pointers, plus a PicSize and a ZoomStep that
        /// StartPanorama itself does not take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartPanorama(
                        [In] int Overlap, 
                        [In] int PointSize, 
                        [In] long HaPtr, 
                        [In] long VaPtr, 
                        [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPanoramaEstimate(
                        [In] int Overlap, 
                        [In] VisionImageSize PicSize, 
                        [In] int PointSize, 
                        [In] int ZoomStep, 
                        [In] long HaPtr, 
                        [In] long VaPtr, 
                        out uint Time, 
                        out uint Pictures);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRadio(out int Channel, out int StationAddress, out int RemoteAddress);

        /// <summary>
        /// The monitoring pair carries only channel and station address, two of the three values in
        /// SetRadio and GetRadio.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRadioMonitoring(out int Channel, out int StationAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRadioMonitoring([In] int Channel, [In] int StationAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartJoystickEx([In] double HSpeed, [In] double VSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ActivateJoystickLeica([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoFocus([In] double SlopeDistance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TurnToWithAutoFocusAndSpeed(
                        [In] double HorizontalAngle, 
                        [In] double VerticalAngle, 
                        [In] double SlopeDistance, 
                        [In] double Speed, 
                        [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHA(
                        [In] double HorizontalAngle, 
                        [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GreenHighPowerSupported();

        /// <summary>
        /// The running times are uint, so they cannot be negative and reach up to 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGreenHighPowerLaserServiceInfo(
                        out bool ServiceNeeded, 
                        out uint RunningTimeLowPower, 
                        out uint RunningTimeHighPower);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGreenHighPowerLaser([In] TSGreenHighPowerLaserMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGreenHighPowerLaser(out TSGreenHighPowerLaserMode Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GreenHighPowerLaserServoFocusViaDistanceSupported();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGreenHighPowerLaserServoFocusViaDistance([In] double SlopeDistance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GreenHighPowerLaserCalibrationSupported();

        /// <summary>
        /// Returns the same four outputs, with the same names and order, as
        /// GreenHighPowerLaserCalibrationMeasureGetResults further down, so one receiving code path
        /// can handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationGetValues(
                        out double UserHorizontalCollimationError, 
                        out double UserVerticalCollimationError, 
                        out double UserEdmHorizontalCollimationError, 
                        out double UserEdmVerticalCollimationError);

        /// <summary>
        /// Each step of the green laser calibration is its own parameterless call. This class keeps
        /// no state between them, so it neither records which step ran last nor stops a step being
        /// called out of turn.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationTilt();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationStart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureF1RedLaser();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureF2GreenLaser();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureF1GreenLaser();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureChangeFace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureGetResults(
                        out double UserHorizontalCollimationError, 
                        out double UserVerticalCollimationError, 
                        out double UserEdmHorizontalCollimationError, 
                        out double UserEdmVerticalCollimationError);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureSave();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GreenHighPowerLaserCalibrationMeasureCancel();

        /// <summary>
        /// The Supported and Needed queries return a bool as the call result, and nothing here
        /// blocks the other TiltCalibration calls when they return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TiltCalibrationSupported();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TiltCalibrationNeededAfterLevelling();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TiltCalibrationAutomaticSupported();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltCalibrationAutomatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltCalibrationInit();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltCalibrationStart();

        /// <summary>
        /// Returns TiltX0 and TiltY0 plus CoarseTiltX0 and CoarseTiltY0; GetTiltOffset returns two
        /// outputs named like the first pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltCalibrationGetResults(
                        out double TiltX0, 
                        out double TiltY0, 
                        out double CoarseTiltX0, 
                        out double CoarseTiltY0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltCalibrationFinish();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltCalibrationCancel();

        /// <summary>
        /// The four bounds are only reported; none of the autolock calibration calls that follow
        /// takes them, and nothing in this class compares a target against them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationRequirements(
                        out double DistanceMin, 
                        out double DistanceMax, 
                        out double VAngleMin, 
                        out double VAngleMax);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AutolockCalibrationSupported();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AutolockCalibrationNeededManualAiming();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AutolockCalibrationAutomaticSupported();

        /// <summary>
        /// The autolock, collimation error and trunnion axis calibration groups each have an
        /// IgnoreWarning setter taking one bool, passed as a COM boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationIgnoreWarning([In] bool Ignore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationAutomatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationInit();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationStart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationMeasureF1();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationChangeFace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationMeasureF2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationGetResults(
                        out double AutolockHorizontalCollimationError, 
                        out double AutolockVerticalCollimationError);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationFinish();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutolockCalibrationCancel();

        /// <summary>
        /// Unlike the autolock requirements, only a vertical-angle range is reported here, and the
        /// trunnion-axis version below reports a single maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationRequirements(out double VAngleMin, out double VAngleMax);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CollimationErrorCalibrationSupported();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CollimationErrorCalibrationCombinedNeeded();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationIgnoreWarning([In] bool Ignore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationStart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationMeasure();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationChangeFace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationGetResults(
                        out double HorizontalCollimationError, 
                        out double VerticalCollimationError);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationFinish();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollimationErrorCalibrationCancel();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationRequirements(out double SlopeVAngleMax);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TrunnionAxisErrorCalibrationSupported();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationIgnoreWarning([In] bool Ignore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationStart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationMeasure();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationChangeFace();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationGetResults(out double TrunnionAxisError);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationFinish();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrunnionAxisErrorCalibrationCancel();

        /// <summary>
        /// Not named after any one calibration group. It returns distance, vertical angle and
        /// per-face measurement counts as out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CalibrationGetMeasurement(
                        out double Distance, 
                        out double VerticalAngle, 
                        out int MeasurementsFace1, 
                        out int MeasurementsFace2);

        /// <summary>
        /// SearchMode, SearchPattern and MTSTargetType are plain uints with no enum here.
        /// DoStillImage is a byte, so no bool marshaling applies and native code sees exactly the
        /// byte passed; DownloadPicture takes the same byte form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoTargetSearch(
                        [In] uint SearchMode, 
                        [In] uint SearchPattern, 
                        [In] uint MTSTargetType, 
                        [In] byte DoStillImage, 
                        [In] double HStartAngle, 
                        [In] double HStopAngle, 
                        [In] double VAngle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopAutoTargetSearch();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DownloadAutoTargetSearch();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DownloadPicture([In] int nID, [In] byte DoStillImage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDRMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetLaser();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetHPLaser();

        /// <summary>
        /// Time is an int whose unit and range are not fixed here; GetLostTargetScanTime returns it
        /// in the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLostTargetScanTime([In] int Time);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetLostTargetScanTime();

        /// <summary>
        /// Returns a TsCapabilities COM interface reference. Each call is a new native call, since
        /// the class caches nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TsCapabilities GetTsCapabilities();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CheckCommunicationQuality([In] int BufferSize, [In] int Timeout, [In] bool Disconnect);

        /// <summary>
        /// Returns the first four values that SetWifiParameter takes, in the same order;
        /// SetWifiParameter adds ChangeDirectly as a fifth. SSID and Key come back as BSTRs
        /// converted to managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetWifiParameter(
                        out uint WiFiChannel, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string SSID, 
                        out bool Open, 
                        [Out, MarshalAs(UnmanagedType.BStr)] out string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWifiParameter(
                        [In] uint WiFiChannel, 
                        [In, MarshalAs(UnmanagedType.BStr)] string SSID, 
                        [In] bool Open, 
                        [In, MarshalAs(UnmanagedType.BStr)] string Key, 
                        [In] bool ChangeDirectly);

        /// <summary>
        /// The start-up mode is read and written as a TSStartUpMode, values 0 to 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TSStartUpMode GetStartUpMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStartUpMode([In] TSStartUpMode Mode);

        /// <summary>
        /// Mirrors SetStatusLight's four values in order. For either colour, SetStatusLight accepts
        /// TSSL_State_Keep_Existing, value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStatusLight(
                        out TSStatuslightState StateRed, 
                        out TSStatuslightState StateGreen, 
                        out int LightBrightnessRed, 
                        out int LightBrightnessGreen);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStatusLight(
                        [In] TSStatuslightState StateRed, 
                        [In] TSStatuslightState StateGreen, 
                        [In] int LightBrightnessRed, 
                        [In] int LightBrightnessGreen);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetTotalStation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetHaOffset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHaOffset([In] double HAOffset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDisplayLight([In] bool on);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDisplayLight();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDisplay();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateDisplay();

        /// <summary>
        /// Buffer is passed by reference to a single byte, so passing ref array[0] gives native
        /// code the address of the array's first element, pinned for the call. Len is separate
        /// because the reference carries no length. X and Y are bytes (0 to 255), and BufferPtr is
        /// a plain 64-bit integer treated like HaPtr in the scanning calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawString([In] byte X, [In] byte Y, [In] ref byte Buffer, [In] long BufferPtr, [In] int Len);

        /// <summary>
        /// All four coordinates are bytes, so endpoints outside 0 to 255 cannot be expressed; in
        /// unchecked code (byte)300 wraps to 44.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawLine([In] byte X1, [In] byte Y1, [In] byte X2, [In] byte Y2);

        /// <summary>
        /// Same buffer convention as DrawString, with Width and Height also bytes, so a bitmap is
        /// at most 255 by 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawBitmap(
                        [In] byte X, 
                        [In] byte Y, 
                        [In] byte Width, 
                        [In] byte Height, 
                        [In] ref byte Buffer, 
                        [In] long BufferPtr, 
                        [In] int Len);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PowerOff();

        /// <summary>
        /// FirmwareFile goes over as a BSTR. FirmwareUpdate takes no arguments, so nothing in this
        /// class links the two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableFTP([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFile);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FirmwareUpdate();

        /// <summary>
        /// These explicit implementations are reached only through an IGenericDevice-typed
        /// reference. The runtime routes them through that interface on the COM object, separately
        /// from the public members of the same names above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGenericDevice.Connect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGenericDevice.RestartInstrument();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGenericDevice.Disconnect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGenericDevice.ReConnect([In] DeviceConnectionFlags ConnectionFlags, [In, MarshalAs(UnmanagedType.Interface)] _IProgressReport Callback);

        /// <summary>
        /// Reading this property needs an IGenericDevice reference, as in
        /// ((IGenericDevice)ts).IsConnected.
        /// </summary>
        extern bool IGenericDevice.IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGenericDevice.GetSerial();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGenericDevice.GetFW();

        /// <summary>
        /// Through IGenericDevice, GetType is the interface member returning a BSTR, so
        /// ((IGenericDevice)ts).GetType() yields the string without clashing with Object.GetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGenericDevice.GetType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGenericDevice.GetDeviceName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IGenericDevice.InstrumentNeedsService();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGenericDevice.StartInstrumentEvents([In] bool on);
    }
}
