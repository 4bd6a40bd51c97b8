/*
 * Declares the creatable COM server class, whose one member GetDeviceManager is forwarded by the
 * runtime to the native object and returned as a DeviceManager interface reference.
 */
namespace EvreMex
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B150460B-3613-4528-8E0B-6E8C9FAA4104")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class SurveyToolsServerClass : ISurveyToolsServer, SurveyToolsServer
    {
        /// <summary>
        /// The result is a COM interface pointer that the runtime wraps as DeviceManager.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern DeviceManager GetDeviceManager();
    }
}
