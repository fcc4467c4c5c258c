// Stand-in for Abeo.Controls.Dialogs.SplashWindow (outside dialog library, see README): a splash image shown while the main form is built.
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Abeo.Controls.Dialogs
{
    public static class SplashWindow
    {
        /// <summary>
        /// Shows splash borderless, centred and top-most, creates a T meanwhile, keeps the splash
        /// up until ms have passed since it appeared, closes it and returns the new T. Meant to run
        /// before Application.Run, so it pumps the events itself.
        /// </summary>
        /// <param name="showText">Draws text over the bottom of the image when true. (The only
        /// caller passes an empty text and false, so this is read as "show the text".)</param>
        public static T CreateForm_<T>(Bitmap splash, string text, bool showText, int ms) where T : Form, new()
        {
            using (var window = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                TopMost = true,
                ShowInTaskbar = false,
                ClientSize = splash.Size,
                BackgroundImage = splash
            })
            {
                if (showText)
                {
                    window.Paint += (o, e) =>
                    {
                        using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                            e.Graphics.DrawString(text, window.Font, Brushes.White, window.ClientRectangle, format);
                    };
                }

                var watch = Stopwatch.StartNew();
                window.Show();
                Application.DoEvents();

                T form = new T();

                while (watch.ElapsedMilliseconds < ms)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                window.Close();
                return form;
            }
        }
    }
}
