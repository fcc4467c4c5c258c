/*
 * Describes one car model's inspection setup and ties it to a folder named after the model under
 * the global model-data path. Setting ModelName runs ReloadModelData, which lists the Camera1
 * sample images and loads timing.json from that folder. A rename, once confirmed, moves the
 * folder. SampleDirectory and SampleModelImageFile copy user-chosen files into the folder and then
 * reload. Every derived path builds on ModelName, so the name must be set before those paths mean
 * anything. Read restores the stored fields and detector configs, and Write saves them along with
 * the derived paths.
 */
using LotusAPI;
using LotusAPI.Controls.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MV = LotusAPI.MV;

namespace BrabeNia
{
    public class ModelConfig : IJsonSerializable
    {
        #region Properties

        /// <summary>
        /// SkipCount and InspectCount split DetectorConfigs by DetectorConfig.Skip, which is true
        /// for a config without regions. For example, three configs with one empty give 1 and 2.
        /// </summary>
        [Category("ModelConfig")]
        [DisplayName("미사용 샘플링 개수")]
        [Description("")]
        public int SkipCount { get { return DetectorConfigs == null ? 0 : DetectorConfigs.Count(x => x.Skip); } }

        [Category("ModelConfig")]
        [DisplayName("검사 샘플링 개수")]
        [Description("")]
        public int InspectCount { get { return DetectorConfigs == null ? 0 : DetectorConfigs.Count(x => !x.Skip); } }

        [Category("ModelConfig")]
        [DisplayName("Detector config count")]
        [Description("")]
        [Browsable(false)]
        public int DetectorConfigCount { get { return DetectorConfigs == null ? 0 : DetectorConfigs.Length; } }

        [Category("ModelConfig")]
        [DisplayName("샘플 이미지 개수")]
        [Description("")]
        [Browsable(false)]
        public int SampleCount { get { return SampleImageFiles1 == null ? 0 : SampleImageFiles1.Length; } }

        [Browsable(false)]
        public DetectorConfig[] DetectorConfigs { get; set; } = new DetectorConfig[0];

        private string _modelName = "";
        [Category("ModelConfig")]
        [DisplayName("차종명")]
        [Description("")]
        public string ModelName
        {
            get { return _modelName; }
            set
            {
                // A name already used by an entry in Global.Models is refused with a message, and
                // the current name is kept.
                if (Global.Models.Find(x => x.ModelName == value) != null) Global.ShowErrMsg($"이미 존재하는 모델명 입니다. ({value})");
                else
                {
                    // The first assignment, while the name is still empty, sets the name and loads
                    // the data without touching any folder. This is the path Read takes on a fresh
                    // instance.
                    if (_modelName == "")
                    {
                        _modelName = value;
                        ReloadModelData();
                    }
                    else
                    {
                        if (Global.AskForConfirmation("모델 이름을 변경 하시겠습니까?"))
                        {
                            // Built from ModelName before _modelName changes, so this is the old
                            // folder.
                            var src = Global.GetModelDataPath() + "/" + ModelName;
                            var old_name = _modelName;
                            _modelName = value;

                            // With no old folder there is nothing to move, so the data is just
                            // reloaded under the new name.
                            if (!Directory.Exists(src))
                            {
                                ReloadModelData();
                                return;
                            }

                            var dst = Global.GetModelDataPath() + "/" + value;

                            // If the user declines the overwrite, the old name comes back and
                            // both folders stay as they are.
                            if (Directory.Exists(dst))
                            {
                                if (Global.AskForConfirmation("디렉토리가 비어 있지 않습니다 ('" + dst + "'). 덮어 쓰시겠습니까 ???"))
                                {
                                    Logger.Debug("Deleting directory '" + dst + "'...");
                                    // Removes the existing target folder and everything in it so
                                    // the move below can take its place.
                                    Directory.Delete(dst, true);
                                }
                                else
                                {
                                    _modelName = old_name;
                                    return;
                                }
                            }

                            Logger.Debug("Moving directory '" + src + "'->'" + dst + "'...");
                            // The move comes before the reload, so the sample files and timing are
                            // read from the new location.
                            Directory.Move(src, dst);
                            ReloadModelData();
                        }
                    }
                }
            }
        }

        [Category("ModelConfig")]
        [DisplayName("OK 임계값")]
        [Description("")]
        public double OKThreshold { get; set; } = 80;

        [Category("ModelConfig")]
        [DisplayName("연속 NG 개수")]
        [Description("")]
        public int MaxNGCount { get; set; } = 5;
        
        [Category("ModelConfig")]
        [DisplayName("공정 설명")]
        [Description("")]
        public string AsmDesc { get; set; } = "None";

        [Category("ModelConfig")]
        [DisplayName("로봇 명칭")]
        [Description("")]
        public string RobotName { get; set; } = "None";

        [Category("ModelConfig")]
        [DisplayName("차종번호")]
        [Description("")]
        public int CarNumber { get; set; } = 0;

        [Category("ModelConfig")]
        [DisplayName("차종")]
        [Description("")]
        public string CarType { get; set; } = "None";

        [Category("ModelConfig")]
        [DisplayName("모델 이미지 파일 위치")]
        [Description("")]
        public string ModelImageFile { get { return ModelDataDirectory + "/model.png"; } }

        [Category("ModelConfig")]
        [DisplayName("모델 이미지 정보")]
        [Description("")]
        public MV.Image ModelImage { get; protected set; } = null;

        [Category("ModelConfig")]
        [DisplayName("섹션 개수")]
        [Description("")]
        public int SectionCount
        {
            // Counts Timing entries within 0.01 of zero. For example, {0, 1.2, 0.005, 3} gives 2.
            get
            {
                int count = 0;
                foreach (var t in Timing)
                {
                    if (Math.Abs(t) < 0.01) count++;
                }
                return count;
            }
        }

        public void ReloadModelImageFile()
        {
            // A load failure is shown to the user and the previous ModelImage is kept; after a
            // load the previous one is released. A missing file is only logged.
            if (File.Exists(ModelImageFile))
            {
                try
                {
                    var image = MV.Image.FromFile(ModelImageFile);
                    // The old image is released only after the new one has loaded.
                    ModelImage?.Dispose();
                    ModelImage = image;
                }
                catch (Exception e)
                {
                    Global.ShowErrMsg(e.Message);
                }
            }
            else
                Logger.Error("Model image file does not exist!");
        }

        [Browsable(false)]
        public double[] Timing { get; protected set; } = new double[0];

        private string m_timingFile = "";
        [ReadOnly(true)]
        [Category("ModelConfig")]
        [DisplayName("타이밍 파일 위치")]
        [Description("")]
        public string TimingFile
        {
            get { return m_timingFile; }
            // Stores the path and parses the file as a JSON array of doubles. On failure the path
            // is emptied, but Timing keeps its previous value because it is assigned only on
            // success.
            protected set
            {
                try
                {
                    Logger.Debug("Loading timing...");
                    m_timingFile = value;
                    Timing = (double[])Json.ReadFromFile(TimingFile);
                }
                catch (Exception e)
                {
                    m_timingFile = "";
                    Logger.Error(e.Message);
                }
            }
        }

        [Category("ModelConfig")]
        [DisplayName("모델 데이터 위치")]
        [Description("")]
        public string ModelDataDirectory { get { return Global.GetModelDataPath() + "/" + ModelName; } }
        private string m_camSampleDir1 = "";
        [Category("ModelConfig")]
        [DisplayName("샘플 이미지 카메라 경로 {1}")]
        [Description("")]
        public string CameraSampleDir1
        {
            get { return m_camSampleDir1; }
            // Any failure, such as a missing Camera1 folder, resets the path to empty and clears
            // SampleImageFiles1.
            protected set
            {
                try
                {
                    m_camSampleDir1 = value;
                    // In name order, which is the order of Timing (the listing order depends on the
                    // file system).
                    SampleImageFiles1 = Directory.GetFiles(m_camSampleDir1).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                }
                catch (Exception)
                {
                    m_camSampleDir1 = "";
                    SampleImageFiles1 = null;
                }
            }
        }

        [Category("ModelConfig")]
        [DisplayName("샘플 이미지 파일 {1}")]
        [Description("")]
        public string[] SampleImageFiles1 { get; protected set; } = null;

        /// <summary>
        /// Both paths come from ModelDataDirectory, so they follow whatever ModelName holds at the
        /// time of the call.
        /// </summary>
        private void ReloadModelData()
        {
            CameraSampleDir1 = ModelDataDirectory + "/Camera1";
            TimingFile = ModelDataDirectory + "/timing.json";
        }

        private string m_sampleDir = "";
        [Editor(typeof(DirectoryLocationEditor), typeof(UITypeEditor))]
        [Category("ModelConfig")]
        [DisplayName("샘플 이미지 불러오기")]
        [Description("")]
        public string SampleDirectory
        {
            get { return m_sampleDir; }
            // The value is stored even if the user declines. The old Camera1 folder and
            // timing.json are deleted first because DirectoryCopy does not overwrite existing
            // files.
            set
            {
                m_sampleDir = value;
                if (m_sampleDir != "")
                {
                    if (Global.AskForConfirmation("계속 진행 하시겠습니까?"))
                    {
                        var model_data_dir = ModelDataDirectory;
                        if (Directory.Exists(model_data_dir + "/Camera1")) Directory.Delete(model_data_dir + "/Camera1", true);
                        if (File.Exists(model_data_dir + "/timing.json")) File.Delete(model_data_dir + "/timing.json");

                        DirectoryCopy(value, model_data_dir, true);
                        ReloadModelData();
                    }
                }
                else Logger.Error("Empty sample files");
            }
        }

        private string m_sampleModelImg = "";
        [Editor(typeof(ImageFileLocationEditor), typeof(UITypeEditor))]
        [Category("ModelConfig")]
        [DisplayName("샘플 도면 이미지 불러오기")]
        [Description("")]
        public string SampleModelImageFile
        {
            get { return m_sampleModelImg; }
            set
            {
                m_sampleModelImg = value;
                if (m_sampleModelImg != "")
                {
                    if (Global.AskForConfirmation("계속 진행 하시겠습니까?"))
                    {
                        var model_data_dir = ModelDataDirectory;
                        // The chosen image is resized to 1280x1024 and saved as model.png in the
                        // model folder, then reloaded into ModelImage. Both the loaded and the
                        // resized image are disposed by the using blocks.
                        using (var copy = MV.Image.FromFile(value))
                        using (var resized = copy.Resize(new System.Drawing.Size(1280, 1024)))
                        {
                            resized.Save(ModelImageFile);
                        }
                        ReloadModelImageFile();
                    }
                }
                else Logger.Error("Empty sample files");
            }
        }

        /// <summary>
        /// Recursively copies files, and subfolders when copySubDirs is set, creating each
        /// destination folder as needed. An existing target file makes CopyTo throw, because
        /// overwrite is false. Each recursion level has its own try, so an error is shown and ends
        /// only that folder's copy. The parent then goes on with its remaining subfolders.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            try
            {
                var dir = new DirectoryInfo(sourceDirName);

                if (!dir.Exists)
                {
                    throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
                }

                var dirs = dir.GetDirectories();

                if (!Directory.Exists(destDirName))
                {
                    Directory.CreateDirectory(destDirName);
                }

                var files = dir.GetFiles();
                foreach (var file in files)
                {
                    var tempPath = Path.Combine(destDirName, file.Name);
                    file.CopyTo(tempPath, false);
                }

                if (copySubDirs)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        var tempPath = Path.Combine(destDirName, subdir.Name);
                        DirectoryCopy(subdir.FullName, tempPath, copySubDirs);
                    }
                }
            }
            catch (Exception e)
            {
                Global.ShowErrMsg(e.Message);
            }
        }

        /// <summary>
        /// ModelName is read first because the other fields and the reload depend on it. On an
        /// instance that already has a name, this assignment asks for rename confirmation. Missing
        /// keys fall back to 0 or "Unknown", not to the property initializers. Any exception is
        /// logged, and fields assigned before it keep their new values.
        /// </summary>
        public void Read(Json node)
        {
            try
            {
                ModelName = node["ModelName"].GetString("Unknown");
                Logger.Debug("Reading config for model [" + ModelName + "]");
                OKThreshold = node["OKThreshold"].GetDouble(0d);
                MaxNGCount = node["ContinuousNGCount"].GetInt(0);
                RobotName = node["RobotName"].GetString("Unknown");
                AsmDesc = node["AsmDesc"].GetString("Unknown");
                CarNumber = node["CarNumber"].GetInt(0);
                CarType = node["CarType"].GetString("Unknown");
                DetectorConfigs = node["DetectorConfigs"].ToArray<DetectorConfig>();

                ReloadModelData();
                ReloadModelImageFile();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        public void Write(Json node)
        {
            try
            {
                Logger.Debug("Saving config for model [" + ModelName + "]");
                node["ModelName"] = ModelName;
                node["OKThreshold"] = OKThreshold;
                node["AsmDesc"] = AsmDesc;
                node["ContinuousNGCount"] = MaxNGCount;
                node["CarNumber"] = CarNumber;
                node["RobotName"] = RobotName;
                node["CarType"] = CarType;
                // ModelDataDirectory and ModelImageFile are written out, but Read does not read
                // them back and derives both from ModelName again.
                node["ModelDataDirectory"] = ModelDataDirectory;
                node["DetectorConfigs"].FromArray(DetectorConfigs);
                node["ModelImageFile"] = ModelImageFile;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }
        #endregion
    }
}
