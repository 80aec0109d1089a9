// Stand-in for WIA (Windows Image Acquisition, a Windows COM server that drives scanners and
// cameras), written from the members Eden (001: Scanner, EdenControlsEventMethods) calls. It
// only lets the code run: this machine has no image acquisition devices, so selecting or
// acquiring from a device fails as WIA does when none is connected, and the callers show
// their "no scanner" message.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WIA
{
    public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }

    public enum WiaImageIntent { UnspecifiedIntent = 0, ColorIntent = 1, GrayscaleIntent = 2, TextIntent = 4 }

    public enum WiaImageBias { MinimizeSize = 65536, MaximizeQuality = 131072 }

    /// <summary>A connected device.</summary>
    public class Device
    {
        public Device(string deviceId)
        {
            DeviceID = deviceId;
        }

        public string DeviceID { get; private set; }
    }

    /// <summary>An acquired image and its file format.</summary>
    public class ImageFile
    {
        private readonly byte[] data;

        public ImageFile(byte[] data, string formatId)
        {
            this.data = data;
            FormatID = formatId;
        }

        public string FormatID { get; private set; }

        public void SaveFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                throw new IOException("The file exists: " + fileName);
            }
            File.WriteAllBytes(fileName, data);
        }
    }

    public interface ICommonDialog
    {
        Device ShowSelectDevice(WiaDeviceType deviceType = WiaDeviceType.UnspecifiedDeviceType, bool alwaysSelectDevice = false, bool cancelError = false);

        object ShowAcquireImage(WiaDeviceType deviceType = WiaDeviceType.UnspecifiedDeviceType, WiaImageIntent intent = WiaImageIntent.UnspecifiedIntent,
            WiaImageBias bias = WiaImageBias.MaximizeQuality, string formatId = "{00000000-0000-0000-0000-000000000000}",
            bool alwaysSelectDevice = false, bool useCommonUI = true, bool cancelError = false);
    }

    public class CommonDialog : ICommonDialog
    {
        /// <summary>WIA_S_NO_DEVICE_AVAILABLE, as WIA reports it when no device is connected.</summary>
        private const int NoDeviceAvailable = unchecked((int)0x80210015);

        public Device ShowSelectDevice(WiaDeviceType deviceType = WiaDeviceType.UnspecifiedDeviceType, bool alwaysSelectDevice = false, bool cancelError = false)
        {
            throw new COMException("No WIA device of the selected type is available.", NoDeviceAvailable);
        }

        public object ShowAcquireImage(WiaDeviceType deviceType = WiaDeviceType.UnspecifiedDeviceType, WiaImageIntent intent = WiaImageIntent.UnspecifiedIntent,
            WiaImageBias bias = WiaImageBias.MaximizeQuality, string formatId = "{00000000-0000-0000-0000-000000000000}",
            bool alwaysSelectDevice = false, bool useCommonUI = true, bool cancelError = false)
        {
            throw new COMException("No WIA device of the selected type is available.", NoDeviceAvailable);
        }
    }
}
