/*
 * Moves the device's folder from "/Music/Rock" up a level, then to the root, tries going up at the
 * root, and reads back 512 of 2048 bytes of progress.
 */
using System;
using ACBluetoothManaged;

BluetoothStack.CurrentFolder = "/Music/Rock";
Console.WriteLine($"device stands in {BluetoothStack.CurrentFolder}");
var objBluetooth = new CACBluetooth();
Console.WriteLine($"GetParentFolder: {objBluetooth.GetParentFolder()}, now in {BluetoothStack.CurrentFolder}");
Console.WriteLine($"GetRootFolder: {objBluetooth.GetRootFolder()}, now in {BluetoothStack.CurrentFolder}");
// At "/" a parent step is refused, so this prints False.
Console.WriteLine($"GetParentFolder at the root: {objBluetooth.GetParentFolder()}, now in {BluetoothStack.CurrentFolder}");
BluetoothStack.ReportProgress(512, 2048);
Console.WriteLine($"progress: {objBluetooth.OnProgressCurrentSize()} of {objBluetooth.OnProgressTotalSize()} bytes");
objBluetooth.Release();
