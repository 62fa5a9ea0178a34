/*
 * Two sequential-layout structs whose static methods pass a pair of raw pointers straight to
 * Module1's CopyFrom and AssignFrom, giving native copy and assignment entry points.
 */
using ACBluetoothManaged;
using System.Runtime.InteropServices;
namespace std
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeCopyHelper {
        unsafe static public void CopyFrom(NativeCopyHelper* h, NativeCopyHelper* s) {
            Module1.CopyFrom(h, s);
        }
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeAssignHelper {
        unsafe static public void AssignFrom(NativeAssignHelper* h, NativeAssignHelper* s) {
            Module1.AssignFrom(h, s);
        }
    };
}
