/*
 * Exposes one vtable-bound COM method that hands back the device manager object as an interface
 * pointer, wrapped by the runtime for managed use.
 */
namespace EvreMex
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B2019DA4-DC75-431C-9EFE-15D9BFDD58B4")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISurveyToolsServer
    {

        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EvreMex.DeviceManager GetDeviceManager();
    
    }
}
