// Stand-in for WELDEFEN.UIControls.Panel (outside control library, see README): an owner-drawn container with a rounded border.
namespace WELDEFEN.UIControls
{
    /// <summary>A container: children are added to Controls and dock inside Padding.</summary>
    public class Panel : UIControl
    {
    }
}
