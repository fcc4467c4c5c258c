// Stand-in for LotusAPI.HW.CameraDevice, CameraType and the camera's device info (a camera device, see README): the camera is a folder of image files, served in name order, one per Grab.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using LotusAPI.MV;

namespace LotusAPI.HW
{
    /// <summary>The kind of camera. The stand-in knows one kind: a folder of image files.</summary>
    public enum CameraType { ImageFolder }

    /// <summary>Identity of a camera: the folder its frames come from.</summary>
    public class CameraDeviceInfo
    {
        /// <summary>Folder of the frame files; a relative path is taken from the working directory.</summary>
        public string Folder { get; set; } = "";
        public string Signature => "folder " + Folder;
        public override string ToString() => Signature;
    }

    /// <summary>
    /// A camera whose frames are the image files of a folder. Grab serves them in name order and
    /// starts again at the first after the last, so a running camera never runs dry.
    /// </summary>
    public class CameraDevice : IJsonSerializable
    {
        static readonly string[] FrameExtensions = { ".png", ".bmp", ".jpg", ".jpeg", ".tif", ".tiff" };

        readonly object _lock = new object();
        string[] _files = new string[0];
        int _next;

        public CameraDevice(CameraType type) { }

        [Category("Device")]
        [Description("The camera's identity: the folder its frames come from")]
        public CameraDeviceInfo DeviceInfo { get; private set; } = new CameraDeviceInfo();

        [Browsable(false)]
        public bool IsConnected { get; private set; }

        [Category("Transport")]
        [Description("Network packet size in bytes")]
        public int PacketSize { get; set; } = 1500;

        [Category("Transport")]
        [Description("Share of the link bandwidth kept in reserve, in percent")]
        public int BandwidthReservePercent { get; set; } = 10;

        /// <summary>The cameras that can be reached: this camera's folder when it exists.</summary>
        public CameraDeviceInfo[] GetDevices()
        {
            return Directory.Exists(DeviceInfo.Folder) ? new[] { DeviceInfo } : new CameraDeviceInfo[0];
        }

        /// <summary>Connects to the folder of info; false when the folder does not exist.</summary>
        public bool Connect(CameraDeviceInfo info)
        {
            lock (_lock)
            {
                IsConnected = Directory.Exists(info.Folder);
                if (IsConnected)
                {
                    DeviceInfo = info;
                    _files = ListFrames(info.Folder);
                    _next = 0;
                }
                return IsConnected;
            }
        }

        /// <summary>Applies the settings to the connected camera: the frame files are listed again.</summary>
        public void Invalidate()
        {
            lock (_lock)
            {
                if (!IsConnected)
                    return;
                _files = ListFrames(DeviceInfo.Folder);
                if (_next >= _files.Length)
                    _next = 0;
            }
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                IsConnected = false;
                _files = new string[0];
            }
        }

        /// <summary>
        /// The next frame; an empty image when the camera is not connected, its folder holds no
        /// frames or the file cannot be read (a dropped frame).
        /// </summary>
        public Image Grab()
        {
            string file;
            lock (_lock)
            {
                if (!IsConnected || _files.Length == 0)
                    return new Image();
                file = _files[_next];
                _next = (_next + 1) % _files.Length;
            }
            try
            {
                return Image.FromFile(file);
            }
            catch (Exception ex)
            {
                Logger.Error($"Camera dropped a frame ({file}): {ex.Message}");
                return new Image();
            }
        }

        public void Read(Json node)
        {
            DeviceInfo = new CameraDeviceInfo { Folder = node["Folder"].GetString("") };
            PacketSize = node["PacketSize"].GetInt(PacketSize);
            BandwidthReservePercent = node["BandwidthReservePercent"].GetInt(BandwidthReservePercent);
        }

        public void Write(Json node)
        {
            node["Folder"] = DeviceInfo.Folder;
            node["PacketSize"] = PacketSize;
            node["BandwidthReservePercent"] = BandwidthReservePercent;
        }

        static string[] ListFrames(string folder)
        {
            return Directory.GetFiles(folder)
                .Where(f => FrameExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal)
                .ToArray();
        }
    }
}
