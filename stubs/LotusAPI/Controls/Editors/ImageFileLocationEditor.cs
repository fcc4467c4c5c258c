// Stand-in for LotusAPI.Controls.Editors.ImageFileLocationEditor (outside library, see README): a property-grid image-file picker.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace LotusAPI.Controls.Editors
{
    /// <summary>Edits a string property with a modal open-image dialog; cancel keeps the old value.</summary>
    public class ImageFileLocationEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var path = DialogUtils.ShowOpenImageFileDialog(context?.PropertyDescriptor?.DisplayName ?? "");
            return path == "" ? value : path;
        }
    }
}
