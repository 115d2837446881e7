/*
 * Three-way modal prompt: the caller shows it, then reads Choice after it closes. Each button
 * stores its own enumChoice and closes the form, so Choice holds the button that was pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Asked when going online: read the drive's parameters into the program, or write the
    /// program's parameters to the drive. Choice stays CANCEL unless Read or Write is pressed.
    /// </summary>
    public class FormReadWriteCancel : Form
    {
        public enumChoice Choice { get; private set; }

        public FormReadWriteCancel(IObribexDevice Device)
        {
            // Set first so that closing from the title bar, without any button, still reports
            // CANCEL.
            Choice = enumChoice.CANCEL;

            Name = "FormReadWriteCancel";
            Text = "Go Online";
            ClientSize = new Size(390, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label Prompt = new Label();
            Prompt.SetBounds(12, 10, 366, 40);
            Prompt.Text = "Read the parameters from the " + Device.ShortName + " " + Device.DeviceType + ", or write the present parameters to it?";
            Controls.Add(Prompt);

            AddButton("Read", Device.BitmapRead, 12, enumChoice.READ);
            AddButton("Write", Device.BitmapWrite, 138, enumChoice.WRITE);
            Button buttonCancel = AddButton("Cancel", null, 264, enumChoice.CANCEL);
            // Esc clicks Cancel, which keeps CANCEL.
            CancelButton = buttonCancel;
        }

        Button AddButton(string Caption, Image Picture, int Left, enumChoice Value)
        {
            Button Btn = new Button();
            // All buttons share a top of 62 and a width of 114. Lefts of 12, 138 and 264 leave
            // 12-pixel gaps, and 264 + 114 = 378 leaves 12 pixels to the 390-wide client edge.
            Btn.SetBounds(Left, 62, 114, 36);
            Btn.Text = Caption;
            // Cancel passes null, so it shows text only.
            if (Picture != null)
            {
                Btn.Image = Picture;
                Btn.ImageAlign = ContentAlignment.MiddleLeft;
                Btn.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            // The lambda captures this call's Value, so each button sets its own choice.
            Btn.Click += (s, e) => { Choice = Value; Close(); };
            Controls.Add(Btn);
            return Btn;
        }
    }
}
