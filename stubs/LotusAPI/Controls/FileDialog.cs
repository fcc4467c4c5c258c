// Stand-in for LotusAPI.Controls.FileDialog (file dialogs of the outside LotusAPI library, see README): the standard open/save dialogs.
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    /// <summary>Modal file dialogs; each returns the chosen path, or "" when cancelled.</summary>
    public static class FileDialog
    {
        const string ImageFilter = "Image files|*.bmp;*.png;*.jpg;*.jpeg;*.tif;*.tiff|All files|*.*";
        const string JsonFilter = "JSON files|*.json|All files|*.*";

        public static string ShowOpenImageFileDialog(string title = "") => Show(new OpenFileDialog { Title = title }, ImageFilter);

        public static string ShowOpenJsonFileDialog() => Show(new OpenFileDialog(), JsonFilter);

        public static string ShowSaveJsonFileDialog() => Show(new SaveFileDialog(), JsonFilter);

        static string Show(System.Windows.Forms.FileDialog dlg, string filter)
        {
            using (dlg)
            {
                dlg.Filter = filter;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
            }
        }
    }
}
