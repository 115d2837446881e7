/*
 * A modal three-way prompt that names both drive descriptions and asks about motor data. Each
 * button stores its own MotorDataSelectionType in MotorDataSelection and closes the form. The
 * caller reads the property after the dialog returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Asked before a write-all when the file's drive model differs from the attached drive's:
    /// include the file's motor data, leave it out, or abort.
    /// </summary>
    public class FormMotorDataPrompt : Form
    {
        /// <summary>
        /// If the window is closed from its title bar, the property keeps the enum type's default
        /// value.
        /// </summary>
        public MotorDataSelectionType MotorDataSelection { get; private set; }

        public FormMotorDataPrompt(string LoadDriveDesc, string ActualDriveDesc)
        {
            Name = "FormMotorDataPrompt";
            Text = "Motor Data";
            ClientSize = new Size(420, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            Label Prompt = new Label();
            Prompt.SetBounds(12, 10, 396, 60);
            Prompt.Text = "The file is for a " + LoadDriveDesc + " but the attached drive is a " + ActualDriveDesc + ".  Write the file's motor data to the drive?";
            Controls.Add(Prompt);

            AddButton("Include", 12, MotorDataSelectionType.INCLUDE_MOTOR_DATA);
            AddButton("Exclude", 150, MotorDataSelectionType.EXCLUDE_MOTOR_DATA);
            AddButton("Abort", 288, MotorDataSelectionType.ABORT);
        }

        /// <summary>
        /// Each call's lambda captures its own Selection argument, so every button records a
        /// different choice. The buttons set no DialogResult; they close the form directly.
        /// </summary>
        void AddButton(string Caption, int Left, MotorDataSelectionType Selection)
        {
            Button Btn = new Button();
            Btn.SetBounds(Left, 80, 120, 28);
            Btn.Text = Caption;
            Btn.Click += (s, e) => { MotorDataSelection = Selection; Close(); };
            Controls.Add(Btn);
        }
    }
}
