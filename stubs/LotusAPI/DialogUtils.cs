// Stand-in for LotusAPI.DialogUtils (outside library, see README): the permission prompt and the open-image dialog.
using System.Windows.Forms;

namespace LotusAPI
{
    public static class DialogUtils
    {
        /// <summary>A modal OK/Cancel prompt; true when the operator presses OK.</summary>
        public static bool AskForPermission()
        {
            return MessageBox.Show("This change needs permission. Allow it?", "Permission",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>The chosen image file, or "" when cancelled.</summary>
        public static string ShowOpenImageFileDialog(string title)
            => Controls.FileDialog.ShowOpenImageFileDialog(title);
    }
}
