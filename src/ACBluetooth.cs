/*
 * Wraps a natively allocated CBluetoothWrapper32 block in a managed class so callers can read
 * transfer progress and move between folders through Module1 calls. The constructor allocates the
 * block zeroed and opens the Bluetooth stack on it. Every other member reads or passes that same
 * pointer, so it must stay valid from construction until cleanup. Cleanup runs either in the
 * finalizer or on demand through Release, which reuses the finalizer body. Alongside sit plain
 * data holders for device-class codes, device entries, service names, GUID strings and FTP
 * directory entries.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace ACBluetoothManaged
{
    /// <summary>
    /// The minor mask 0xFC clears the two low bits, so each minor value below is a multiple of 4
    /// and passes through that mask unchanged, for example 0x0C &amp; 0xFC is still 0x0C.
    /// </summary>
    public class DeviceClassConstant
    {
        #region Major Device Classes
        public const uint MAJOR_DEVICE_CLASS_MASK = (0x1F);
        public const uint MAJOR_DEVICE_CLASS_MISC = 0x00;
        public const uint MAJOR_DEVICE_CLASS_COMPUTER = 0x01;
        public const uint MAJOR_DEVICE_CLASS_PHONE = 0x02;
        public const uint MAJOR_DEVICE_CLASS_LAN_ACCESS = 0x03;
        public const uint MAJOR_DEVICE_CLASS_AUDIO = 0x04;
        public const uint MAJOR_DEVICE_CLASS_PERIPHERAL = 0x05;
        public const uint MAJOR_DEVICE_CLASS_IMAGING = 0x06;
        public const uint MAJOR_DEVICE_CLASS_UNSPECIFIED = 0x1F;
        public const uint MAJOR_DEVICE_CLASS_MOUSE_KEYBOARD = 0x25;
        #endregion
        #region Minor Device Classes
        public const uint MINOR_DEVICE_CLASS_MASK = (0xFC);

        // Computer Minor Device Class
        public const uint MINOR_DEVICE_CLASS_COMP_UNCLASSIFIED = 0x0;
        public const uint MINOR_DEVICE_CLASS_COMP_WORKSTATION = 0x04;
        public const uint MINOR_DEVICE_CLASS_COMP_SERVER = 0x08;
        public const uint MINOR_DEVICE_CLASS_COMP_LAPTOP = 0x0C;
        public const uint MINOR_DEVICE_CLASS_COMP_HANDHELD = 0x10;
        public const uint MINOR_DEVICE_CLASS_COMP_PALM = 0x14;
        // Phone Class of device
        public const uint MINOR_DEVICE_CLASS_PHONE_UNCLASSIFIED = 0x0;
        public const uint MINOR_DEVICE_CLASS_PHONE_CELLULAR = 0x04;
        public const uint MINOR_DEVICE_CLASS_PHONE_CORDLESS = 0x08;
        public const uint MINOR_DEVICE_CLASS_PHONE_SMART = 0x0C;
        public const uint MINOR_DEVICE_CLASS_PHONE_MODEM = 0x10;
        // Imaging Class of device
        public const uint MINOR_DEVICE_CLASS_IMAGING_UNCLASSIFIED = 0x0;
        public const uint MINOR_DEVICE_CLASS_IMAGING_DISPLAY = 0x10;
        public const uint MINOR_DEVICE_CLASS_IMAGING_CAMERA = 0x20;
        public const uint MINOR_DEVICE_CLASS_IMAGING_SCANNER = 0x40;
        public const uint MINOR_DEVICE_CLASS_IMAGING_PRINTER = 0x80;
        // Audio Class of device
        public const uint MINOR_DEVICE_CLASS_AUDIO_UNCLASSIFIED = 0x00;
        public const uint MINOR_DEVICE_CLASS_AUDIO_HEADSET = 0x04;
        // Peripherals
        public const uint MINOR_DEVICE_CLASS_MOUSE = 0x80;
        public const uint MINOR_DEVICE_CLASS_KEYBOARD = 0x40;
        #endregion
    }
    /// <summary>
    /// One directory listing entry, with dates kept as strings and one permission char each for
    /// user, group and other.
    /// </summary>
    public class FTPFileEntry
    {
        public string name;
        public bool is_folder;
        public string date_created;
        public string date_modified;
        public string date_accessed;
        public uint file_size;
        public char user_perm;
        public char group_perm;
        public char other_perm;
    };
    /// <summary>
    /// One device with its name and address as strings and its major and minor class codes as plain
    /// unsigned values.
    /// </summary>
    public class structDev
    {
        public String sDeviceName;
        public String sDeviceAddress;
        public uint bd_MajorClass;
        public uint bd_MinorClass;
        public bool bConnected;
    };
    public class structDeviceServiceNames
    {
        public String strDeviceServiceName;
    };
    public class structGUID
    {
        public String strGuid;
    };
    public class CACBluetooth
    {
        /// <summary>
        /// Unmanaged memory owned by this instance: set in the constructor, then closed, freed and
        /// nulled in the finalizer.
        /// </summary>
        unsafe private CBluetoothWrapper32* objBluetooth;
        private int nNumberOfDevicesConnected;
        private structDev[] stDev;
        private structDeviceServiceNames[] ObjstructDeviceServices;
        private FTPFileEntry[] objFTPFileEntry;
        unsafe public CACBluetooth()
        {
            // Zeroed allocation gives the native struct a defined starting state before Open works
            // on it.
            objBluetooth = (CBluetoothWrapper32*)NativeMemory.AllocZeroed((nuint)sizeof(CBluetoothWrapper32));
            BluetoothStack.Open(objBluetooth);
        }
        unsafe ~CACBluetooth()
        {
            // Close runs before Free because it still works on the struct; nulling afterwards
            // leaves no stale address in the object.
            BluetoothStack.Close(objBluetooth);
            NativeMemory.Free(objBluetooth);
            objBluetooth = null;
        }
        unsafe public int OnProgressTotalSize()
        {
            // Read directly from the native struct on each call, so the value is whatever the
            // native side last wrote and nothing is cached here.
            return objBluetooth->nProgressTotalSize;
        }
        unsafe public int OnProgressCurrentSize()
        {
            return objBluetooth->nProgressCurrentSize;
        }
        /// <summary>
        /// U1 marshals the result as a single byte rather than the default four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool GetParentFolder()
        {
            return Module1.GetParentFolder(objBluetooth);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool GetRootFolder()
        {
            return Module1.GetRootFolder(objBluetooth);
        }
        public void Release()
        {
            // Suppressing first stops the garbage collector from running the finalizer again after
            // the call below has already closed and freed the native block.
            GC.SuppressFinalize(this);
            // Finalize cannot be called directly in C#, so reflection looks it up as a non-public,
            // parameterless instance method and invokes it.
            typeof(CACBluetooth)
                .GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                .Invoke(this, null);
        }
    };
}
