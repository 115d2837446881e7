using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Shows one parameter's value. Its Tag holds the parameter tag; clsCommon fills the text,
    /// colour, tooltip and menu and opens the edit dialog on click or Enter.
    /// </summary>
    public class TextBoxParam : TextBox
    {
        /// <summary>
        /// Keeps the box visible even while the device hides the parameter.
        /// </summary>
        public bool AlwaysShow { get; set; }
    }

    /// <summary>
    /// Names one parameter. Its Tag holds the parameter tag; clsCommon makes it a drag source and
    /// drop target for links and gives it the link menu.
    /// </summary>
    public class LabelParam : Label
    {
        /// <summary>
        /// Keeps the label visible even while the device hides the parameter.
        /// </summary>
        public bool AlwaysShow { get; set; }
    }
}
