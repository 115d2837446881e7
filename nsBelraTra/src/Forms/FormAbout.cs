/*
 * Builds a fixed-size modal About dialog entirely in code: the product name in bold, the version
 * with anything from '+' onward dropped, and one OK button. That button is both the accept and the
 * cancel button, so Enter and Esc both close the dialog with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Help > About: the product name and version, with the main window's icon.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout(Form MainForm)
        {
            Name = "FormAbout";
            Text = "About " + Application.ProductName;
            // MainForm is only used for its icon, but it must not be null or this line throws.
            Icon = MainForm.Icon;
            ClientSize = new Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label LabelProduct = new Label();
            LabelProduct.SetBounds(12, 14, 276, 22);
            // The bold font is derived from the form's own font, so it keeps that face and size.
            LabelProduct.Font = new Font(Font, FontStyle.Bold);
            LabelProduct.Text = Application.ProductName;
            Controls.Add(LabelProduct);

            // Split('+')[0] returns the whole string when there is no '+'. For example, "1.4.2"
            // stays "1.4.2", and "1.4.2+abc" becomes "1.4.2".
            Label LabelVersion = new Label();
            LabelVersion.SetBounds(12, 40, 276, 20);
            // The build appends "+<source revision>" to the version; only the number is shown.
            LabelVersion.Text = "Version " + Application.ProductVersion.Split('+')[0];
            Controls.Add(LabelVersion);

            Button buttonOK = new Button();
            buttonOK.SetBounds(208, 72, 80, 26);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            // Setting the OK button as CancelButton too means Esc also yields DialogResult.OK.
            CancelButton = buttonOK;
        }
    }
}
