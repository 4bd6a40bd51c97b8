/*
 * Declares a COM device interface, identified by its GUID, so managed code can connect to,
 * reconnect, disconnect and query a native device object through a runtime-callable wrapper.
 * Because it derives from IUnknown rather than IDispatch, each call is bound by slot position, so
 * the member order here must match the native interface exactly; inserting or moving a member
 * shifts every later slot. Without PreserveSig, a failing HRESULT from any member is thrown as an
 * exception, and a managed return value maps to the native trailing retval parameter.
 */
namespace EvreMex
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("BBE67F0C-D30F-4776-A45A-88B4461A4E19")]
    public interface IGenericDevice
    {
        /// <summary>
        /// The callback is marshalled as a COM interface pointer, so the object passed must be
        /// exposed to COM as _IProgressReport; ReConnect takes the same pair of arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] EvreMex.DeviceConnectionFlags ConnectionFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EvreMex._IProgressReport Callback);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RestartInstrument();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disconnect();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReConnect([System.Runtime.InteropServices.InAttribute()] EvreMex.DeviceConnectionFlags ConnectionFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EvreMex._IProgressReport Callback);

        /// <summary>
        /// As a read-only property it takes a single getter slot in the vtable, between ReConnect
        /// and GetSerial.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        bool IsConnected
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Each string result comes back as a BSTR, which the marshaller copies into a managed
        /// string and then frees.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetSerial();


        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetFW();


        /// <summary>
        /// On an IGenericDevice reference, GetType() binds to this COM method and returns a string,
        /// hiding System.Object.GetType.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetType();


        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetDeviceName();


        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool InstrumentNeedsService();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartInstrumentEvents([System.Runtime.InteropServices.InAttribute()] bool on);
    }
}
