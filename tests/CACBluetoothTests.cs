/*
 * Drives CACBluetooth against BluetoothStack's static folder and client, which carry over between
 * tests, so each folder test sets CurrentFolder itself first.
 */
using Xunit;
namespace ACBluetoothManaged.Tests
{
    public class CACBluetoothTests
    {
        [Fact]
        public void GetParentFolderGoesUpAndIsRefusedAtRoot()
        {
            BluetoothStack.CurrentFolder = "/Music/Rock";
            var objBluetooth = new CACBluetooth();
            Assert.True(objBluetooth.GetParentFolder());
            Assert.Equal("/Music", BluetoothStack.CurrentFolder);
            // "/Music" has its last slash at index 0, so set-path falls through to "/".
            Assert.True(objBluetooth.GetParentFolder());
            // Now at the root, a parent step is refused and the folder stays "/".
            Assert.False(objBluetooth.GetParentFolder());
            Assert.Equal("/", BluetoothStack.CurrentFolder);
        }
        [Fact]
        public void GetRootFolderGoesToRoot()
        {
            BluetoothStack.CurrentFolder = "/Music/Rock";
            Assert.True(new CACBluetooth().GetRootFolder());
            Assert.Equal("/", BluetoothStack.CurrentFolder);
        }
        [Fact]
        public void ProgressReadsWhatTheStackReported()
        {
            var objBluetooth = new CACBluetooth();
            BluetoothStack.ReportProgress(512, 2048);
            Assert.Equal(512, objBluetooth.OnProgressCurrentSize());
            Assert.Equal(2048, objBluetooth.OnProgressTotalSize());
        }
        [Fact]
        public void ReleaseClosesTheWrapper()
        {
            BluetoothStack.CurrentFolder = "/Music";
            var objBluetooth = new CACBluetooth();
            objBluetooth.Release();
            // The test expects Release to detach the wrapper, so set-path refuses it and "/Music"
            // is left unchanged.
            Assert.False(objBluetooth.GetRootFolder());
            Assert.Equal("/Music", BluetoothStack.CurrentFolder);
        }
    }
}
