/*
 * Collects one inspection run for a model: per-segment OK flags, accumulated OK length, captured,
 * raw and result images, and sample timings. OK compares the coverage percentage with the model's
 * threshold and the NG count with its limit. SaveResult writes the screenshot and images into
 * date- and model-named folders under OK or NG trees and inserts a row into the Results table, and
 * SaveSampleImages stores every Nth run's camera images and timings as a sample, keeping a bounded
 * history per model.
 */
using LotusAPI;
using LotusAPI.MV;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Image = LotusAPI.MV.Image;

namespace BrabeNia
{
    public class InspectionResult
    {
        public ModelConfig Model { get; protected set; } = null;
        public Image ModelImage = null;
        public Bitmap ScreenShot = null;
        public List<Image> Images1 = new List<Image>();
        public List<Image> RawImages = new List<Image>();
        public List<Image> ResultImages = new List<Image>();
        public string strBodyNo;
        public List<double> Timing = new List<double>();
        public List<bool> SegmentResults = new List<bool>();
        public DateTime Time = DateTime.Now;
        /// <summary>
        /// Counts false entries, so a run with flags [true, false, false] has 2 NG segments.
        /// </summary>
        public int NGCount => SegmentResults.Count(x => x == false);
        public int SequenceNumber = 0;
        public double AccumOKLength = 0;
        public double TotalLength { get; protected set; } = 0;
        public double AccumLength = 0;

        public int InspectedImageCount = 0,
                    TotalImageCount = 0;
        /// <summary>
        /// With TotalLength still 0 the percentage is NaN or infinity and is shown as such.
        /// </summary>
        public string Stat => string.Format("진행: {0}/{1}, OK: {2}%, NG 개수 : {3}",
                                InspectedImageCount,
                                TotalImageCount,
                                (AccumOKLength * 100 / TotalLength).ToString("00.00"),
                                NGCount
                                );
        /// <summary>
        /// Both conditions are strict: with TotalLength 40 and AccumOKLength 38 the coverage is 95,
        /// which passes a threshold of 90, and 1 NG passes a maximum of 3, but exactly 90 or 3
        /// fails; a null model is always NG.
        /// </summary>
        public bool OK =>
        Model == null ?
            false :
            ((AccumOKLength * 100 / TotalLength) > Model.OKThreshold &&
            NGCount < Model.MaxNGCount)
            ;

        public InspectionResult(int seqno, ModelConfig model)
        {
            SequenceNumber = seqno;
            Model = model;
            if (model != null)
            {
                if(model.ModelImage != null)
                    ModelImage = model.ModelImage.Clone() as Image;
                TotalImageCount = model.InspectCount;
                // The total is the number of ROIs summed over all detector configs, skipped ones
                // included.
                TotalLength = model.DetectorConfigs.Sum(d => d.ROIs.Count);
            }
        }
        /// <summary>
        /// Encodes the bitmap into memory first and then writes the bytes; FileMode.Create
        /// overwrites an existing file.
        /// </summary>
        void SaveImage(string path, Bitmap bmp, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                using (var fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                {
                    bmp.Save(stream, format);
                    var array = stream.ToArray();
                    fs.Write(array, 0, array.Length);
                }
            }
        }
        /// <summary>
        /// Date folder then model name and car type, e.g. yyyyMMdd/Name_Type; requires a non-null
        /// Model.
        /// </summary>
        string SubDir => Time.ToString("yyyyMMdd") + "/" + Model.ModelName + "_" + Model.CarType;
        /// <summary>
        /// Sequence number plus time of day, e.g. sequence 12 at 09:30:15 gives 12_093015, so two
        /// runs with the same number in the same second share a name.
        /// </summary>
        string ItemName => string.Format("{0}_{1}", SequenceNumber, Time.ToString("HHmmss"));
        public void SaveResult()
        {
            try
            {
                // A null Model throws here and ends up in the catch, so nothing is saved.
                if(Model.DetectorConfigCount == 0)
                {
                    return;
                }
                Logger.Debug("Saving current result...");
                var result_dir = Global.Settings.ResultDirectory;
                if (result_dir == "")
                {
                    Logger.Error("Invalid result directory.");
                    return;
                }
                var total_ok_dir = result_dir + "/TOTAL_OK/" + SubDir;
                var total_ng_dir = result_dir + "/TOTAL_NG/" + SubDir;
                var ok_dir = result_dir + "/OK/" + SubDir + "/" + ItemName;
                var ng_dir = result_dir + "/NG/" + SubDir + "/" + ItemName;
                // OK is evaluated before TotalLength is patched below, so the folder choice and
                // the stored Result can disagree when TotalLength is 0.
                var total_dir = OK ? total_ok_dir : total_ng_dir;
                var dir = OK ? ok_dir : ng_dir;
                Directory.CreateDirectory(total_dir);
                Directory.CreateDirectory(dir);
                var screenshot_path = $"{total_dir}/{ItemName}.png";
                Logger.Debug("Saving screenshot...");
                SaveImage(screenshot_path, ScreenShot, ImageFormat.Png);
                Directory.CreateDirectory(dir);
                var res_dir = string.Format("{0}/Inspect", dir);
                Directory.CreateDirectory(res_dir);
                Logger.Debug("Saving inspection result images...");
                // ResultImages is indexed by position among non-skipped detector configs only.
                var use_configs = Model.DetectorConfigs.Where(mc => mc.Skip == false).ToList();
                if (use_configs.Count != ResultImages.Count)
                {
                    Logger.Error("Result image count != Use image count ???");
                }
                var C = Math.Min(ResultImages.Count, use_configs.Count);
                var SaveRaw = Global.Settings.SaveRawInspectionImage;
                for(int i=0; i<C; i++)
                {
                    // Maps the i-th non-skipped config back to its place in the full array; the
                    // search starts at i because that place is never earlier, e.g. configs
                    // [skipped, B, C] put B's image at 0002.png.
                    var index = Array.IndexOf(Model.DetectorConfigs, use_configs[i], i);
                    ResultImages[i]?.Save($"{res_dir}/{index + 1:0000}.png");
                    if (SaveRaw)
                        RawImages[i]?.Save($"{res_dir}/raw_{index + 1:0000}.png");
                }
                Logger.Debug("Saving result image...");
                // A model without a drawing has no result image; the record is still inserted.
                ModelImage?.Save($"{dir}/result.png");

                Logger.Debug("Inserting database record...");
                // Just to prevent dividing-by-zero error from the DAMN situation LOL
                if (TotalLength == 0)
                {
                    AccumOKLength = 0;
                    TotalLength = 1;
                }
                // Single quotes are doubled because these values are pasted into the SQL text
                // literally.
                var model_name = Model.ModelName?.Replace("'", "''");
                var car_type = Model.CarType?.Replace("'", "''");
                var screenshot_sql = screenshot_path.Replace("'", "''");
                var dir_sql = dir.Replace("'", "''");
                DbUtils.ExecuteNonQuery
                (
                    $@"
INSERT INTO [Results]
(
    ID,
    Date,
    ModelName,
    CarType,
    Result,
    Coverage,
    InspectCount,
    ContinuousNG,
    ScreenShot,
    RessultDir
)
VALUES
(
{SequenceNumber},
'{Time.ToString("yyyy-MM-dd HH:mm:ss")}',
'{model_name}',
'{car_type}',
{(OK ? "'OK'" : "'NG'")},
{Math.Round(100.0 * AccumOKLength / TotalLength, 2)},
'{InspectedImageCount}/{TotalImageCount}',
{NGCount},
'{screenshot_sql}',
'{dir_sql}'
)
"
                );
                Logger.Debug("OK");
            }
            catch(Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        public void SaveSampleImages()
        {
            try
            {
                Logger.Debug("Saving sample images...");
                Logger.Debug($"Sample count: {Timing.Count}");
                // A model with recorded timings is sampled only when this run has the same number
                // of timings; a model with no timings accepts any count.
                if(Model != null && 
                   Model.Timing.Length != 0 && 
                   Timing.Count != Model.Timing.Length)
                {
                    Logger.Warn($"Model sample count: {Model.Timing.Length}");
                    Logger.Warn("Sample mismatched ==> Skip");
                    // If the sample count mismatches
                    return;
                }
                var model_name = "Unknown";
                var cartype = "Unknown";
                if(Model != null)
                {
                    model_name = Model.ModelName;
                    cartype = Model.CarType;
                }
                // Per-model counter kept in the registry Sample section; it is incremented on
                // every call that passes the check above.
                var sample_count = Registry.GetIntValue("Sample", model_name, 0);
                Registry.SetValue("Sample", model_name, sample_count + 1);
                
                // With an interval of 10, calls that read 0 through 9 return here and the 11th
                // call saves and resets the counter; a null model or one without detector configs
                // saves on every call.
                if(Model != null && Model.DetectorConfigs.Length != 0)
                    if(sample_count < Global.Settings.SampleSaveInterval)
                    {
                        Logger.Debug("Interval count: " + sample_count.ToString());
                        return;
                    }

                var dir = $"{Global.Settings.SampleDirectory}/{model_name}_{cartype}";
                Logger.Debug("Model dir:" + dir);
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                var dirs = Directory.GetDirectories(dir);
                var histCount = Global.Settings.SampleHistoryCount;
                // Deletes the first entries returned so that histCount minus one old folders
                // remain and the new one brings the total to histCount, e.g. 7 folders with a
                // history of 5 deletes three.
                for (int i = 0; i <= dirs.Length - histCount; i++)
                {
                    Directory.Delete(dirs[i], true);
                }
                var newdir = $@"{dir}/{DateTime.Now.ToString("yyyyMMdd_HHmmss")}";
                Logger.Debug("Sample directory: " + newdir);
                if (Directory.Exists(newdir)) Directory.Delete(newdir, true);
                Directory.CreateDirectory(newdir);
                Logger.Debug("Saving timing...");
                Json json = Timing.ToArray();
                json.Save($@"{newdir}/timing.json");
                var newdir1 = $@"{newdir}/Camera1";
                Directory.CreateDirectory(newdir1);
                Logger.Debug("Saving camera1 images...");
                // Starts at -1 so the first timing near zero yields group 00.
                var squenceno1 = -1;
                for (int i = 0; i < Images1.Count; i++)
                {
                    // A timing within 0.01 of zero starts a new group, e.g. timings [0, 0.2, 0,
                    // 0.2] name the images 00_0000, 00_0001, 01_0002, 01_0003; Timing must be at
                    // least as long as Images1.
                    if (Math.Abs(Timing[i] - 0) < 0.01)
                        ++squenceno1;
                    Images1[i].Save($@"{newdir1}/{squenceno1.ToString("00")}_{i.ToString("0000")}.png");
                }
                Logger.Debug("OK");
                // Reset only after a complete save, so a failed save is retried on the next call.
                Registry.SetValue("Sample", model_name, 0);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
