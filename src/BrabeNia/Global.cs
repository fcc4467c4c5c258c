/*
 * Holds the program's shared state as statics: the registry-backed settings shown in a property
 * grid, config file paths under the config directory, localization resources, the camera,
 * controller server, capture thread and PLC, the model list and message-box helpers. Init must run
 * before most other members: it reads the language and reset time from the registry, builds the
 * resource managers and UI culture, loads the controller map and type help data, and points the
 * PLC at its JSON settings file. StartCameraThread then connects the camera and starts capture,
 * and Terminate stops the threads and disconnects the devices. Most settings getters reread the
 * registry on every access, and several directory getters create their folder on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WELDEFEN.UIControls;
using LotusAPI;
using LotusAPI.Controls.Editors;
using LotusAPI.HW;
using LotusAPI.HW.PLC;
using LotusAPI.MV;
using Label = WELDEFEN.UIControls.Label;
using TextBox = System.Windows.Forms.TextBox;

namespace BrabeNia
{
    /// <summary>
    /// Static-only holder; the members are reached as Global.X from the rest of the program, and
    /// several are created at type load, before Init runs.
    /// </summary>
    public sealed class Global
    {
        #region Settings
        /// <summary>
        /// Shared with GeneralSettings.ResetTime, which reads and writes its SetTime directly; Init
        /// loads it from the registry with a default of 07:00.
        /// </summary>
        public static AlarmClock ResetClock = new AlarmClock();
       
        /// <summary>
        /// The properties are grouped and labelled by attributes for a property grid, and
        /// LocalizeType(typeof(GeneralSettings)) in Init applies localized text to them; the
        /// getters and setters route to the registry, the capture thread or the reset clock.
        /// </summary>
        public class GeneralSettings
        {
            #region General settings
            [Category("General settings")]
            [DisplayName("OK/NG 카운트 초기화 시간 ")]
            [Description("Reset time everyday")]
            public string ResetTime
            {
                get => ResetClock.SetTime;
                set
                {
                    try
                    {
                        // The clock is set first, so if it throws on a malformed time, the handler
                        // is not notified and the registry keeps the old value; the catch swallows
                        // the error, so the grid shows no message.
                        ResetClock.SetTime = value;
                        // The event is raised with a null sender and null args, so handlers cannot
                        // tell which instance fired it.
                        ResetTimeChanged?.Invoke(null, null);
                        Registry.SetValue("ResetTime", value);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            [Category("General settings")]
            [DisplayName("VisionPass")]
            [Description("Vision pass feature")]
            public bool VisionPass { get; set; } = false;
            [Category("General settings")]
            [DisplayName("카메라 초당 프레임 수")]
            [Description("The camera sampling FPS")]
            public int CaptureFPS
            {
                // Reports 0 until StartCameraThread has created the capture thread.
                get => Global.CameraCaptureThread == null ? 0 : Global.CameraCaptureThread.CaptureFPS;
                set
                {
                    // A rejected permission prompt discards the new value entirely, including the
                    // registry write, so the grid reverts on its next read.
                    if (Global.AskForPermission())
                    {
                        if (Global.CameraCaptureThread != null)
                            Global.CameraCaptureThread.CaptureFPS = value;
                        // The timing engine is restarted so the new rate is used; the registry
                        // write under the Camera section is what StartCameraThread reads back on
                        // the next start.
                        Global.CameraCaptureThread?.RestartTimingEngine();
                        Registry.SetValue("Camera", "CaptureFPS", value);
                    }
                }
            }
            [Category("General settings")]
            [DisplayName("오버 샘플 수")]
            [Description("Oversample count")]
            public int OverSampleCount
            {
                get => Registry.GetIntValue("OverSampleCount", 0);
                set => Registry.SetValue("OverSampleCount", value);
            }
            [Category("General settings")]
            [DisplayName("결과 저장 위치")]
            [Description("The location where the inspection result will be stored")]
            [Editor(typeof(DirectoryLocationEditor), typeof(UITypeEditor))]
            public string ResultDirectory
            {
                // Unlike ConfigDirectory and SampleDirectory, this getter does not create the
                // folder; only the setter does, so the default D:/RESULTS may not exist until
                // something writes into it.
                get => Registry.GetStringValue("ResultDir", "D:/RESULTS");
                set
                {
                    Registry.SetValue("ResultDir", value);
                    if (Directory.Exists(value) == false)
                        Directory.CreateDirectory(value);
                }
            }
            [Category("General settings")]
            [DisplayName("초기화 파일 위치")]
            [Description("The location where the software configurations will be stored")]
            [Editor(typeof(DirectoryLocationEditor), typeof(UITypeEditor))]
            public string ConfigDirectory
            {
                get
                {
                    // Relative default resolved against the working directory; every Get...Path
                    // helper builds on this value, so each call can create the folder.
                    var ret = Registry.GetStringValue("ConfigDirectory", "./Settings");
                    if (Directory.Exists(ret) == false)
                        Directory.CreateDirectory(ret);
                    return ret;
                }
                set
                {
                    Registry.SetValue("ConfigDirectory", value);
                    if (Directory.Exists(value) == false)
                        Directory.CreateDirectory(value);
                }
            }
            [Category("General settings")]
            [DisplayName("샘플 이미지 저장 위치")]
            [Description("The location where the samples will be stored")]
            [Editor(typeof(DirectoryLocationEditor), typeof(UITypeEditor))]
            public string SampleDirectory
            {
                get
                {
                    var ret = Registry.GetStringValue("SampleDirectory", "./Samples");
                    if (Directory.Exists(ret) == false) Directory.CreateDirectory(ret);
                    return ret;
                }
                set
                {
                    Registry.SetValue("SampleDirectory", value);
                    if (Directory.Exists(value) == false)
                        Directory.CreateDirectory(value);
                }
            }
            [Category("General settings")]
            [DisplayName("최근 결과 출력 개수")]
            [Description("The number of items that will be shown in the recent result list.")]
            public int RecentResultCount
            {
                get => Registry.GetIntValue("RecentResultCount", 5);
                set => Registry.SetValue("RecentResultCount", value);
            }
            [Category("General settings")]
            [DisplayName("샘플 이미지 저장 개수")]
            [Description("")]
            public int SampleHistoryCount
            {
                get => Registry.GetIntValue("SampleHistoryCount", 5);
                set => Registry.SetValue("SampleHistoryCount", value);
            }
            [Category("General settings")]
            [DisplayName("원시 이미지 저장")]
            [Description("")]
            public bool SaveRawInspectionImage
            {
                get => Registry.GetBoolValue("SaveRawInspectionImage", false);
                set => Registry.SetValue("SaveRawInspectionImage", value);
            }
            [Category("General settings")]
            [DisplayName("샘플 이미지 자동 저장 간격")]
            [Description("")]
            public int SampleSaveInterval
            {
                get => Registry.GetIntValue("SampleSaveInterval", 10);
                set => Registry.SetValue("SampleSaveInterval", value);
            }
            [Category("General settings")]
            [DisplayName("저장 이미지 경로 표시")]
            [Description("")]
            public bool ShowImagePath
            {
                get => Registry.GetBoolValue("ShowImagePath", false);
                set => Registry.SetValue("ShowImagePath", value);
            }
            [Category("General settings")]
            [DisplayName("카메라 라이브 사용 여부")]
            [Description("")]
            public bool ShowLiveImage
            {
                get => Registry.GetBoolValue("ShowLiveImage", true);
                set => Registry.SetValue("ShowLiveImage", value);
            }
            [Category("General settings")]
            [DisplayName("Show trigger log")]
            [Description("")]
            public bool ShowTriggerLog
            {
                get => Registry.GetBoolValue("ShowTriggerLog", true);
                set => Registry.SetValue("ShowTriggerLog", value);
            }
            [Category("General settings")]
            [DisplayName("글자 크기")]
            [Description("")]
            public int FontHeight
            {
                get => Registry.GetIntValue("FontHeight", 20);
                set => Registry.SetValue("Fontheight", value);
            }
            [Category("General settings")]
            [DisplayName("Result keep day count")]
            [Description("Keep result for this amount of days, delete ealier results")]
            public int ResultKeepDayCount
            {
                get => Registry.GetIntValue("ResultKeepDayCount", 30);
                set => Registry.SetValue("ResultKeepDayCount", value);
            }
            [Category("General settings")]
            [DisplayName("조명 밝기")]
            [Description("")]
            public int Light_Led
            {
                // Caps the stored value at 255 and passes lower values through unchanged, e.g. a
                // stored 300 reads as 255 and the default gives 50; the registry is read twice.
                get => Registry.GetIntValue("Light_Led", 50) >= 255 ? 255 : Registry.GetIntValue("Light_Led", 50);
                set => Registry.SetValue("Light_Led", value);
            }
        
            #endregion
            #region Config files
            [Category("Config files")]
            [ReadOnly(true)]
            [DisplayName("Database file")]
            [Description("Database file")]
            public string DatabaseFile => Global.GetDatabasePath();
            [Category("Config files")]
            [ReadOnly(true)]
            [DisplayName("Camera setting file")]
            [Description("Camera setting file")]
            public string CameraSettingFile => 
                Global.GetCameraSettingPath();
            [Category("Config files")]
            [ReadOnly(true)]
            [DisplayName("Controller setting file")]
            [Description("Controller setting file")]
            public string ControllerSettingFile => 
                Global.GetControllerSettingPath();
            [Category("Config files")]
            [ReadOnly(true)]
            [DisplayName("Model setting file")]
            [Description("Model setting file")]
            public string ModelSettingFile => Global.GetModelSettingPath();
            [Category("Config files")]
            [ReadOnly(true)]
            [DisplayName("Plc setting file")]
            [Description("Plc setting file")]
            public string PlcSettingFile => Global.GetPlcSettingPath();
            #endregion
            /// <summary>
            /// Raised by the ResetTime setter; subscribers attach to the Settings instance.
            /// </summary>
            public event EventHandler ResetTimeChanged = null;
        }
        /// <summary>
        /// The single instance bound to the settings UI; static helpers read paths and counts from
        /// it.
        /// </summary>
        public static GeneralSettings Settings = new GeneralSettings();
        #endregion

        #region File paths
        /// <summary>
        /// Serializes the whole Models list to the model settings JSON only after the user grants
        /// permission; any exception becomes an error box.
        /// </summary>
        public static void SaveModelSettings()
        {
            try
            {
                if (AskForPermission())
                {
                    Json j = new Json();
                    // Collects car numbers that appear more than once, e.g. two models with number
                    // 7 yield one entry 7; each gets its own error box, and the write below still
                    // runs afterwards.
                    var grp = (from x in Models
                               group x by x.CarNumber into g
                               where g.Count() > 1
                               select g.Key).ToList();
                    foreach (var i in grp)
                    {
                        ShowErrMsg(string.Format("이미 존재하는 차종번호 입니다. ({0})", i));
                    }
                    j.FromArray(Models.ToArray());
                    Json.WriteToFile(GetModelSettingPath(), j);
                    ShowInfoMsg("모델 설정이 성공적으로 저장되었습니다.");
                }
            }
            catch (Exception ex)
            {
                ShowErrMsg(ex.Message);
            }
        }
        /// <summary>
        /// Every config file lives directly in Settings.ConfigDirectory, so changing that setting
        /// redirects all of these paths on the next call.
        /// </summary>
        public static string GetCameraSettingPath() => $"{Settings.ConfigDirectory}/camera_setting.json";
        public static string GetControllerSettingPath() => $"{Settings.ConfigDirectory}/controller_settings.json";
        public static string GetPlcSettingPath() => $"{Settings.ConfigDirectory}/plc_setting.json";
        public static string GetModelSettingPath() => $"{Settings.ConfigDirectory}/model_setting.json";
        public static string GetModelDataPath() => $"{Settings.ConfigDirectory}/Models";
        public static string GetDatabasePath() => $"{Settings.ConfigDirectory}/database.db";
        public static string GetHelpPath()
        {
            // Help data is kept per language under ./Resources, e.g. ./Resources/ko-KR, and the
            // folder is created if missing so Init can save into it.
            var tmp = $"./Resources/{Language}";
            if (Directory.Exists(tmp) == false) Directory.CreateDirectory(tmp);
            return tmp;
        }
        /// <summary>
        /// Replaces the in-memory model list with the contents of the model settings file.
        /// </summary>
        public static void LoadModelConfig()
        {
            try
            {
                Logger.Info("Loading model configuration...");
                // Clearing happens before the read, so a missing or unreadable file leaves Models
                // empty and only logs the error.
                Models.Clear();
                Models.AddRange(Json.ReadFromFile(GetModelSettingPath()).ToArray<ModelConfig>());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Deletes the subfolders of dir whose names parse as yyyyMMdd dates earlier than
        /// delete_date; a missing dir is skipped silently.
        /// </summary>
        static void DeleteResultDir(string dir, DateTime delete_date)
        {
            try
            {
                if (!Directory.Exists(dir)) return;
                var di = new DirectoryInfo(dir);
                var dirs = di.GetDirectories();
                foreach (var d in dirs)
                {
                    try
                    {
                        // A folder whose name is not an exact yyyyMMdd date throws here and is
                        // logged and left alone, and the loop moves on to the next folder.
                        var date = DateTime.ParseExact(d.Name, "yyyyMMdd", CultureInfo.InvariantCulture);
                        // Strictly earlier, so a folder dated exactly delete_date is kept.
                        if (date < delete_date)
                        {
                            Logger.Debug($"Deleting directory '{d.FullName}'...");
                            Directory.Delete(d.FullName, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        public static void CleanUpResultDir()
        {
            try
            {
                Logger.Info("Cleaning old result directories...");
                var now = DateTime.Now;
                // Time of day is dropped so the cut-off falls on midnight and matches the
                // date-only folder names.
                var today = new DateTime(now.Year, now.Month, now.Day);
                Logger.Debug("Today: " + today.ToString());
                // With a keep count of 30, folders dated 31 or more days before today are deleted,
                // and the folder from 30 days ago survives.
                var delete_date = today.AddDays(-Settings.ResultKeepDayCount);
                Logger.Debug("Keep day count: " + Settings.ResultKeepDayCount.ToString());
                Logger.Debug("=> Will delete result before: " + delete_date.ToString());
                var dir = Settings.ResultDirectory;
                // These four trees match the folders that InspectionResult.SaveResult writes under
                // the result directory, each with date-named subfolders.
                DeleteResultDir(dir + "/OK", delete_date);
                DeleteResultDir(dir + "/NG", delete_date);
                DeleteResultDir(dir + "/TOTAL_OK", delete_date);
                DeleteResultDir(dir + "/TOTAL_NG", delete_date);
                Logger.Info("DONE");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        #endregion

        #region Localization
        /// <summary>
        /// Default used until Init replaces it with the registry value.
        /// </summary>
        static string Language = "ko-KR";
        public static ResourceManager LocalizedResource;
        public static ResourceManager Resources;
        static System.Globalization.CultureInfo Culture;
        /// <summary>
        /// Only stores the choice; the resource culture and help path are rebuilt from it on the
        /// next Init, not now.
        /// </summary>
        public static void SetLanguage(string lang)
        {
            Language = lang;
            Registry.SetValue("Language", Language);
        }
        public static string GetLanguage() => Language;
        public static void LocalizeType(Type objT)
        {
            TypeUtils.SetPropertyInfo(objT);
        }
        #endregion

        #region Init/Term
        public static Label EmptyLabel = new Label("Empty");
        
        /// <summary>
        /// Must run before GetString, GetColor or any localized UI, since the resource managers and
        /// Culture start out null.
        /// </summary>
        public static void Init()
        {
            Logger.Info("Initializing system resources...");
            Language = Registry.GetStringValue("Language", "ko-KR");
            // Both managers use the product name as the resource namespace, so the embedded
            // resource names must match Application.ProductName.
            LocalizedResource = new ResourceManager($"{System.Windows.Forms.Application.ProductName}.Lang",
                                                Assembly.GetExecutingAssembly());
            Resources = new ResourceManager($"{System.Windows.Forms.Application.ProductName}.Properties.Resources",
                                                Assembly.GetExecutingAssembly());
            // An unknown culture name in the registry makes the CultureInfo constructor throw, and
            // Init has no catch, so the exception reaches the caller.
            Culture = new CultureInfo(Language);
            Thread.CurrentThread.CurrentUICulture = Culture;
            EmptyLabel.Dock = DockStyle.Fill;

            ControllerServer.LoadMap();
            ResetClock.SetTime = Registry.GetStringValue("ResetTime", "07:00");
            Logger.Info("Reset time = " + ResetClock.SetTime);
            // Help data must be loaded before the LocalizeType calls below so they have text to
            // apply.
            TypeUtils.LoadTypeInfo(GetHelpPath());
            LocalizeType(typeof(GeneralSettings));
            LocalizeType(typeof(CameraDevice));
            LocalizeType(typeof(ModelConfig));
            LocalizeType(typeof(Hardware.ControllerServer));
            LocalizeType(typeof(SealerDetector));
            LocalizeType(typeof(DetectorConfig));
            LocalizeType(typeof(DetectorConfig.DetectionRegion));
            LocalizeType(typeof(Hardware.CommandInfo));
            // When this registry flag is set, the current type info is written back to the help
            // folder, producing editable localization files.
            if (Registry.GetBoolValue("InitTypeLocalizationData", false))
            {
                TypeUtils.SaveTypeInfo(GetHelpPath());
            }
            
            Logger.Debug("Initializing PLC...");
            // The serializer is assigned before Invalidate so the PLC settings are read from the
            // config directory.
            Plc.Setting.Serializer = new LotusAPI.Settings.JsonSerializer(GetPlcSettingPath());
            Plc.Invalidate();
        }

        /// <summary>
        /// Connects the camera from its JSON settings only on the first call; later calls reuse the
        /// existing thread and just reapply the polling, bandwidth and frame-rate settings before
        /// starting it.
        /// </summary>
        public static void StartCameraThread()
        {
            try
            {
                if (CameraCaptureThread == null)
                {
                    Hardware.CameraUtils.ConnectCameraFromFile(GetCameraSettingPath());
                    CameraCaptureThread = new CameraCaptureThread();
                }
                CameraCaptureThread.SetPollingSleepTime(0);
                // Packet size 9000 and a 20 percent bandwidth reserve are defaults used when the
                // registry has no value.
                Utils.OptimizeBandwidth(new CameraDevice[] { Cam1 },
                    Registry.GetIntValue("PacketSize", 9000),
                    Registry.GetIntValue("BandwidthReservePercent", 20));
                // Read from the same Camera section that the CaptureFPS setter writes, with 5
                // frames per second as default; the timing engine is restarted so the rate takes
                // effect.
                CameraCaptureThread.CaptureFPS = Registry.GetIntValue("Camera", "CaptureFPS", 5);
                CameraCaptureThread.RestartTimingEngine();
                CameraCaptureThread.SetCameras(new[] { Cam1 });
                CameraCaptureThread.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Capture is stopped before the camera is disconnected so the thread is not grabbing from
        /// a closed device.
        /// </summary>
        public static void Terminate()
        {
            CameraCaptureThread?.Stop();
            ControllerServer?.Stop();
            Cam1?.Disconnect();
            Plc.Disconnect();
        }
        /// <summary>
        /// Reads an R,G,B triple from the Properties resources, e.g. "0,54,66" gives
        /// Color.FromArgb(0, 54, 66).
        /// </summary>
        public static System.Drawing.Color GetColor(string key)
        {
            try
            {
                var str = Resources.GetString(key);
                var rgb = str.Split(',');
                return System.Drawing.Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            // Reached when the key is missing, so GetString returns null and Split throws, or when
            // a part is not an integer; red makes the fallback visible.
            return System.Drawing.Color.Red;
        }
        /// <summary>
        /// Uses the culture set by Init; calling before Init fails because LocalizedResource is
        /// still null.
        /// </summary>
        public static string GetString(string key) { return LocalizedResource.GetString(key, Culture); }
        #endregion

        #region Devices and Threads
        /// <summary>
        /// Stays null until assigned elsewhere; StartCameraThread and Terminate pass it on as is.
        /// </summary>
        public static CameraDevice Cam1 = null;
        public static Hardware.ControllerServer ControllerServer = new Hardware.ControllerServer();

        public static CameraCaptureThread CameraCaptureThread = null;
        public static PlcMelsec Plc = new PlcMelsec("Melsec");
        #endregion

        /// <summary>
        /// One form instance is reused for every ShowResult call, so a new result replaces the
        /// previous one in the same window.
        /// </summary>
        static UI.FormImageView FormResultView = new UI.FormImageView();
        /// <summary>
        /// Shows the first row only; the ScreenShot and RessultDir columns are those written by
        /// InspectionResult.SaveResult, and an empty table throws here.
        /// </summary>
        public static void ShowResult(DataTable dt)
        {
            FormResultView.ShowResult(dt.Rows[0]["ScreenShot"].ToString(),
                dt.Rows[0]["RessultDir"].ToString());
            FormResultView.Show();
        }

        #region ModelConfig
        /// <summary>
        /// Filled by LoadModelConfig and written by SaveModelSettings; CarNumber is expected to be
        /// unique across entries.
        /// </summary>
        public static List<ModelConfig> Models = new List<ModelConfig>();
        #endregion

        #region Message boxes
        public static void ShowErrMsg(string err)
        {
            MessageBox.Show(err, "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        public static void ShowInfoMsg(string msg)
        {
            MessageBox.Show(msg, "정보", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        public static bool AskForConfirmation(string msg)
        {
            // Returns true only for Yes; closing the box counts as No.
            return MessageBox.Show(msg, "질문", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
        }
        /// <summary>
        /// Gate used before saving models or changing the capture rate.
        /// </summary>
        public static bool AskForPermission()
        {
            return DialogUtils.AskForPermission();
        }
        #endregion
    }
}
