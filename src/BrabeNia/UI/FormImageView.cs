/*
 * Shows an inspection's images in one view, switched by three buttons that act as mutually
 * exclusive tabs: a screenshot, the result.png inside a result folder, or a file chosen from that
 * folder's Inspect subfolder. ShowResult must be called first to store both paths and fill the
 * file list, and it then opens on the screenshot tab. Each image is loaded through
 * LotusAPI.MV.Image into a bitmap and passed to the viewer through the write-only Image property;
 * load failures are only logged. Closing hides the form instead of disposing it, so it can be
 * shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LotusAPI;

namespace BrabeNia.UI
{
    public partial class FormImageView : Form
    {
        public FormImageView() 
        {
            InitializeComponent();

            cbbResults.Visible = false;
            // Picking a file in the list loads it at once, and so does setting SelectedIndex in
            // ShowResult.
            cbbResults.SelectedIndexChanged += (o, e) => ShowSelectedImage(); 
        }
        private string ScreenShotImg { get; set; }
        private string ResultDir { get; set; }
        public void ShowResult(string screenshot, string result_dir)
        {
            ScreenShotImg = screenshot;
            ResultDir = result_dir;       
            try
            {
                cbbResults.Items.Clear();
                var color_img = System.IO.Directory.GetFiles(ResultDir + "/Inspect");
                cbbResults.Items.AddRange(color_img);
                // If the Inspect folder is empty, this throws and the catch logs it; the
                // screenshot is still shown below.
                cbbResults.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }

            btScreenshot_Click(null, null);
        }

        private void ShowSelectedImage() {
            try
            {
                // The list's text is a full path, since GetFiles returns paths, not bare names.
                Image = LotusAPI.MV.Image.FromFile(cbbResults.Text).ToBitmap();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        public Image Image 
        {
            set => imageView1.Image = value;
        }

        private void btScreenshot_Click(object sender, EventArgs e)
        {
            btScreenshot.Checked = true;
            btResultImage.Checked = false;
            btInspectionImages.Checked = false;
            
            cbbResults.Visible = false;
            try
            {
                if(!string.IsNullOrEmpty(ScreenShotImg))
                    Image = LotusAPI.MV.Image.FromFile(ScreenShotImg).ToBitmap();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void btResultImage_Click(object sender, EventArgs e)
        {
            btScreenshot.Checked = false;
            btResultImage.Checked = true;
            btInspectionImages.Checked = false;
            
            cbbResults.Visible = false;
            try
            {
                if(!string.IsNullOrEmpty(ResultDir))
                    Image = LotusAPI.MV.Image.FromFile(ResultDir + "/result.png").ToBitmap();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void btInspectionImages_Click(object sender, EventArgs e)
        {
            btScreenshot.Checked = false;
            btResultImage.Checked = false;
            btInspectionImages.Checked = true;
            
            cbbResults.Visible = true;
            ShowSelectedImage();
        }

        private void FormImageView_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // Cancelling the close keeps this instance alive for later ShowResult calls.
            e.Cancel = true;
        }
    }
}
