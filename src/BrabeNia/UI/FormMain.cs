/*
 * Runs the main window of the inspection program and the per-cycle inspection state machine. The
 * constructor starts logging, pages, database, cameras, lights and PLC, and a background task
 * starts the controller server and PLC polling. Commands from the controller server, and SEGMENT
 * memory-block changes from the PLC turned into SS/SE commands, go through
 * ControllerServer_OnCommandReceived on non-UI threads: CAR_TYPE selects a model and calls
 * PrepareVision, VISION_START arms for the first SECTION_START, and VISION_END finishes. Camera
 * frames are posted to the UI thread and are either recorded as samples or matched to model
 * timings and inspected. InspectionFinish sets lamp and PLC outputs, saves the result and
 * refreshes the counters.
 */
using WELDEFEN.UIControls;
using AVisionPro;
using BrabeNia.Hardware;
using LotusAPI;
using LotusAPI.Controls.Graph;
using LotusAPI.HW;
using LotusAPI.MV;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Image = LotusAPI.MV.Image;

namespace BrabeNia.UI
{
    public partial class FormMain : Form
    {
        //-------------------
        #region Native Usage
        //-------------------
        public const int _WM_LIGHT0 = 1244;
        public const int _WM_LIGHT1 = 1245;

        public const int _WM_LIGHT2 = 1246;

        /// <summary>
        /// A non-client left-button-down with the caption hit-test code makes Windows begin a
        /// window move. lblTitle_MouseMove uses this so the borderless form can be dragged by its
        /// title.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;

        /// <summary>
        /// ReleaseCapture frees the mouse capture held by the clicked label so that SendMessage can
        /// hand the drag to the system.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        //--------------------------
        #endregion Native Usage
        //--------------------------

        #region LightController

        private void LightOnOff(int nType, int nPoint, bool bOn, bool bDelay)
        {
            // The channel layout is chosen by m_ALightManager.UIChannel. Only 1 and 4 are handled,
            // and any other value leaves the lights unchanged.
            if (m_ALightManager.UIChannel == 1)
                LightOnOff_Channel1(nType, nPoint, bOn, bDelay);
            else if (m_ALightManager.UIChannel == 4)
                LightOnOff_Channel4(nType, nPoint, bOn, bDelay);
        }

        /// <summary>
        /// Reads the AIniLight4 entry for (nType, nPoint) and switches every configured slot on or
        /// off through m_ALightManager.
        /// </summary>
        private void LightOnOff_Channel4(int nType, int nPoint, bool bOn, bool bDelay)
        {
            AVisionPro.AIniLight4 pLight = new AVisionPro.AIniLight4(nType, nPoint);

            int nIndex, nChannel, nString = 0;

            pLight.Read();

            for (int j = 0; j < AIniLight4._LIGHT_COUNT; j++)
            {
                nIndex = System.Convert.ToInt32(pLight.m_pstrIndex[j]);
                nChannel = System.Convert.ToInt32(pLight.m_pstrChannel[j]);

                // A negative index marks a slot that is not switched.
                if (nIndex >= 0)
                {
                    if (bOn == true)
                        m_ALightManager.LightOn(nIndex, nChannel);
                    else
                        m_ALightManager.LightOff(nIndex, nChannel);
                }

                // The sum includes negative indexes, so it can be zero or less even when some slot
                // was switched.
                nString = nString + nIndex;
            }

            // The wait happens only when the summed indexes are positive. For example, indexes 1,
            // 2, -1, -1 sum to 1, so the wait runs.
            if (bDelay == true && nString > 0)
                Weldefen.AUtil.Delay(Weldefen.ASDef._DELAY_LIGHT_CONTROL);
        }

        /// <summary>
        /// Single-light version: a negative index returns at once, with no switch and no wait.
        /// </summary>
        private void LightOnOff_Channel1(int nType, int nPoint, bool bOn, bool bDelay)
        {
            AVisionPro.AIniLight pLight = new AVisionPro.AIniLight(nType, nPoint);

            int nIndex, nChannel;

            pLight.Read();
            nIndex = System.Convert.ToInt32(pLight.m_strIndex);
            nChannel = System.Convert.ToInt32(pLight.m_strChannel);

            if (nIndex < 0)
                return;

            if (bOn == true)
                m_ALightManager.LightOn(nIndex, nChannel);
            else
                m_ALightManager.LightOff(nIndex, nChannel);


            if (bDelay == true)
                Weldefen.AUtil.Delay(Weldefen.ASDef._DELAY_LIGHT_CONTROL);
        }

        /// <summary>
        /// Sets the LED level of step nStep for (nType, nPoint). A channel count other than 1 or 4
        /// returns true without touching any light.
        /// </summary>
        private bool SetLightControl(int nType, int nPoint, int nStep, bool bDelay)
        {
            if (m_ALightManager.UIChannel == 1)
                return SetLightControl_Channel1(nType, nPoint, nStep, bDelay);
            else if (m_ALightManager.UIChannel == 4)
                return SetLightControl_Channel4(nType, nPoint, nStep, bDelay);

            return true;
        }

        /// <summary>
        /// For every slot with a non-negative index, sends the level from column nStep of
        /// m_ppstrLed to that index and channel.
        /// </summary>
        private bool SetLightControl_Channel4(int nType, int nPoint, int nStep, bool bDelay)
        {
            AVisionPro.AIniLight4 pLight = new AVisionPro.AIniLight4(nType, nPoint);

            int nIndex, nChannel, nString, nCount = 0;

            pLight.Read();

            for (int j = 0; j < AIniLight4._LIGHT_COUNT; j++)
            {
                nIndex = System.Convert.ToInt32(pLight.m_pstrIndex[j]);

                if (nIndex >= 0)
                {
                    nChannel = System.Convert.ToInt32(pLight.m_pstrChannel[j]);
                    // nStep must lie within the second dimension of m_ppstrLed, or this indexer
                    // throws and the exception leaves the method.
                    nString  = System.Convert.ToInt32(pLight.m_ppstrLed[j, nStep]);

                    m_ALightManager.SetValue(nIndex, nChannel, nString);
                }

                nCount = nCount + nIndex;
            }

            if (bDelay == true && nCount > 0)
                Weldefen.AUtil.Delay(Weldefen.ASDef._DELAY_LIGHT_CONTROL);

            // The result is true only when the indexes, negatives included, sum above zero.
            // Example: 0, -1, -1, -1 sums to -3 and gives false.
            if (nCount > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Single-light version: sends the value for step nStep with no index check and always
        /// returns true. Thread.Sleep blocks whichever thread called it.
        /// </summary>
        private bool SetLightControl_Channel1(int nType, int nPoint, int nStep, bool bDelay)
        {

            AVisionPro.AIniLight pLight = new AVisionPro.AIniLight(nType, nPoint);


            int nIndex, nChannel, nString;

            pLight.Read();
            nIndex   = System.Convert.ToInt32(pLight.m_strIndex);
            nChannel = System.Convert.ToInt32(pLight.m_strChannel);
            nString  = System.Convert.ToInt32(pLight.m_pstrLed[nStep]);

            m_ALightManager.SetValue(nIndex, nChannel, nString);
            if (bDelay == true)
                System.Threading.Thread.Sleep(Weldefen.ASDef._DELAY_LIGHT_CONTROL);

            return true;
        }

        private void SetExposure(int nType, int nPoint, int nStep)
        {
            if (m_ALightManager.UIChannel == 1)
                SetExposure_Channel1(nType, nPoint, nStep);
            else if (m_ALightManager.UIChannel == 4)
                SetExposure_Channel4(nType, nPoint, nStep);
        }

        private void SetExposure_Channel1(int nType, int nPoint, int nStep)
        {
            AVisionPro.AIniLight pLight = new AVisionPro.AIniLight(nType, nPoint);
            pLight.Read();
        }

        private void SetExposure_Channel4(int nType, int nPoint, int nStep)
        {
            AVisionPro.AIniLight4 pLight = new AVisionPro.AIniLight4(nType, nPoint);

            pLight.Read();
        }
        #endregion LightController

        #region Essential Components
        // Pages instances
        HomeUI m_uiHome = new HomeUI();
        /// <summary>
        /// The page controls are created once and reused. The constructor stores each one in a side
        /// button's Tag, and sideButton_Click shows it from there.
        /// </summary>
        LogUI m_uiLog = new LogUI();
        DashboardUI m_uiDashboard = new DashboardUI();
        DatabaseUI m_uiDatabase = new DatabaseUI();
        /// <summary>
        /// Opened modally by btSetting_Click. Its FormClosed handler in the constructor
        /// reinitialises the cameras.
        /// </summary>
        FormSettings m_formSettings = new FormSettings();

        /// <summary>
        /// UIChannel picks between the 1-channel and 4-channel light paths. The constructor calls
        /// Init on it.
        /// </summary>
        ElsaTra.ALightManager m_ALightManager = new ElsaTra.ALightManager();

        // quick access getters/setters
        bool m_sealerOn = false;
        /// <summary>
        /// Reloaded from settings in PrepareVision. In auto mode, when no inspection is running, it
        /// decides whether frames are shown.
        /// </summary>
        bool m_showLive = true;

        /// <summary>
        /// The mode is stored in the blinking state of btAutoManual: blinking means auto, not
        /// blinking means manual.
        /// </summary>
        bool IsManualMode => !btAutoManual.EnableBlinking;

        object syncobj = new object();

        /// <summary>
        /// Copied from settings in each PrepareVision. When true, each inspected frame's camera-1
        /// image is also kept in RawImages.
        /// </summary>
        bool m_saveRawInspectionImage = false;
        /// <summary>
        /// After SECTION_END in sampling mode, this many further frames are stored before capture
        /// pauses. A value of 0 pauses at once.
        /// </summary>
        int m_oversampleCount = 0; // 실러 전후 라인 샘플링 개수
        /// <summary>
        /// Counts frames taken since oversampling began. It is compared with m_oversampleCount in
        /// the image handler.
        /// </summary>
        int m_oversample = 0;
        /// <summary>
        /// Set on the UI thread by SECTION_END, and cleared when the count is reached or a new
        /// section begins.
        /// </summary>
        bool m_isOversampling = false;

        /// <summary>
        /// The first frame of a section whose time exceeds this many ms has its time forced to 0.
        /// SetCurrentModel sets it to DeltaT * 1.5, for example 60 for a DeltaT of 40.
        /// </summary>
        double m_maxSectionStartTimeError = 100;
        /// <summary>
        /// VISION_START resets this to -1, and the first frame of each section increments it, so
        /// the first section is 0. It selects which start marker in the model timing is used.
        /// </summary>
        int m_sectionId = -1;

        /// <summary>
        /// Null when no model matched. IsSampling then reports true and frames are only recorded.
        /// </summary>
        ModelConfig m_crrModel = null;

        /// <summary>
        /// True between InspectionStart and InspectionFinish. It gates inspection in the image
        /// handler and blocks mode changes.
        /// </summary>
        bool m_visionInspecting = false;
        readonly object m_finishLock = new object();
        /// <summary>
        /// False means the next frame opens a new section. It is cleared on section signals and set
        /// by the first frame of each section.
        /// </summary>
        bool m_inspectionStarted = false;
        /// <summary>
        /// Set by VISION_START so that only the next SECTION_START resumes capture and starts the
        /// inspection.
        /// </summary>
        bool m_waitForFirstSS = false;
        /// <summary>
        /// Tolerance in ms for matching a frame time to a model timing entry. It is read from the
        /// registry, with 10 as the default.
        /// </summary>
        int m_maxTimingError = 10;

        int fontHeight = Global.Settings.FontHeight;
        /// <summary>
        /// Pixel height of overlay text. PrepareVision replaces it from settings.
        /// </summary>
        int m_fontHeight = 20;

        /// <summary>
        /// Created per cycle by PrepareVision. Frames, segment results and images are appended to
        /// it until InspectionFinish saves it.
        /// </summary>
        InspectionResult m_crrResult = null;

        /// <summary>
        /// Date, as yyyyMMdd, of the open log file. It starts empty, so the first tick always opens
        /// a file.
        /// </summary>
        string currentDateString = "";
        FileLogger file_logger = null;
        #endregion Essential Components

        /// <summary>
        /// The order matters: Global must be initialised before the log tick reads the result
        /// directory, button Tags must be set before the first sideButton_Click, and the PLC
        /// handlers must be attached before Connect.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // Initialize nice library
            Library.Initialize();

            // Initialize global libraries
            Global.Init();

            // Start log file rotating
            timer_logDateChanger.Start();
            // Called directly because the timer first fires after 3600000 ms, one hour. Without
            // this call no file log would exist until then.
            timer_logDateChanger_Tick(null, null);
            Global.CleanUpResultDir();

            // Initialize pages and their behaviors
            btHome.Tag = this.m_uiHome;
            btLog.Tag = this.m_uiLog;
            btDatabase.Tag = this.m_uiDatabase;
            btDashboard.Tag = this.m_uiDashboard;
            // sideButton_Click reads the page from Tag, so the Tags above must already be set.
            sideButton_Click(sender: btHome, null);

            // Load version info
            var ver_ = Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = string.Format("Version\n{0}", ver_);

            // Read registry for some settings
            m_maxTimingError = Registry.GetIntValue("MaxTimingError", 10);

            // Initialize controller
            InitController();

            // Initialize cameras
            InitCameras();

            // Initialize database
            DbUtils.InitDatabase();
            // Reads the counters and history, so it must follow InitDatabase.
            UpdateDataStuffs();

            // Load models
            Global.LoadModelConfig();
            // When settings close, the home page returns and the cameras restart so that new
            // camera settings take effect.
            m_formSettings.FormClosed += (o,e) => {
                sideButton_Click(btHome, null);
                InitCameras();
            };

            // init light
            m_ALightManager.Init();

            // Auto San
            btAutoManual.EnableBlinking = false;
            // The blinking flag is forced off and then toggled, so the program always starts in
            // auto mode with settings hidden and the home page shown.
            this.autoManual_DoubleClick(null, null);

            // Reset onHour
            Global.ResetClock.OnAlarm += () =>
            {
                // At the reset time the counters are re-read and the on-screen log is emptied.
                UpdateDataStuffs();
                m_uiLog.LogView.Clear();
            };

            Global.Settings.ResetTimeChanged += (o_,e_)=> {
                UpdateDataStuffs();
            };

            // Both handlers are attached before Connect so that no change raised during connection
            // is missed.
            Global.Plc.MemoryBlockChangedEvent += Plc_MemoryBlockChangedEvent;
            Global.Plc.BitChangedEvent += Plc_BitChangedEvent;

            Global.Plc.Connect();

            // Load latest result
            var lastmdl_tmr = new Timer();
            // One-shot WinForms timer: its tick runs on the UI thread 5 s after startup, loads the
            // last model and stops itself.
            lastmdl_tmr.Interval = 5000;
            lastmdl_tmr.Tick += (o, e) => {
                DisplayLastModel();
                lastmdl_tmr.Stop();
            };
            lastmdl_tmr.Start();

            // After a 2 s wait, off the UI thread, starts the controller server, and starts PLC
            // polling only if Connect succeeded. No retry is made here.
            Task.Run(async () => {
                await Task.Delay(2000);
                Global.ControllerServer.Start();
                
                if (Global.Plc.IsConnected)
                    Global.Plc.Start();
            });
        }

        /// <summary>
        /// Every PLC bit change is logged as a warning. The catch keeps a logging failure from
        /// escaping into the PLC event source.
        /// </summary>
        private void Plc_BitChangedEvent(PinInfo pin, bool old_value, bool new_value)
        {
            try
            {
                Logger.Warn(pin.ToString() + $": {old_value}->{new_value}");                
            }
            catch(Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        /// <summary>
        /// Turns PLC memory-block changes into the same DI commands the controller server sends, so
        /// they take the same path.
        /// </summary>
        private void Plc_MemoryBlockChangedEvent(IPLC.MemoryBlock block)
        {
            try
            {
                switch (block.Name)
                {
                    case "SEGMENT": 
                        var val = block.GetUInt16(0);
                        // Only bit 0 of the first word is tested: 0x0003 gives SECTION_START, and
                        // 0x0002 gives SECTION_END. Any change with bit 0 clear produces
                        // SECTION_END.
                        if((val & 0x01) != 0)
                        {
                            ControllerServer_OnCommandReceived(new CommandInfo
                            {
                                Name = "SECTION_START",
                                Command = "SS",
                                Function = CommandInfo.FunctionType.DI,
                                Text = "SECTION_START",
                            },
                            "SS");
                        }
                        else
                        {
                            ControllerServer_OnCommandReceived(new CommandInfo
                            {
                                Name = "SECTION_END",
                                Command = "SE",
                                Function = CommandInfo.FunctionType.DI,
                                Text = "SECTION_END",
                            },
                            "SE");
                        }
                        break;

                    case "SEQNO": //uint16
                        var vsn_ = block.GetUInt16(0);
                        break;

                    case "BODYNO": //ascii
                        var vbn_ = Encoding.ASCII.GetString(block.Data);
                        break;

                    default:break;
                }
            }
            catch(Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        /// <summary>
        /// Called once from the constructor, so there is a single subscription.
        /// </summary>
        private void InitController()
        {
            Global.ControllerServer.OnCommandReceived += ControllerServer_OnCommandReceived;
        }

        /// <summary>
        /// Can run again after the settings form closes. The handler is removed from the current
        /// thread object before the restart and added afterwards, so frames are never delivered
        /// twice to one thread.
        /// </summary>
        private void InitCameras()
        {
            try
            {
                if(Global.CameraCaptureThread != null)
                {
                    Global.CameraCaptureThread.ImageReceived -= CameraCaptureThread_ImageReceived;
                }

                Global.StartCameraThread();
                lblCam1.EnableBlinking = false;
                // The camera label shows whether Cam1 exists and is connected after the restart.
                lblCam1.Checked = Global.Cam1 != null && Global.Cam1.IsConnected;
                Global.CameraCaptureThread.ImageReceived += CameraCaptureThread_ImageReceived;

            }
            catch(Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Runs on the controller-server or PLC thread, not on the UI thread. Only DI commands go
        /// further; in manual mode they are just logged and shown in the signal map.
        /// </summary>
        private void ControllerServer_OnCommandReceived(CommandInfo cmd, string msg)
        {
            try
            {
                if (cmd == null || cmd.Function != CommandInfo.FunctionType.DI)
                {
                    return;
                }

                if (!IsManualMode)
                {
                    try
                    {
                        switch(cmd.Name.ToUpper())
                        {
                            case "CAR_TYPE":
                                // The first five characters of msg are skipped and the rest is
                                // parsed as the car number, so "ABCDE7" gives 7. A shorter or
                                // non-numeric msg throws, the inner catch logs it, and no cycle is
                                // prepared.
                                var car_type = int.Parse(msg.Substring(5));

                                SetCurrentModel(car_type);
                                
                                Logger.Debug("Starting new cycle...");
                                // Pauses capture and creates m_crrResult. CAR_TYPE must precede
                                // the section signals, since the frame handler writes into that
                                // result.
                                PrepareVision();
                           
                                Logger.Debug("DONE");
                                break;

                            case "SECTION_START": // Section start signal
                                // The flag is cleared on the UI thread so it is ordered with the
                                // image handler, which also runs through BeginInvoke. It is posted
                                // before the restart, so frame 0 of the new section comes after it.
                                this.BeginInvoke(new Action(() => m_inspectionStarted = false));
                                // Resume camera capture thread
                                Global.CameraCaptureThread.RestartTimingEngine();

                                // Only the first SECTION_START after VISION_START resumes capture
                                // and starts the inspection. Later ones just restart timing and
                                // reopen the section.
                                if (m_waitForFirstSS)
                                {
                                    Global.CameraCaptureThread.Resume();
                                    m_waitForFirstSS = false;
                                    InspectionStart();
                                }
                                break;

                            case "SECTION_END":
                                // Section ends matter only in sampling mode. In inspection mode
                                // the end of the cycle is decided by timings and VISION_END.
                                if (IsSampling)
                                {
                                    if (m_oversampleCount > 0)
                                    {
                                        // Set on the UI thread, where the image handler counts
                                        // and resets them.
                                        this.BeginInvoke(new Action(() => { m_isOversampling = true; m_oversample = 0; }));
                                    }
                                    else
                                    {
                                        // Without oversampling, capture stops right at the signal.
                                        Global.CameraCaptureThread.Pause();
                                        // Cleared on the UI thread, so a frame already posted still
                                        // belongs to the ending section.
                                        this.BeginInvoke(new Action(() => m_inspectionStarted = false));
                                    }
                                }
                                break;

                            case "SEALER_ON":
                                LightLamp(3);
                                break;

                            case "SEALER_OFF":
                                break;

                            case "VISION_START":
                                // Lights of type 0, point 0 are switched on and set to step 0,
                                // each with the control delay, before the inspection is armed.
                                LightOnOff(0, 0, true, true);
                                SetLightControl(0, 0, 0, true); 

                                m_waitForFirstSS = true;
                                // Written on this thread, not posted. The next section-opening
                                // frame makes it 0.
                                m_sectionId = -1;
                                break;

                            case "VISION_END":
                                LightLamp(5);
                                // If the last-section check already finished the cycle,
                                // InspectionFinish returns at once, but the lamp and light-off
                                // calls still run.
                                InspectionFinish();

                                LightOnOff(0, 0, false, true);
                                break;
                            default:break;
                        }
                    }
                    catch(Exception err)
                    {
                        Logger.Error(err.Message);
                    }
                }
                
                // Every DI command is logged and shown in the signal map, in both modes.
                Logger.Debug($"Received: '{msg}' => {cmd.Name}");
                m_uiHome.UpdateSignalMapView(cmd);
            }
            catch(Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        /// <summary>
        /// Converts the image to BGR in place and stamps section, frame and time in seconds on it:
        /// 1500 ms shows as "t: 1.500s". The caller's image is changed.
        /// </summary>
        private void DisplayLiveImage(Image img, int frame_id, double time_ms)
        {
            img.ToBGR(img);
            img.DrawText($"S:{m_sectionId}, F:{frame_id}, t: {(time_ms / 1000.0).ToString("0.000")}s", m_fontHeight, new Point(5, m_fontHeight), Color.Lime, Color.Black);
            m_uiHome.SetImage(img.ToBitmap());
        }

        /// <summary>
        /// True when there is no model, no detector configs or no inspections. Frames are then
        /// stored as samples instead of being inspected.
        /// </summary>
        bool IsSampling
        {
            get
            {
                if (m_crrModel == null)
                    return true;

                if (m_crrModel.DetectorConfigCount == 0)
                    return true;

                if (m_crrModel.InspectCount == 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Called on the capture thread. All work is posted with BeginInvoke, so frames and the
        /// posted flag changes from the signal handler run on the UI thread in posting order.
        /// </summary>
        private void CameraCaptureThread_ImageReceived(List<Image> imgs, int frame_id, double time_ms)
        {
            this.BeginInvoke(new Action(() => {
                try
                {
                    //--------------------
                    // 현재 섹션 위치 체크
                    //  --> dt_ms를 0으로 교정
                    //--------------------
                    if (m_inspectionStarted == false)
                    {
                        // The first frame after the flag is cleared opens a section: the section
                        // id goes up and the oversampling state is reset.
                        m_inspectionStarted = true;
                        m_sectionId++;

                        Logger.Debug($"SectionID: {m_sectionId}, t0: {time_ms}ms");
                        
                        m_isOversampling = false;
                        m_oversample = 0;
                        
                        // ------- time correction -------
                        if (time_ms > m_maxSectionStartTimeError )
                        {
                            Logger.Warn($"Timing corrected (t= {time_ms}ms -> 0ms)");                            
                            // Only this frame's time is corrected. With DeltaT 40 the limit is 60
                            // ms, so 75 ms becomes 0 and 50 ms is kept.
                            time_ms = 0;
                        }
                    }

                    // Manual mode always shows live frames and records nothing.
                    if (IsManualMode)
                    {
                        DisplayLiveImage(imgs[0], frame_id, time_ms);
                        return;
                    }

                    if (m_visionInspecting == false)
                    {
                        if(m_showLive)
                            DisplayLiveImage(imgs[0], frame_id, time_ms);

                        return;
                    }

                    // ---- Get Current Section Values -----
                    double dt_ms = time_ms;

                    bool last_sect = false;
                    // The cycle ends when all InspectCount images are inspected, or, in the last
                    // section, when a frame comes more than 100 ms after the final timing.
                    // Example: last timing 2000, three sections, section 2, frame at 2150 →
                    // finish. m_crrResult must exist, from PrepareVision.
                    last_sect = (m_crrModel != null && m_crrModel.Timing.Length > 0 && m_crrModel.InspectCount > 0 && 
                                (m_crrResult.InspectedImageCount == m_crrModel.InspectCount || 
                                (m_sectionId == m_crrModel.SectionCount - 1 && dt_ms > m_crrModel.Timing.Last() + 100))
                                );
                    if (last_sect)
                    {
                        InspectionFinish();
                        return;
                    }

                    // An empty frame is only logged here and still goes through the paths below.
                    if (imgs[0].IsEmpty)
                        Logger.Error("Frame dropped!");

                    // ---------------------------
                    // 샘플모드일 때
                    // ---------------------------
                    if (IsSampling)
                    {
                        // In sampling mode every frame is stored with its time, empty ones
                        // included.
                        if (imgs[0].IsEmpty)
                            Logger.Error($"Camera 1 dropped a frame at dt={dt_ms.ToString("0.000")}ms --> bad sample");

                        // Save -------------------
                        m_crrResult.Images1.Add(imgs[0]);
                        m_crrResult.Timing.Add(dt_ms);
                        //-------------------

                        m_uiHome.SetProgressText($"Sampling... ([{m_crrResult.Images1.Count}] {dt_ms.ToString("0.000")}ms)");

                        DisplayLiveImage(imgs[0], frame_id, time_ms);

                        if (m_isOversampling)
                        {
                            m_oversample++;

                            // With a count of 2, the second frame after SECTION_END pauses capture
                            // and clears the flag, so the next frame opens a new section.
                            if (m_oversample == m_oversampleCount)
                            {
                                Global.CameraCaptureThread.Pause();

                                m_isOversampling = false;
                                m_inspectionStarted = false;
                            }
                        }

                        return;
                    }

                    // -------------------------
                    // 마지막 샘플에 도달했을 때
                    // -------------------------
                    DetectorConfig crr_config = null;
                    // Model timings for all sections are stored back to back. Entries within 5 ms
                    // of zero mark section starts. The first m_sectionId markers are skipped, and
                    // the section runs to the next marker or the end.
                    int start_idx = 0;
                    int start_phase = 0;
                    if (m_crrModel != null)
                    {
                        int end_idx = 0;
                       

                        // sensor trigger에 대한 phase 검출
                        // data = 기준 sample에 대해 trigger까지 지나간 frame에 대한 offset time
                        for(int k=0;k<m_crrModel.Timing.Length;k++)
                        {
                            if(Math.Abs(m_crrModel.Timing[k]) < 5)
                            {
                                // Example: timings {0,100,200,0,150} with m_sectionId 1. The
                                // marker at 0 is skipped and k=3 is taken, giving indices 3 and 4.
                                // With too few markers, start and end stay 0 and nothing matches.
                                if (start_phase < m_sectionId)
                                {
                                    start_phase++;
                                    continue;
                                }

                                start_idx = k;
                                end_idx   = k + 1;
                                for(;end_idx<m_crrModel.Timing.Length;end_idx++)
                                {
                                    if (Math.Abs(m_crrModel.Timing[end_idx]) < 5)
                                        break;
                                }
                              
                                break;
                            }
                        }


                        // The first timing within m_maxTimingError wins: dt 145 with a tolerance
                        // of 10 picks index 4 (150). DetectorConfigs is indexed in step with
                        // Timing.
                        for (int i = start_idx; i < end_idx; i++)
                        {
                            if (Math.Abs(dt_ms - m_crrModel.Timing[i]) < m_maxTimingError)
                            {
                                crr_config = m_crrModel.DetectorConfigs[i];
                                crr_config.Detector.Debug = false;

                                break;
                            }
                        }

                    }

                    // A frame that matches no timing is neither stored nor inspected.
                    if (crr_config == null)
                        return;

                    Logger.Debug($"Timing matched [S: {start_phase}, F: {frame_id}, T: {dt_ms.ToString("0.000")}ms]");

                    // Matched frames are stored before the Skip test, so skipped configs still
                    // keep their image and time.
                    m_crrResult.Images1.Add(imgs[0]);
                    m_crrResult.Timing.Add(dt_ms);

                    // Skipped configs add no segment results and do not raise InspectedImageCount.
                    if (crr_config.Skip)
                        return;

                    // -----------------------------
                    // run sealer detector
                    // -----------------------------
                    Image image_ = crr_config.Camera == DetectorConfig.CameraSource.Camera1 ? imgs[0] : imgs[1];

                    if (image_.IsEmpty)
                    {
                        Logger.Error($"Frame dropped at dt={dt_ms}ms");

                        // A dropped frame counts every ROI of the config as NG, keeping one result
                        // per ROI.
                        for (int i = 0; i < crr_config.ROICount; i++)
                            m_crrResult.SegmentResults.Add(false);

                        // A model without a drawing has no ModelImage to paint on.
                        if (m_crrResult.ModelImage != null)
                            foreach (var roiI in crr_config.ROIs)
                                roiI.VizROI.Draw( m_crrResult.ModelImage, Color.Red);

                        m_uiHome.SetVizImage(m_crrResult.ModelImage?.ToBitmap());
                        
                        return;
                    }


                    // Drawing goes on the BGR image, and image_ is passed to the detector together
                    // with it.
                    Image image = image_.ToBGR();

                    var results = crr_config.Apply(image_ , image);

                    // draw lengths
                    var graph_view = m_uiHome.GraphView;
                    // The graph is fed only when exactly three series exist, used as value, lower
                    // limit and upper limit.
                    var graph_need_update = (graph_view.Series.Count == 3);
                    var s0 = (graph_need_update) ? graph_view.Series[0] : null;
                    var s_lower = (graph_need_update) ? graph_view.Series[1] : null;
                    var s_upper = (graph_need_update) ? graph_view.Series[2] : null;

                    int nOKs = 0;
                    string stt = "";
                    int r = 0;
                    foreach (var resultI in results)
                    {
                        float crr_pos = 0; //segment별 position 계산. (Segment는 0,1로 구성된 waveform)
                        double length = 0, accLength = 0; //roi별 길이값
                        var roi = resultI.ROI;

                        int step = crr_config.Detector.Step;

                        for (int i = 0; i < resultI.Segments.Length; ++i)
                        {
                            var segI = resultI.Segments[i];
                            // Pixel length is measured from the previous segment's position.
                            // Positions 30, 80, 120 give 30, 50, 40.
                            float lengthPixel = segI.Position - crr_pos;

                            Color lineCol = Color.Red;

                            // 허용스펙 벗어나면 컬러 적색 
                            if (segI.Length >= resultI.ROI.ThresholdLower && segI.Length <= resultI.ROI.ThresholdUpper)
                            {
                                m_crrResult.AccumOKLength += lengthPixel;
                                accLength += lengthPixel;
                                lineCol = Color.Lime;
                            }

                            m_crrResult.AccumLength += lengthPixel;
                            length += lengthPixel;

                            crr_pos = segI.Position;
                            segI.Draw(image, roi.ROI, lineCol, step);

                            if (graph_need_update)
                            {
                                // The x axis is the accumulated length over the whole cycle, so
                                // successive frames continue the curve.
                                double x = m_crrResult.AccumLength;
                                s0.Add(x, segI.Length);
                                s_upper.Add(x, roi.ThresholdUpper);
                                s_lower.Add(x, roi.ThresholdLower);
                            }
                        }

                        // Continuing the example: OK, NG, OK gives 70*100/(120*LengthRate). With a
                        // rate of 1 that is 58.33. An ROI with no segments gives 0/0, which is
                        // NaN.
                        var vOK = accLength * 100 / (length * roi.LengthRate);

                        // Only the shown percentage is clamped to 0–100. The OK test uses the raw
                        // value.
                        stt += $"ROI_{r}: {Math.Max(0, Math.Min(100, vOK)).ToString("0.00")}%\n";
                        r++;

                        // The comparison is strict, and NaN compares false, so an empty ROI is NG.
                        bool ok = vOK > resultI.ROI.OKThreshold;

                        if (ok)
                            nOKs++;

                        // One entry per ROI, in ROI order, the same count as in the dropped-frame
                        // path.
                        m_crrResult.SegmentResults.Add(ok);

                        if (m_crrResult.ModelImage != null)
                            resultI.ROI.VizROI.Draw(m_crrResult.ModelImage, ok ? Color.Lime : Color.Red);
                        resultI.ROI.ROI.Draw(image, ok ? Color.Lime : Color.Red, 3, true);
                    }

                    image.DrawText(crr_config.Camera.ToString(), m_fontHeight, new Point(1, image.Height), Color.Lime, Color.Black);
                    
                    int offset = m_fontHeight;
                    // The text lines stack one font height apart: model and frame at h, OK at 2h,
                    // NG at 3h, then the per-ROI rates.
                    image.DrawText($"[{m_crrModel.ModelName}] S:{m_sectionId}, F:{frame_id}, t:{(time_ms / 1000.0).ToString("0.000")}s", m_fontHeight, new Point(1, offset), Color.Lime, Color.Black);
                    offset += m_fontHeight;
                    image.DrawText($"OK: {nOKs}", m_fontHeight, new PointF(1, offset), Color.Lime, Color.Black);
                    offset += m_fontHeight;
                    image.DrawText($"NG: {results.Count - nOKs}", m_fontHeight, new PointF(1, offset), Color.Red, Color.Black);
                    offset += m_fontHeight;

                    image.DrawShadowText(stt, m_fontHeight, new PointF(1, offset), Color.Magenta);

                    m_uiHome.SetVizImage(m_crrResult.ModelImage?.ToBitmap());

                    if (graph_need_update)
                    {
                        graph_view.AutoScaleAxes();
                    }

                    m_crrResult.ResultImages.Add(image);

                    if (m_saveRawInspectionImage)
                        m_crrResult.RawImages.Add(imgs[0]);

                    // The count is read by the last-section check at the top of the next frame, so
                    // reaching InspectCount ends the cycle on the following frame or at
                    // VISION_END.
                    m_crrResult.InspectedImageCount++;

                    m_uiHome.SetImage(image.ToBitmap());
                    m_uiHome.SetProgressText("검사중..\n" + m_crrResult.Stat);
                }
                catch (Exception err)
                {
                    Logger.Error(err.Message);
                }
            }));
        }

        /// <summary>
        /// Finds the model by name and selects it by its CarNumber. A name with no match changes
        /// nothing.
        /// </summary>
        private void SetCurrentModel(string model_name)
        {
            try
            {
                var m = Global.Models.Find(x => x.ModelName == model_name);

                if (m != null)
                    SetCurrentModel(m.CarNumber);
            }
            catch (Exception)
            {
                Logger.Error($"Cant find model with name='{model_name}'");
            }
        }
            /// <summary>
            /// When Find returns null, reading ModelName throws and the catch sets the model to
            /// null. The home page is told the result either way.
            /// </summary>
            private void SetCurrentModel(int car_number)
        {
            try
            {
                m_crrModel = Global.Models.Find(x => x.CarNumber == car_number);

                Logger.Debug($"Current model: {m_crrModel.ModelName}");
                Logger.Debug($"Detector count: {m_crrModel.DetectorConfigCount}");

                // Example: a DeltaT of 40 allows a first-frame time of up to 60 ms before it is
                // corrected.
                m_maxSectionStartTimeError = Global.CameraCaptureThread.DeltaT * 1.5;
            }
            catch (Exception)
            {
                Logger.Error("No matched model.");
                m_crrModel = null;
            }

            m_uiHome.SetCurrentModel(m_crrModel);
        }
            /// <summary>
            /// Pauses capture until the first SECTION_START and creates the result from the
            /// sequence number since the reset. Settings are copied here, so changes apply from the
            /// next CAR_TYPE.
            /// </summary>
            private void PrepareVision()
        {
            try
            {
                Global.CameraCaptureThread.Pause();
                Global.CameraCaptureThread.ShowLog = Global.Settings.ShowTriggerLog;

                int n = DbUtils.GetSequenceNumberSinceReset();

                m_crrResult = new InspectionResult(n, m_crrModel);

                m_uiHome.SetProgressColor(Color.FromArgb(186, 135, 0));

                if(IsManualMode)
                    m_uiHome.SetProgressText("수동 모드");
                else
                    m_uiHome.SetProgressText("준비중...");

                m_uiHome.ClearGraph();

                m_showLive = Global.Settings.ShowLiveImage;
                m_fontHeight = Global.Settings.FontHeight;
                m_saveRawInspectionImage = Global.Settings.SaveRawInspectionImage;
                m_oversampleCount = Global.Settings.OverSampleCount;
            }
            catch(Exception err)
            {
                Logger.Error(err.Message + "\n" + err.StackTrace);
            }
        }

        /// <summary>
        /// Called from the signal thread on the first SECTION_START. Clearing the flag makes the
        /// next frame open section 0.
        /// </summary>
        private void InspectionStart()
        {
            m_visionInspecting = true;
            m_inspectionStarted = false;

            if (!IsManualMode)
            {
                m_uiHome.SetProgressText("검사중..\n" + m_crrResult.Stat);
            }
        }

        /// <summary>
        /// This runs only once per cycle. The flag guard stops a second call, from the last-section
        /// check and VISION_END, from saving twice. The flag is tested and cleared under a lock,
        /// because those two calls come from the UI thread and the signal thread.
        /// </summary>
        private void InspectionFinish()
        {
            lock (m_finishLock)
            {
                if (!m_visionInspecting)
                    return;
                m_visionInspecting = false;
            }

            // From here on, only the caller that cleared the flag runs.
            Logger.Debug($"Inspection finished.");
            Global.CameraCaptureThread.Pause();
            Global.CameraCaptureThread.ShowLog = false;

            if(IsManualMode)
            {
                Global.ControllerServer.Send("OK");
            }
            else
            {
                bool ok = m_crrResult.OK;
                // VisionPass forces the displayed outcome, lamp and PLC bit to OK. m_crrResult.OK
                // itself is left as computed.
                if(Global.Settings.VisionPass)
                {
                    ok = true;
                }

                m_uiHome.SetProgressColor(ok ? Color.FromArgb(134, 200, 0) : Color.FromArgb(229, 59, 39));
                m_uiHome.SetProgressText((ok ? "OK" : "NG") + "\n" + m_crrResult.Stat);

                if(ok)
                {
                    LightLamp(1);
                    // DO bit 0 is written for OK and bit 1 for NG. Neither is reset here.
                    Global.Plc.WriteDOBit(0, true);
                }
                else
                {
                    LightLamp(2);
                    Global.Plc.WriteDOBit(1, true);
                }

                // Result Display
                SaveResult();
                // Counters and history are re-read from the database after SaveResult.
                UpdateDataStuffs();
            }
        }

        [DllImport("Ux64_dllc.dll")]
        public static extern bool Usb_Qu_write(Byte Q_index, Byte Q_type, Byte[] pQ_data);

        /// <summary>
        /// Sends a six-byte buffer that starts as all zeros. num 1, 2 and 3 each set one or two
        /// bytes to 1. 0 and every other value leave the buffer all zero, so they send the same
        /// data.
        /// </summary>
        private void LightLamp(int num)
        {
            byte[] write_bytes = new byte[6];
            if (num == 0)
            {
                write_bytes[3] = 0;
            }
            else if (num == 1)
            {
                write_bytes[2] = 1;
            }
            else if(num == 2)
            {
                write_bytes[0] = 1;
                write_bytes[5] = 1;
            }
            else if(num == 3)
            {
                write_bytes[1] = 1;
            }
            else
            {
                write_bytes[5] = 0;
            }
            Usb_Qu_write(0, 0, write_bytes);
        }

        /// <summary>
        /// Called every time the data page is opened, so its model list and records are re-read
        /// each time.
        /// </summary>
        private void UpdateDatabaseView()
        {
            m_uiDatabase.InitModels();
            m_uiDatabase.SetDataSource(DbUtils.GetDayRecords(0, "All", "All"));
        }

        /// <summary>
        /// Runs once, from the startup timer. It selects the model of the newest record and shows
        /// the result.png stored in that record's result directory.
        /// </summary>
        private void DisplayLastModel()
        {
            try
            {
                Logger.Debug("Retrieving last result...");

                var table = DbUtils.GetLastRecords(1, "All", "All");
                if (table != null && table.Rows.Count > 0)
                {
                    // Columns are looked up by name as written. A missing column makes IndexOf
                    // return -1, the row indexer throws, and the catch logs it.
                    var modelName = table.Rows[0][table.Columns.IndexOf("ModelName")].ToString();
                    Logger.Debug("Last model = " + modelName);

                    SetCurrentModel(modelName);

                    string fileName = table.Rows[0][table.Columns.IndexOf("RessultDir")].ToString() + "/result.png";
                    if (File.Exists(fileName))
                    {
                        Logger.Debug($"Last result image = '{fileName}'");

                        m_uiHome.SetVizImage(Image.FromFile(fileName).ToBitmap());
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        /// <summary>
        /// Refreshes the OK/NG counters since the reset and the latest RecentResultCount records of
        /// today on the home page. Failures are only logged.
        /// </summary>
        private void UpdateDataStuffs()
        {
            try
            {
                m_uiHome.OKCount = DbUtils.GetOKCountSinceReset();
                m_uiHome.NGCount = DbUtils.GetNGCountSinceReset();
                m_uiHome.SetHistory(DbUtils.GetTodayLastRecords(Global.Settings.RecentResultCount));
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        private void SaveResult()
        {
            try
            {
                // Switches to the home page first, so the screenshot shows the result view.
                if (!btHome.Checked)
                    sideButton_Click(btHome, null);

                m_crrResult.SaveSampleImages();

                // The whole form is drawn to a bitmap, including controls outside the visible
                // screen area. Mono's DrawToBitmap paints no child controls, so each visible child
                // is drawn at its place after its parent, bottom of the z-order first. The bitmap
                // is handed to the result, which saves it.
                var screenshot = new Bitmap(this.Width, this.Height);
                this.DrawToBitmap(screenshot, new Rectangle(0, 0, this.Width, this.Height));
                void DrawChildren(Control parent)
                {
                    foreach (var c in parent.Controls.Cast<Control>().Reverse().Where(c => c.Visible))
                    {
                        // A child's Location is relative to its parent. It is mapped to the screen
                        // and back into this form's client space; FormBorderStyle is None, so that
                        // space starts at the bitmap origin.
                        c.DrawToBitmap(screenshot, new Rectangle(PointToClient(parent.PointToScreen(c.Location)), c.Size));
                        DrawChildren(c);
                    }
                }
                DrawChildren(this);

                m_crrResult.Time = DateTime.Now;
                m_crrResult.ScreenShot = screenshot;

                m_crrResult.SaveResult();
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Holding the left button while moving over the title starts a system window move.
        /// </summary>
        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Wired to both the logo and the title. It toggles between normal and maximised, and a
        /// minimised window is left alone.
        /// </summary>
        private void logo_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
            else if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;

            this.Refresh();
        }

        private void lblMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Auto mode cannot be left while an inspection runs. Each successful call flips the mode,
        /// hides settings in auto mode and returns to the home page when auto is entered.
        /// </summary>
        private void autoManual_DoubleClick(object sender, EventArgs e)
        {
            if (m_visionInspecting && !IsManualMode)
            {
                Logger.Warn("Could not change mode when inspecting!");
                return;
            }

            bool tg = btAutoManual.EnableBlinking = !btAutoManual.EnableBlinking;
            btSettings.Visible = !tg;

            if (tg)
                sideButton_Click(btHome, null);

            btAutoManual.Text = tg ? Global.GetString("Auto") : Global.GetString("Manual");
        }

        /// <summary>
        /// Shared by the page buttons. sender must be one of the form's Buttons, or bt_ is null and
        /// the next line throws.
        /// </summary>
        private void sideButton_Click(object sender, EventArgs e)
        {
            var btns = new[] {
                btHome, btLog, btDatabase, btSettings, btDashboard
            };

            // All five buttons are unchecked, settings included, so exactly one stays checked.
            foreach (var btnI in btns)
                btnI.Checked = false;

            var bt_ = (sender as WELDEFEN.UIControls.Button);

            bt_.Checked = true;
            bt_.ShowTag = true;

            // Show device UI
            var bt_ui = bt_.Tag as Control;

            if (bt_ui != null)
                bt_ui.Dock = DockStyle.Fill;

            this.panelCenterUI.Controls.Clear();
            // Clear removes the previous page without disposing it, so it can be shown again. A
            // button with no Tag shows Global.EmptyLabel.
            this.panelCenterUI.Controls.Add(bt_ui ?? Global.EmptyLabel);

            if (bt_ == btHome)
            {
                // A control has one parent, so adding LogView here takes it off the log page. The
                // log-page branch moves it back.
                m_uiHome.LogPanel.Controls.Add(m_uiLog.LogView);
            }
            else if (bt_ == btLog)
            {
                m_uiLog.Controls.Add(m_uiLog.LogView);
            }
            else if(bt_ == btDatabase)
            {
                // The data and dashboard pages reload their content on every visit.
                UpdateDatabaseView();
            }
            else if(bt_ == btDashboard)
            {
                m_uiDashboard.ShowTodayDashboard();
            }
        }

        private void btAutoManual_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Settings open only after a permission check, as a modal dialog.
        /// </summary>
        private void btSetting_Click(object sender, EventArgs e)
        {
            if (Global.AskForPermission())
                m_formSettings.ShowDialog();
        }

        private void mainLayout_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Terminate runs only after confirmation, and refusal cancels the close. An exception from
        /// either call is swallowed and the close goes ahead.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Global.AskForConfirmation("프로그램을 종료 하시겠습니까?"))
                {
                    Global.Terminate();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Close raises FormClosing, so the close button also asks for confirmation.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ticks hourly and opens a new log file when the date changes. With a tick at 23:30, the
        /// next day's file begins at the 00:30 tick.
        /// </summary>
        private void timer_logDateChanger_Tick(object sender, EventArgs e)
        {
            var dateNow = DateTime.Now.ToString("yyyyMMdd");

            if(dateNow != currentDateString)
            {
                currentDateString = dateNow;

                var dir = Global.Settings.ResultDirectory + "/Logs";
                Directory.CreateDirectory(dir);

                var path = dir + "/Log_" + currentDateString + ".txt";

                // Logged before the switch, so this line goes to the previous day's file.
                Logger.Debug("Initializing file logger $" + path);

                // The old logger is removed before the new one is added, so each line goes to only
                // one file.
                Logger.Remove(file_logger);
                file_logger = new FileLogger(path);
                Logger.Add(file_logger);
            }
        }
    }
}
