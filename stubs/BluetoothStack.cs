// Stand-in for the Bluetooth stack and the one device that it is connected to for file transfer:
// no radio and no files, only the device's current folder and the one client that the stack serves.
namespace ACBluetoothManaged
{
    public static class BluetoothStack
    {
        public static string CurrentFolder = "/";
        unsafe private static CBluetoothWrapper32* objClient;
        unsafe internal static void Open(CBluetoothWrapper32* objBluetooth)
        {
            objClient = objBluetooth;
        }
        unsafe internal static void Close(CBluetoothWrapper32* objBluetooth)
        {
            if (objClient == objBluetooth)
                objClient = null;
        }
        // set-path: to the parent folder, or to the root
        unsafe internal static bool SetPath(CBluetoothWrapper32* objBluetooth, bool bParent)
        {
            if (objBluetooth == null || objBluetooth != objClient || (bParent && CurrentFolder == "/"))
                return false;
            int nSlash = CurrentFolder.LastIndexOf('/');
            CurrentFolder = bParent && nSlash > 0 ? CurrentFolder.Substring(0, nSlash) : "/";
            return true;
        }
        unsafe public static void ReportProgress(int nCurrentSize, int nTotalSize)
        {
            if (objClient != null)
                Module1.OnProgress(objClient, nCurrentSize, nTotalSize);
        }
    };
}
