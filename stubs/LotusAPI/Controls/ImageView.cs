// Stand-in for LotusAPI.Controls.ImageView (a picture control of the outside LotusAPI library, see README): a plain PictureBox.
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    /// <summary>Shows an image; the program only uses what PictureBox already has (the logo in FormMain).</summary>
    public class ImageView : PictureBox
    {
    }
}
