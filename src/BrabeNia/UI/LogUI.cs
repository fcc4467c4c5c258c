using LotusAPI;
using LotusAPI.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace BrabeNia.UI
{
    /// <summary>
    /// Log page. It owns the program's one LogView, which FormMain moves between this page and the
    /// home page's log panel.
    /// </summary>
    public class LogUI : UserControl
    {
        #region Properties
        private LogView logView;

        public LogView LogView => logView;
        #endregion

        #region Life & Death
        public LogUI()
        {
            InitializeComponent();
            // Registered once for the life of the program, so every log line reaches the view
            // whichever page it is on.
            Logger.Add(logView);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.logView = new LogView();
            this.SuspendLayout();
            // 
            // logView
            // 
            this.logView.BackColor = Color.FromArgb(0, 33, 44);
            this.logView.BorderStyle = BorderStyle.None;
            this.logView.ColorDateTime = Color.FromArgb(85, 110, 118);
            this.logView.ColorDebug = Color.FromArgb(145, 161, 161);
            this.logView.ColorError = Color.FromArgb(229, 59, 39);
            this.logView.ColorFatal = Color.FromArgb(218, 66, 129);
            this.logView.ColorInfo = Color.FromArgb(0, 142, 212);
            this.logView.ColorNormal = Color.FromArgb(134, 200, 0);
            this.logView.ColorTrace = Color.FromArgb(145, 161, 161);
            this.logView.ColorWarning = Color.FromArgb(186, 135, 0);
            this.logView.Dock = DockStyle.Fill;
            this.logView.Font = new Font("Consolas", 9F);
            this.logView.ForeColor = Color.FromArgb(145, 161, 161);
            this.logView.Name = "logView";
            this.logView.ReadOnly = true;
            this.logView.ShowDateTime = true;
            // 
            // LogUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0, 33, 44);
            this.Controls.Add(this.logView);
            this.Name = "LogUI";
            this.Padding = new Padding(5);
            this.Size = new Size(1280, 708);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
