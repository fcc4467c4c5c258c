/*
 * Interactive editor for the detection settings of each sample image. The left view shows the
 * current sample image, where detection regions are drawn by dragging. The right view shows the
 * model image with each region's visualisation segment, and two property grids edit the detector
 * and the region. Picking an image loads that index's DetectorConfig and sample file.
 * ProcessCurrentImage then runs the detector over every stored region plus the one being drawn,
 * and VisualizePaths redraws the model image; the mouse, wheel and key handlers change region
 * state and call one or both. The _config Json carries end points, the last region, detector
 * settings and the last measured width range between regions for the session.
 */
using WELDEFEN.UIControls;
using LotusAPI;
using LotusAPI.Controls.Graph;
using LotusAPI.Math;
using LotusAPI.MV;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Image = LotusAPI.MV.Image;

namespace BrabeNia.UI
{
    public partial class FormDetectorEditor : Form
    {
        /// <summary>
        /// Image position of the previous middle-button event, used to turn each drag move into a
        /// delta for the selected region.
        /// </summary>
        Point2f lastMousePos;
        /// <summary>
        /// Model being edited; its DetectorConfigs array is changed in place, one entry per sample
        /// image.
        /// </summary>
        ModelConfig model = null;
        /// <summary>
        /// Sample image the detector runs on. It is reloaded on every image switch, and the
        /// test-image button can replace it temporarily.
        /// </summary>
        Image crrSampleImg = null;
        /// <summary>
        /// Model image decoded once in the constructor; VisualizePaths draws on clones of it, so it
        /// stays unmarked.
        /// </summary>
        Image modelImg = null;
        /// <summary>
        /// Config at cbbImages.SelectedIndex; every ROI edit and detector run goes through it.
        /// </summary>
        DetectorConfig crrDetectorConfig = null;
        /// <summary>
        /// Region being drawn but not yet added to crrDetectorConfig.ROIs; ProcessCurrentImage
        /// appends it after the stored regions, and AddROI moves it into the list.
        /// </summary>
        DetectorConfig.DetectionRegion crrRegion = null;
        /// <summary>
        /// Stored region picked with the middle button or just added; the wheel and middle drag act
        /// on it instead of crrRegion.
        /// </summary>
        DetectorConfig.DetectionRegion selectedRegion = null;
        /// <summary>
        /// True between a middle-button press on a region and its release; while set,
        /// ProcessCurrentImage only draws outlines and skips detection.
        /// </summary>
        bool movingSelectedRegion = false;
        /// <summary>
        /// Limits and step for the inspection-region width changed by the wheel. The constructor
        /// overwrites these from the registry.
        /// </summary>
        int minRoiWidth = 10;
        int maxRoiWidth = 500;
        int roiWidthInc = 2;
        /// <summary>
        /// Limits and step for the visualisation width on the model view; the registry fallbacks in
        /// the constructor (10, 50, 2) replace these initial values when the keys are absent.
        /// </summary>
        int minVizRoiWidth = 15;
        int maxVizRoiWidth = 500;
        int vizRoiWidthInc = 2;
        /// <summary>
        /// Amount one wheel notch adds to or subtracts from a threshold under Ctrl or Shift.
        /// </summary>
        int roiThresholdInc = 2;
        int seriesThickness = 2;
        /// <summary>
        /// Set while the left button drags a new region on the sample view; ProcessCurrentImage
        /// then leaves the statistics and graph untouched and copies stored thresholds onto the
        /// region.
        /// </summary>
        bool roiSelecting = false;
        /// <summary>
        /// Gate for ProcessCurrentImage. It stays true until the constructor finishes, so events
        /// raised during setup do no detection, and the Load handler cancels the dialog if it is
        /// still true.
        /// </summary>
        bool disableProcessing = true;
        int fontHeight = 12;
        /// <summary>
        /// Session memory kept only in this form: keys LastROIPoint, LastVizROIPoint,
        /// CurrentRegion, Detector, MinWidth, MaxWidth and SelectedCamera.
        /// </summary>
        Json _config = new Json();

        public FormDetectorEditor(ModelConfig crrModel)
        {
            InitializeComponent();
            disableProcessing = true;

            // Any exception below is shown to the user, and the editor is cancelled with
            // processing left disabled.
            try
            {
                // Each registry read supplies the given fallback when the key is missing.
                minRoiWidth = Registry.GetIntValue("Detector", "MinRoiWidth", 10);
                maxRoiWidth = Registry.GetIntValue("Detector", "MaxRoiWidth", 500);
                roiWidthInc = Registry.GetIntValue("Detector", "RoiWidthInc", 2);

                minVizRoiWidth = Registry.GetIntValue("Detector", "MinVizRoiWidth", 10);
                maxVizRoiWidth = Registry.GetIntValue("Detector", "MaxVizRoiWidth", 50);
                vizRoiWidthInc = Registry.GetIntValue("Detector", "VizRoiWidthInc", 2);

                roiThresholdInc = Registry.GetIntValue("Detector", "RoiThresholdInc", 2);

                seriesThickness = Registry.GetIntValue("Detector", "SeriesThickness", 2);

                model = crrModel;

                // Any failure to read or convert the model image is rethrown with a fixed message,
                // which the outer catch shows before cancelling.
                try
                {
                    modelImg = Image.FromFile(model.ModelImageFile);
                    imgviewModel.Image = modelImg.ToBitmap();
                }
                catch (Exception) { throw new Exception("No model image!!!!"); }

                Logger.Debug("Initializing detectors...");

                // When the trigger count changed, confirming discards every stored config and
                // replaces it with a fresh array sized to the sample count. Declining cancels the
                // editor and keeps the configs.
                if(model.DetectorConfigCount != model.SampleCount)
                {
                    if (Global.AskForConfirmation("타이밍이 변경되었습니다. 모두 재설정 하시겠습니까?"))
                        model.DetectorConfigs = new DetectorConfig[model.SampleCount];
                    else
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        return;
                    }
                }

                // Entries left null, including all entries of a freshly sized array, get a default
                // DetectorConfig, so later code can index the array without null checks.
                for (int i = 0; i < model.DetectorConfigs.Length; i++)
                {
                    if (model.DetectorConfigs[i] == null) model.DetectorConfigs[i] = new DetectorConfig();
                }

                Logger.Debug("Loading image files...");

                // The designer's placeholder items are replaced by one "Image_N" entry per sample
                // file, numbered from 1. A missing or empty file list cancels the editor.
                cbbImages.Items.Clear();
                try
                {
                    if (model.SampleImageFiles1.Length != 0 || model.SampleImageFiles1 == null)
                    {
                        for (int i = 0; i < model.SampleImageFiles1.Length ; i++)
                            cbbImages.Items.Add(string.Format("Image_{0}", i + 1));
                    }
                    else
                    {
                        Global.ShowErrMsg("샘플 파일이 없습니다. 다시 확인 해 주세요");
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        return;
                    }
                }
                catch (Exception)
                {
                    Global.ShowErrMsg("샘플 파일이 없습니다. 다시 확인 해 주세요"); 
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }

                Logger.Debug("Selecting first image...");
                // This raises SelectedIndexChanged while processing is still disabled, so the
                // handler only loads the config and image and redraws the model view.
                cbbImages.SelectedIndex = 0;
                crrDetectorConfig = model.DetectorConfigs[0];
                UpdatePropertyState();

                Logger.Debug("Initializing gui...");
                // Sets the camera of the first config and records SelectedCamera = 1 in _config
                // before the first real processing pass.
                lblCamera1_Click(null, null);

                // The graph is set up in code, overriding designer values: 5 minor ticks, axis
                // captions and the legend turned on.
                profileGraph.Xaxis.MinorTickCount = profileGraph.Yaxis.MinorTickCount = 5;
                profileGraph.Text = "";
                profileGraph.Xaxis.Text = "Position(위치)";
                profileGraph.Yaxis.Text = "Width(폭)";
                profileGraph.Xaxis.Font = profileGraph.Yaxis.Font = profileGraph.Font;
                profileGraph.ShowLegend = true;

                // The image views raise their own mouse events with image coordinates (LocationF),
                // so the handlers are attached here rather than in the designer.
                imgview.MouseDown += Imgview_MouseDown;
                imgview.MouseUp += Imgview_MouseUp;
                imgview.MouseMove += Imgview_MouseMove;
                imgview.MouseWheel += Imgview_MouseWheel;

                imgviewModel.MouseDown += ImgviewModel_MouseDown;
                imgviewModel.MouseUp += ImgviewModel_MouseUp;
                imgviewModel.MouseMove += ImgviewModel_MouseMove;
                imgviewModel.MouseWheel += ImgviewModel_MouseWheel;

                fontHeight = Global.Settings.FontHeight;

                this.ActiveControl = imgview;

                VisualizePaths();
            }
            catch (Exception e)
            {
                Global.ShowErrMsg(e.Message);
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            // Only reached when setup succeeded. Clearing the flag before the explicit handler
            // call makes that call run the detector for the first time.
            disableProcessing = false;

            cbbImages_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The wheel over the model view changes only the visualisation width of the region being
        /// drawn, and only with no modifier keys. For example, with a limit of 50, 48 + 2 gives 50
        /// and a further notch stays at 50.
        /// </summary>
        private void ImgviewModel_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (crrRegion == null) return;

                if (ModifierKeys == Keys.None)
                {
                    crrRegion.VizROI.Width += (e.Delta > 0 ? vizRoiWidthInc : -vizRoiWidthInc);
                    if (crrRegion.VizROI.Width < minVizRoiWidth) crrRegion.VizROI.Width = minVizRoiWidth;
                    if (crrRegion.VizROI.Width > maxVizRoiWidth) crrRegion.VizROI.Width = maxVizRoiWidth;
                }                

                VisualizePaths();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        /// <summary>
        /// The wheel acts on selectedRegion first, if one exists, and returns after it; otherwise
        /// it acts on crrRegion. For the selected region, no modifier changes the width, Ctrl moves
        /// P1 back and P2 forward by the step times DirectionVector, and Shift applies
        /// Rot2_Deg(step) to both ends.
        /// </summary>
        private void Imgview_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (selectedRegion != null)
                {
                    var roi = selectedRegion.ROI;
                    if (ModifierKeys == Keys.None)
                    {
                        roi.Width += (e.Delta > 0 ? roiWidthInc : -roiWidthInc);
                        if (roi.Width < minRoiWidth) roi.Width = minRoiWidth;
                        if (roi.Width > maxRoiWidth) roi.Width = maxRoiWidth;
                    }
                    else if (ModifierKeys == Keys.Control)
                    {
                        var v = roi.DirectionVector;
                        int inc = e.Delta > 0 ? roiWidthInc : -roiWidthInc;
                        roi.P1 = roi.P1 - (v * inc).ToPoint2f();
                        roi.P2 = roi.P2 + (v * inc).ToPoint2f();
                    }
                    else if (ModifierKeys == Keys.Shift)
                    {
                        // R is applied to the endpoints and to the midpoint c. Adding p = c − R·c
                        // maps c to itself, so each end becomes R·(P − c) + c and the midpoint
                        // stays fixed.
                        var c = ((roi.P1 + roi.P2) * 0.5).ToVector2d();
                        var v = roi.DirectionVector;
                        int inc = e.Delta > 0 ? roiWidthInc : -roiWidthInc;
                        var R = Utils.Rot2_Deg(inc);
                        var O = R * c;
                        var p = c - O;

                        roi.P1 = (R * roi.P1.ToVector2d() + p).ToPoint2f();
                        roi.P2 = (R * roi.P2.ToVector2d() + p).ToPoint2f();
                    }
                    ProcessCurrentImage();
                    return;
                }

                // For the region in progress, no modifier changes the width, Ctrl moves the lower
                // threshold within 0..upper, and Shift moves the upper threshold within
                // lower..width. For example, with width 100 and upper 98, two Shift notches give
                // 100 and then stay clamped at 100.
                if (crrRegion == null) return;

                if (ModifierKeys == Keys.None)
                {
                    crrRegion.ROI.Width += (e.Delta > 0 ? roiWidthInc : -roiWidthInc);
                    if (crrRegion.ROI.Width < minRoiWidth) crrRegion.ROI.Width = minRoiWidth;
                    if (crrRegion.ROI.Width > maxRoiWidth) crrRegion.ROI.Width = maxRoiWidth;
                }
                else if (ModifierKeys == Keys.Control)
                {
                    crrRegion.ThresholdLower += (e.Delta > 0 ? roiThresholdInc : -roiThresholdInc);
                    if (crrRegion.ThresholdLower < 0) crrRegion.ThresholdLower = 0;
                    if (crrRegion.ThresholdLower > crrRegion.ThresholdUpper) crrRegion.ThresholdLower = crrRegion.ThresholdUpper;

                    // Reassigning SelectedObject makes the grid show the new threshold values.
                    pgridROIConfig.SelectedObject = crrRegion;
                }
                else if (ModifierKeys == Keys.Shift)
                {
                    crrRegion.ThresholdUpper += (e.Delta > 0 ? roiThresholdInc : -roiThresholdInc);
                    if (crrRegion.ThresholdUpper < crrRegion.ThresholdLower) crrRegion.ThresholdUpper = crrRegion.ThresholdLower;
                    if (crrRegion.ThresholdUpper > crrRegion.ROI.Width) crrRegion.ThresholdUpper = crrRegion.ROI.Width;

                    pgridROIConfig.SelectedObject = crrRegion;
                }
                
                ProcessCurrentImage();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }
        

        /// <summary>
        /// Moves crrRegion into the current config's ROIs, stores its end points and its whole
        /// state in _config for the next drawing, and makes it the selected region. If no region is
        /// in progress, reading Valid throws and the catch shows the message.
        /// </summary>
        void AddROI()
        {
            try
            {
                if (crrRegion.Valid)
                {
                    crrDetectorConfig?.ROIs.Add(crrRegion);                    
                    crrRegion?.ROI.P2.Write(_config["LastROIPoint"]);
                    crrRegion?.VizROI.P2.Write(_config["LastVizROIPoint"]);
                    crrRegion?.Write(_config["CurrentRegion"]);
                    selectedRegion = crrRegion;
                    crrRegion = null;                   
                }
                else throw new Exception("Invalid segment.");

                ProcessCurrentImage();
                VisualizePaths();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        /// <summary>
        /// After confirmation, removes every stored region of the current image only and drops the
        /// region in progress. Other images' configs are untouched.
        /// </summary>
        void ClearROI()
        {
            try
            {
                if(Global.AskForConfirmation("모든 ROI를 설정을 제거 하시겠습니까?"))
                {
                    crrDetectorConfig.ROIs.Clear();
                    crrRegion = null;
                    ProcessCurrentImage();
                    VisualizePaths();
                }
                
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }
        
        /// <summary>
        /// Drops the region in progress (Escape) and redraws both views; stored regions stay.
        /// </summary>
        void ResetCurrentRegion()
        {
            try
            {
                crrRegion = null;
                ProcessCurrentImage();
                VisualizePaths();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        bool OnKey(KeyEventArgs e)
        {
            try
            {
                bool ctrl = Control.ModifierKeys == Keys.Control;
                switch (e.KeyCode)
                {
                    case Keys.A:
                    case Keys.I:
                        if (!ctrl) break;
                        AddROI();
                        return true;
                    case Keys.Insert:
                        AddROI();
                        return true;

                    case Keys.X:
                        if (!ctrl) break;
                        ClearROI();
                        return true;
                    case Keys.Delete:
                        ClearROI();
                        return true;

                    case Keys.C:
                        if (!ctrl) break;
                        btCopySetting_Click(null, null);
                        return true;
                    case Keys.V:
                        if (!ctrl) break;
                        btPasteSetting_Click(null, null);
                        return true;
                    case Keys.T:
                        if (!ctrl) break;

                        // Ctrl+T applies the width range measured on the region in progress by the
                        // last ProcessCurrentImage pass as its thresholds. If that pass never
                        // stored the keys, the cast throws and the outer catch reports it.
                        if (crrRegion != null)
                        {
                            crrRegion.ThresholdLower = (float)_config["MinWidth"];
                            crrRegion.ThresholdUpper = (float)_config["MaxWidth"];

                            pgridROIConfig.SelectedObject = crrRegion;
                            ProcessCurrentImage();
                        }

                        return true;
                    case Keys.Left:
                    case Keys.Up:
                        if (cbbImages.SelectedIndex > 0) cbbImages.SelectedIndex--;
                        return true;
                    case Keys.Q:
                        if (!ctrl) break;
                        if (cbbImages.SelectedIndex > 0) cbbImages.SelectedIndex--;
                        return true;
                    case Keys.Right:
                    case Keys.Down:
                        if (cbbImages.SelectedIndex < cbbImages.Items.Count - 1) cbbImages.SelectedIndex++;
                        return true;
                    case Keys.E:
                        if (!ctrl) break;
                        if (cbbImages.SelectedIndex < cbbImages.Items.Count - 1) cbbImages.SelectedIndex++;
                        return true;
                    case Keys.Home:
                        cbbImages.SelectedIndex = 0;
                        return true;
                    case Keys.End:
                        cbbImages.SelectedIndex = cbbImages.Items.Count - 1;
                        return true;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (!ctrl) break;
                        lblCamera1_Click(null, null);
                        return true;
                    case Keys.Escape:
                        ResetCurrentRegion();
                        return true;
                }
            }
            catch (Exception e1) { Global.ShowErrMsg(e1.Message); }
            return false;
        }

        /// <summary>
        /// Redraws the model image with every config's visualisation segments. Segments of the
        /// image selected in the combo box are magenta and the others lime, and each is labelled
        /// "image.region", both counted from 1. The region in progress is drawn on top in red.
        /// </summary>
        void VisualizePaths()
        {
            try
            {
                Image viz = modelImg.Clone() as Image;

                int i = 0;
                foreach (var config in model.DetectorConfigs)
                {
                    int j = 1;
                    if (config == null || config.ROIs == null) continue;
                    foreach (DetectorConfig.DetectionRegion reg in config.ROIs)
                    {
                        reg.VizROI.Draw(viz, i == cbbImages.SelectedIndex ? Color.Magenta : Color.Lime, 2);

                        viz.DrawText(string.Format("{0}.{1}", i + 1, j++), fontHeight,
                            (reg.VizROI.P1 + reg.VizROI.P2) / 2, Color.Lime, Color.Black);
                    }
                    i++;
                }

                if (crrRegion != null)
                {
                    crrRegion.VizROI.Draw(viz, Color.Red, 2);
                }

                // The previous bitmap and the drawing copy are released.
                imgviewModel.Image?.Dispose();
                imgviewModel.Image = viz.ToBitmap();
                viz.Dispose();
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// A left drag stretches the new region to the cursor. The first move usually makes it
        /// narrower than the minimum, so the width jumps to 100 with thresholds at roughly one
        /// third (33) and two thirds (66) of it. A middle drag shifts both ends of the selected
        /// region by the cursor delta.
        /// </summary>
        private void Imgview_MouseMove(ImageView.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    roiSelecting = true;
                    crrRegion.ROI.P2 = e.LocationF;
                    if (crrRegion.ROI.Width < minRoiWidth)
                    {
                        crrRegion.ROI.Width = 100;
                        crrRegion.ThresholdUpper = 2 * crrRegion.ROI.Width / 3;
                        crrRegion.ThresholdLower = crrRegion.ROI.Width / 3;
                    }
                    ProcessCurrentImage();
                }

                if (e.Button == MouseButtons.Middle)
                {
                    if(selectedRegion != null)
                    {
                        Point2f p = e.LocationF;
                        Point2f delta = p - lastMousePos;
                        selectedRegion.ROI.P1 += delta;
                        selectedRegion.ROI.P2 += delta;
                        lastMousePos = p;
                        ProcessCurrentImage();
                    }
                }
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// Releasing the left button ends the drag and reprocesses with roiSelecting cleared, so
        /// statistics and the graph refresh for the final shape.
        /// </summary>
        private void Imgview_MouseUp(ImageView.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    roiSelecting = false;
                    crrRegion.ROI.P2 = e.LocationF;
                    ProcessCurrentImage();
                }

                if (e.Button == MouseButtons.Middle)
                {
                    movingSelectedRegion = false;
                    ProcessCurrentImage();
                }
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// A left press starts or restarts crrRegion. It first loads the last saved region and
        /// detector settings from _config so the new region inherits them, and any failure there is
        /// ignored. A middle press hit-tests the stored regions of this image and selects the first
        /// one that contains the point.
        /// </summary>
        private void Imgview_MouseDown(ImageView.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (crrRegion == null)
                    {
                        crrRegion = new DetectorConfig.DetectionRegion();
                    }
                    try
                    {
                        crrRegion.Read(_config["CurrentRegion"]);
                        // Collapsing the visualisation segment to its previous end point lets the
                        // next segment on the model view start where the last one ended.
                        crrRegion.VizROI.P1 = crrRegion.VizROI.P2;

                        crrDetectorConfig.Detector.Read(_config["Detector"]);

                        UpdatePropertyState();
                    }
                    catch (Exception) { }

                    // Both ends start at the click. With Ctrl held, P1 is moved to the last added
                    // region's end so the regions chain end to end.
                    crrRegion.ROI.P1 = crrRegion.ROI.P2 = e.LocationF;
                    if (ModifierKeys.HasFlag(Keys.Control))
                    {
                        if (_config.Contains("LastROIPoint"))
                            crrRegion.ROI.P1 = _config["LastROIPoint"].To<Point2f>();

                    }
                    pgridROIConfig.SelectedObject = crrRegion;
                    VisualizePaths();
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    selectedRegion = null;
                    if (crrDetectorConfig == null) return;
                    var target = crrDetectorConfig.ROIs.Where(p => p.ROI.Contains(e.LocationF));
                    if (target.Count() == 0) return;
                    selectedRegion = crrDetectorConfig.ROIs[crrDetectorConfig.ROIs.IndexOf(target.First())];
                    pgridROIConfig.SelectedObject = target.First();
                    lastMousePos = e.LocationF;
                    movingSelectedRegion = true;
                    // Picking a stored region discards the one being drawn, so the wheel and
                    // middle drag act on the selection only.
                    crrRegion = null;
                    ProcessCurrentImage();
                }
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// Drags the end of the visualisation segment; nothing happens unless a region is in
        /// progress. With Shift held, the direction snaps to a multiple of 22.5° with the length
        /// kept. For example, an angle of 0.5 rad gives 0.5 / 0.3927 = 1.27, truncated to 1, which
        /// is 22.5°; truncation moves negative angles toward zero.
        /// </summary>
        private void ImgviewModel_MouseMove(ImageView.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (crrRegion != null)
                    {
                        crrRegion.VizROI.P2 = e.LocationF;
                        if (ModifierKeys.HasFlag(Keys.Shift))
                        {
                            var v = crrRegion.VizROI.P2 - crrRegion.VizROI.P1;
                            double tht = (Math.PI / 8) * (int)(Math.Atan2(v.Y, v.X) / (Math.PI / 8));
                            var norm = Point2f.Norm(v);

                            v.X = (float)(norm * Math.Cos(tht));
                            v.Y = (float)(norm * Math.Sin(tht));

                            crrRegion.VizROI.P2 = crrRegion.VizROI.P1 + v;
                        }
                        VisualizePaths();
                    }
                }
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        private void ImgviewModel_MouseUp(ImageView.MouseEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// A left press restarts the visualisation segment of the region in progress at the click,
        /// widening it to the minimum if needed; Ctrl chains it from the last stored end. A middle
        /// press finds the first config whose segments contain the point and switches the combo box
        /// to that image.
        /// </summary>
        private void ImgviewModel_MouseDown(ImageView.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (crrRegion != null)
                    {
                        crrRegion.VizROI.P1 = crrRegion.VizROI.P2 = e.LocationF;
                        if (crrRegion.VizROI.Width < minVizRoiWidth) crrRegion.VizROI.Width = minVizRoiWidth;

                        if (ModifierKeys.HasFlag(Keys.Control))
                        {
                            if (_config.Contains("LastVizROIPoint"))
                                crrRegion.VizROI.P1 = _config["LastVizROIPoint"].To<Point2f>();

                            VisualizePaths();
                        }

                    }
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    var target = model.DetectorConfigs.Where(p => p.ROIs.Where(r => r.VizROI.Contains(e.LocationF)).Count() > 0);
                    if (target.Count() == 0) return;
                    target.First().ROIs.ForEach(r =>
                    {
                        if (r.VizROI.Contains(e.Location))
                            pgridROIConfig.SelectedObject = r;
                    });

                    cbbImages.SelectedIndex = Array.IndexOf(model.DetectorConfigs, target.First());
                }
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        void UpdatePropertyState()
        {
            try
            {
                pgridDetector.SelectedObject = crrDetectorConfig.Detector;
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        /// <summary>
        /// Runs the detector on the sample image over the stored regions followed by crrRegion, so
        /// segment list i belongs to ROIs[i] or, past the end, to the region in progress. The
        /// result is drawn on a clone, which replaces the view's bitmap. During a middle drag,
        /// detection is skipped and only outlines are drawn.
        /// </summary>
        void ProcessCurrentImage()
        {
            if (disableProcessing) return;

            Image dest = crrSampleImg.Clone() as Image;

            List<RectangleRegion> rois = new List<RectangleRegion>();
            foreach (var p in crrDetectorConfig.ROIs)
            {
                rois.Add(p.ROI);
            }
            if (crrRegion != null) rois.Add(crrRegion.ROI);

            if (selectedRegion != null && movingSelectedRegion)
            {
                foreach (var p in rois)
                {
                    p.Draw(dest, Color.Magenta, 1);
                }
                selectedRegion.ROI.Draw(dest, Color.Magenta, 3);
                // The previous bitmap and the drawing copy are released.
                imgview.Image?.Dispose();
                imgview.Image = dest.ToBitmap();
                dest.Dispose();
            }
            else
            {
                var segs = crrDetectorConfig.Detector.Apply(crrSampleImg, rois.ToArray(), dest);

                if (!roiSelecting)
                {
                    lblStat.Clear();
                    int i = 0;
                    Series Profiles = profileGraph.Series[0];
                    Profiles.Clear();
                    int total = 0;
                    int pass = 0;
                    foreach (var segments in segs)
                    {
                        DetectorConfig.DetectionRegion reg = null;
                        if (i < crrDetectorConfig.ROIs.Count) reg = crrDetectorConfig.ROIs[i];
                        else if (crrRegion != null) reg = crrRegion;

                        int interval = crrDetectorConfig.Detector.Step;
                        double passLength = 0;
                        float lastPos = 0;
                        foreach (var seg in segments)
                        {
                            // Profile x is the region index plus the segment position, so region
                            // i's points sit from x = i onward, the same span its threshold lines
                            // cover below.
                            Profiles.Add(i + seg.Position, seg.Length);

                            float dist = seg.Position - lastPos;
                            lastPos = seg.Position;

                            Color color = Color.Red;
                            // A segment passes when its length lies within the region's lower and
                            // upper thresholds inclusive. Passing segments are drawn lime and add
                            // the gap since the previous segment position to passLength; failing
                            // segments are drawn red.
                            if (seg.Length < reg.ThresholdLower || seg.Length > reg.ThresholdUpper)
                            {
                            }
                            else
                            {
                                color = Color.Lime;
                                passLength += dist;
                            }

                            seg.Draw(dest, reg.ROI, color, interval);
                        }

                        // okRate is the accumulated passLength as is, formatted as a percentage
                        // below, and it is stored on the region as LengthRate.
                        double okRate = passLength;
                        double ngRate = 1.0 - okRate;
                        reg.LengthRate = okRate;

                        if (i < crrDetectorConfig.ROIs.Count)
                        {
                            crrDetectorConfig.ROIs[i].ROI.Draw(dest, Color.Lime, 3);
                        }
                        else if (crrRegion != null)
                        {
                            crrRegion.ROI.Draw(dest, Color.Lime, 3);
                        }

                        if (i < segs.Length)
                            lblStat.Log(LogLevel.Trace, "", string.Format("ROI_{0}", i++));
                        else lblStat.Log(LogLevel.Trace, "", "Current ROI");

                        // An empty segment list (no bead found) reads as 0 for the average, min and
                        // max.
                        float min = segments.Select(x => x.Length).DefaultIfEmpty().Min();
                        float max = segments.Select(x => x.Length).DefaultIfEmpty().Max();

                        // i was incremented when logging, so it equals rois.Count only for the
                        // last list, which is the region in progress. For example, with 2 stored
                        // regions plus one being drawn, the third list runs with i = 2, logging
                        // makes it 3, which equals 3, so its range is saved with the minimum
                        // floored at 5.
                        if (crrRegion != null && i == rois.Count)
                        {
                            _config["MinWidth"] = Math.Max(5, min);
                            _config["MaxWidth"] = max;
                        }

                        lblStat.Log(LogLevel.Debug, "", string.Format("AVG(평균 폭): {0}", segments.Select(x => x.Length).DefaultIfEmpty().Average()));
                        lblStat.Log(LogLevel.Debug, "", string.Format("MIN(최소 폭): {0}", min));
                        lblStat.Log(LogLevel.Debug, "", string.Format("MAX(최대 폭): {0}", max));
                        lblStat.Log(LogLevel.Ok, "", "OK: " + okRate.ToString("0.00%"));
                        lblStat.Log(LogLevel.Error, "", "NG: " + ngRate.ToString("0.00%"));
                    }

                    // The lower and upper threshold series draw one flat step per region from x =
                    // i to i + 1. The region in progress comes last.
                    Series T1 = profileGraph.Series[1];
                    Series T2 = profileGraph.Series[2];
                    T1.Clear(); T2.Clear();
                    i = 0;
                    foreach (var config in crrDetectorConfig.ROIs)
                    {
                        T1.Add(i, config.ThresholdLower); T1.Add(i + 1, config.ThresholdLower);
                        T2.Add(i, config.ThresholdUpper); T2.Add(i + 1, config.ThresholdUpper);
                        i++;
                    }
                    if (crrRegion != null)
                    {
                        T1.Add(i, crrRegion.ThresholdLower); T1.Add(i + 1, crrRegion.ThresholdLower);
                        T2.Add(i, crrRegion.ThresholdUpper); T2.Add(i + 1, crrRegion.ThresholdUpper);
                    }

                    profileGraph.AutoScaleAxes();
                }

                if (crrRegion != null)
                {
                    crrRegion.ROI.Draw(dest, Color.Magenta, 2);
                    if (crrRegion.ShowThresholdRange)
                    {
                        crrRegion.MinRangeRect.Draw(dest, Color.Blue);
                        crrRegion.MaxRangeRect.Draw(dest, Color.Red);
                    }
                }

                foreach (var config in crrDetectorConfig.ROIs)
                {
                    if (config.ShowThresholdRange)
                    {
                        config.MinRangeRect.Draw(dest, Color.Blue);
                        config.MaxRangeRect.Draw(dest, Color.Red);
                    }
                }

                if (selectedRegion != null)
                {
                    selectedRegion.ROI.Draw(dest, Color.Magenta, 3);
                }

                // The previous bitmap and the drawing copy are released.
                imgview.Image?.Dispose();
                imgview.Image = dest.ToBitmap();
                dest.Dispose();

                if(crrRegion != null)
                {
                    pgridROIConfig.SelectedObject = crrRegion;

                    // 선택중인 ROI 에 임계치 하나로 설정 된 것 적용하기 (only while it is being
                    // stretched, so the region's own threshold edits afterwards are kept)
                    if (roiSelecting)
                    {
                        foreach (var item in crrDetectorConfig.ROIs)
                        {
                            crrRegion.ThresholdLower = item.ThresholdLower;
                            crrRegion.ThresholdUpper = item.ThresholdUpper;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Camera1 is the only camera option here; it records the choice in _config and reloads the
        /// current image.
        /// </summary>
        private void lblCamera1_Click(object sender, EventArgs e)
        {
            _config["SelectedCamera"] = 1;
            {
                crrDetectorConfig.Camera = DetectorConfig.CameraSource.Camera1;
            }

            cbbImages_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Switching images clears both the selection and the region in progress before loading the
        /// config at the new index. The camera is taken from _config for configs marked Skip and
        /// from the config otherwise, then the sample file at that index is loaded and both views
        /// are redrawn.
        /// </summary>
        private void cbbImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                selectedRegion = null;
                crrRegion = null;
                int idx = cbbImages.SelectedIndex;
                crrDetectorConfig = model.DetectorConfigs[idx];

                pgridDetector.SelectedObject = crrDetectorConfig.Detector;

                if (crrDetectorConfig.Skip && _config.Contains("SelectedCamera"))
                {
                    lblCamera1.Checked = (int)_config["SelectedCamera"] == 1;
                    crrDetectorConfig.Camera = (DetectorConfig.CameraSource)(lblCamera1.Checked ? 0 : 0);
                }
                else
                {
                    lblCamera1.Checked = crrDetectorConfig.Camera == DetectorConfig.CameraSource.Camera1;
                }

                crrSampleImg = (int)crrDetectorConfig.Camera == 0 ? 
                    Image.FromFile(model.SampleImageFiles1[idx]) : Image.FromFile(model.SampleImageFiles1[idx]);

                ProcessCurrentImage();
                VisualizePaths();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        /// <summary>
        /// Keeps the selected index in step with text typed or set on the combo box.
        /// </summary>
        private void cbbImages_TextChanged(object sender, EventArgs e)
        {
            try
            {
                cbbImages.SelectedIndex = cbbImages.Items.IndexOf(cbbImages.Text);
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// Puts the current image's DetectorConfig on the clipboard as JSON text, and the label
        /// shows which image it came from. A failure unchecks the label.
        /// </summary>
        private void btCopySetting_Click(object sender, EventArgs e)
        {
            try
            {
                Json json = new Json();
                crrDetectorConfig.Write(json);
                Clipboard.SetText(json.ToString());

                lblCrrClipboard.Text = cbbImages.Text;
                lblCrrClipboard.Checked = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                lblCrrClipboard.Checked = false;
            }
        }

        /// <summary>
        /// Reads clipboard JSON into the current config in place and reloads the image so the views
        /// reflect it. Text that does not parse is only logged.
        /// </summary>
        private void btPasteSetting_Click(object sender, EventArgs e)
        {
            try
            {
                Json json = Json.FromString(Clipboard.GetText());
                crrDetectorConfig.Read(json);
                cbbImages_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Both property grids share this handler. It saves the detector settings and the region in
        /// progress into _config, so the next region drawn inherits the edits, and then
        /// reprocesses.
        /// </summary>
        private void pgridDetector_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                crrDetectorConfig?.Detector?.Write(_config["Detector"]);
                crrRegion?.Write(_config["CurrentRegion"]);
                ProcessCurrentImage();
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// After permission, clears the stored regions of every image's config and drops the region
        /// in progress. Any exception is swallowed.
        /// </summary>
        private void btResetAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (Global.AskForPermission())
                {
                    foreach (var config in model.DetectorConfigs) { config.ROIs.Clear(); }
                    crrRegion = null;
                    ProcessCurrentImage();
                    VisualizePaths();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Overwrites the current sample file on disk with the chosen image, then reloads it. An
        /// empty path from the dialog means nothing was chosen.
        /// </summary>
        private void btReplace_Click(object sender, EventArgs e)
        {
            string src = LotusAPI.Controls.FileDialog.ShowOpenImageFileDialog();
            if (src == "") return;

            try
            {
                if (Global.AskForConfirmation("모든 구성을 재설정 하시겠습니까?"))
                {
                    int idx = cbbImages.SelectedIndex;

                    string dest = crrDetectorConfig.Camera == 0
                    ? model.SampleImageFiles1[idx] : model.SampleImageFiles1[idx];

                    Image.FromFile(src).Save(dest);
                    cbbImages_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            FormDetectorHelp help = new FormDetectorHelp();
            help.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                AddROI();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                ClearROI();
            }
            catch (Exception ex) { Global.ShowErrMsg(ex.Message); }
        }

        private void FormDetectorEditor_Load(object sender, EventArgs e)
        {
            // ShowDialog does not act on a DialogResult set before it, so a constructor that stopped
            // early (processing still disabled) cancels the editor here, before it is shown.
            if (disableProcessing) DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees keys before the focused control does.
        /// Handled is set only for keys that OnKey consumed.
        /// </summary>
        private void FormDetectorEditor_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = OnKey(e);
        }

        /// <summary>
        /// Swaps in an image from disk as the sample for this session only. The next image switch
        /// reloads the stored sample file.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                string file = LotusAPI.DialogUtils.ShowOpenImageFileDialog("Open test image");
                if (file == "") return;
                crrSampleImg = Image.FromFile(file);
                ProcessCurrentImage();
                VisualizePaths();
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }
    }
}
