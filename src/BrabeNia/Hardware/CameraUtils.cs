/*
 * Loads camera settings from a JSON file, connects the shared Global.Cam1 to the device described
 * under the "Camera1" node, and writes that camera's settings back to a file.
 * ConnectCameraFromFile reads the file once, and its local fn_connect uses that parsed data.
 * SaveCameraConfig writes under the same "Camera1" key, so its output can be read back by
 * ConnectCameraFromFile.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using LotusAPI;
using LotusAPI.HW;
using LotusAPI.Utils;

namespace BrabeNia.Hardware
{
    public class CameraUtils
    {
        public static void ConnectCameraFromFile(string filename)
        {
            try
            {
                // Only the empty string is rejected here; this exception, like any later failure,
                // is caught below and only logged, so callers never see an error.
                if (filename == "")
                    throw new Exception("Invalid camera info file, input file: " + filename);
                Logger.Debug("Loading camera setting...");
                var f = Json.ReadFromFile(filename);

                // An existing Global.Cam1 is kept; a new device is created only when it is null.
                Global.Cam1 = Global.Cam1 ?? new CameraDevice(default(CameraType));
                Global.Cam1.GetDevices();

                void fn_connect(ref CameraDevice cam, string node)
                {
                    // A camera that is already connected is left as is, and the file's settings
                    // are not applied to it again.
                    if (cam.IsConnected)
                        return;
                    // A throwaway device reads the node only to get the DeviceInfo used to choose
                    // which device to connect, so cam is not changed before the connect.
                    var tmp = new CameraDevice(default(CameraType));
                    tmp.Read(f[node]);
                    var di = tmp.DeviceInfo;
                    
                    Logger.Debug("Conneting " + node + "...");
                    // With a bound of 1 this makes a single attempt; a failed attempt waits one
                    // second before going on.
                    for (int i = 0; i < 1; i++)
                    {
                        if (cam.Connect(di))
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                    }

                    // The node's settings are applied to cam after the connect attempt, whether or
                    // not it succeeded.
                    cam.Read(f[node]);
                    LotusAPI.HW.Utils.OptimizeBandwidth(new[] { cam }, 9000, 20);

                    cam.Invalidate();

                    if (cam.IsConnected)
                        Logger.Debug("Connected to camera " + cam.DeviceInfo.Signature);
                    else
                        Logger.Error("Failed");
                }

                fn_connect(ref Global.Cam1, "Camera1");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        public static void SaveCameraConfig(string filename)
        {
            try
            {
                if (!Global.Cam1.IsConnected)
                {
                    MessageBox.Show("Camera not connected!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var f = new Json();
                
                // Same node name that ConnectCameraFromFile reads.
                Global.Cam1.Write(f["Camera1"]);

                Json.WriteToFile(filename, f);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
