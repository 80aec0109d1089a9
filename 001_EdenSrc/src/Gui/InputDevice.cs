using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Eden.Src.Gui
{
    /// <summary>
    /// Keyboards read through Windows raw input (WM_INPUT), so a barcode scanner, which types like
    /// a keyboard, can be told apart by its device handle. Where raw input is not available (not
    /// Windows) no device is counted and no message is handled.
    /// </summary>
    public class InputDevice
    {
        private const int WM_INPUT = 0x00FF;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const uint RID_INPUT = 0x10000003;
        private const uint RIM_TYPEKEYBOARD = 1;
        private const uint RIDEV_INPUTSINK = 0x00000100;

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICELIST
        {
            public IntPtr hDevice;
            public uint dwType;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICE
        {
            public ushort usUsagePage;
            public ushort usUsage;
            public uint dwFlags;
            public IntPtr hwndTarget;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTHEADER
        {
            public uint dwType;
            public uint dwSize;
            public IntPtr hDevice;
            public IntPtr wParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWKEYBOARD
        {
            public ushort MakeCode;
            public ushort Flags;
            public ushort Reserved;
            public ushort VKey;
            public uint Message;
            public uint ExtraInformation;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetRawInputDeviceList([In, Out] RAWINPUTDEVICELIST[] list, ref uint numDevices, uint size);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] devices, uint numDevices, uint size);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint command, IntPtr data, ref uint size, uint sizeHeader);

        public class KeyControlEventArgs : EventArgs
        {
            public KeyControlEventArgs(IntPtr device, Keys key, bool keyDown)
            {
                Device = device;
                Key = key;
                KeyDown = keyDown;
            }

            /// <summary>The keyboard (or scanner) the key came from.</summary>
            public IntPtr Device { get; private set; }
            public Keys Key { get; private set; }
            public bool KeyDown { get; private set; }
        }

        public delegate void DeviceEventHandler(object sender, KeyControlEventArgs e);

        public event DeviceEventHandler KeyPressed;

        private static bool Available => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>The number of keyboards attached (a scanner counts as one).</summary>
        public int EnumerateDevices()
        {
            if (!Available) return 0;
            try
            {
                uint count = 0;
                var size = (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICELIST));
                GetRawInputDeviceList(null, ref count, size);
                if (count == 0) return 0;
                var list = new RAWINPUTDEVICELIST[count];
                GetRawInputDeviceList(list, ref count, size);
                var keyboards = 0;
                for (var i = 0; i < count; i++)
                {
                    if (list[i].dwType == RIM_TYPEKEYBOARD) keyboards++;
                }
                return keyboards;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>Sends the keyboards' raw input to each of the windows.</summary>
        public void RegisterDevice(List<IntPtr> handles)
        {
            if (!Available) return;
            try
            {
                foreach (var handle in handles)
                {
                    var devices = new[]
                    {
                        new RAWINPUTDEVICE { usUsagePage = 0x01, usUsage = 0x06, dwFlags = RIDEV_INPUTSINK, hwndTarget = handle }
                    };
                    RegisterRawInputDevices(devices, 1, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads a WM_INPUT keyboard message and raises KeyPressed; true when the message was such
        /// a key. With handled, other messages count as handled too.
        /// </summary>
        public bool ProcessMessage(Message message, bool handled)
        {
            if (message.Msg != WM_INPUT || !Available) return handled;
            try
            {
                uint size = 0;
                var headerSize = (uint)Marshal.SizeOf(typeof(RAWINPUTHEADER));
                GetRawInputData(message.LParam, RID_INPUT, IntPtr.Zero, ref size, headerSize);
                if (size == 0) return handled;
                var buffer = Marshal.AllocHGlobal((int)size);
                try
                {
                    if (GetRawInputData(message.LParam, RID_INPUT, buffer, ref size, headerSize) != size) return handled;
                    var header = (RAWINPUTHEADER)Marshal.PtrToStructure(buffer, typeof(RAWINPUTHEADER));
                    if (header.dwType != RIM_TYPEKEYBOARD) return handled;
                    var keyboard = (RAWKEYBOARD)Marshal.PtrToStructure(IntPtr.Add(buffer, (int)headerSize), typeof(RAWKEYBOARD));
                    var keyDown = keyboard.Message == WM_KEYDOWN || keyboard.Message == WM_SYSKEYDOWN;
                    KeyPressed?.Invoke(this, new KeyControlEventArgs(header.hDevice, (Keys)keyboard.VKey, keyDown));
                    return true;
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            catch (Exception)
            {
                return handled;
            }
        }
    }
}
