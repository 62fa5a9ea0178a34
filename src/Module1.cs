/*
 * Lays out a native wrapper with its progress counters at fixed byte offsets. Two static entry
 * points forward folder moves to the stack's set-path, one stores the progress the stack reports,
 * and two copy helper structs by value.
 */
using System.Runtime.InteropServices;
using std;
namespace ACBluetoothManaged
{
    /// <summary>
    /// The two ints occupy 0x314 to 0x31B, ending exactly at the 0x31C size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x31C)]
    internal struct CBluetoothWrapper32
    {
        [FieldOffset(0x314)] public int nProgressCurrentSize;
        [FieldOffset(0x318)] public int nProgressTotalSize;
    };
    internal static class Module1
    {
        unsafe static public bool GetParentFolder(CBluetoothWrapper32* objBluetooth)
        {
            // The flag picks the move: true steps up one folder, false goes to the root.
            return BluetoothStack.SetPath(objBluetooth, true);
        }
        unsafe static public bool GetRootFolder(CBluetoothWrapper32* objBluetooth)
        {
            return BluetoothStack.SetPath(objBluetooth, false);
        }
        // the wrapper's progress callback, called by the stack while a file is on its way
        unsafe static public void OnProgress(CBluetoothWrapper32* objBluetooth, int nCurrentSize, int nTotalSize)
        {
            objBluetooth->nProgressCurrentSize = nCurrentSize;
            objBluetooth->nProgressTotalSize = nTotalSize;
        }
        unsafe static public void CopyFrom(NativeCopyHelper* h, NativeCopyHelper* s)
        {
            *h = *s;
        }
        unsafe static public void AssignFrom(NativeAssignHelper* h, NativeAssignHelper* s)
        {
            *h = *s;
        }
    };
}
