// Stand-in for WELDEFEN.UIControls.ComboBox (outside control library, see README): the standard combo box with colour settings.
using System.Drawing;

namespace WELDEFEN.UIControls
{
    /// <summary>
    /// The WinForms ComboBox, drawn as usual; the three colours are kept but the border and the
    /// drop-down button are not owner-drawn.
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public Color BorderColor { get; set; } = Color.Gray;
        public Color ButtonBackColor { get; set; } = SystemColors.Control;
        public Color ButtonForeColor { get; set; } = SystemColors.ControlText;
    }
}
