// Stand-in for LotusAPI.Controls.Editors.DirectoryLocationEditor (outside library, see README): a property-grid folder picker.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace LotusAPI.Controls.Editors
{
    /// <summary>Edits a string property with a modal folder browser; cancel keeps the old value.</summary>
    public class DirectoryLocationEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = value as string ?? "";
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : value;
            }
        }
    }
}
