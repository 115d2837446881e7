/*
 * Edits the device's Notes live: every change to the text box is written straight back to the
 * device and marks its file as needing saving. There is no OK or Cancel, so closing the window
 * keeps whatever was typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Tools > Notes: free text kept with the device and saved in its file.
    /// </summary>
    public class FormNotes : Form
    {
        private readonly IObribexDevice _Device;
        private readonly TextBox textBoxNotes = new TextBox();

        public FormNotes(IObribexDevice Device)
        {
            _Device = Device;

            Name = "FormNotes";
            Text = "Notes";
            ClientSize = new Size(400, 260);

            textBoxNotes.Multiline = true;
            textBoxNotes.AcceptsReturn = true;
            textBoxNotes.ScrollBars = ScrollBars.Vertical;
            textBoxNotes.Dock = DockStyle.Fill;
            textBoxNotes.Text = _Device.Notes;
            // The handler is attached after the existing notes are loaded, so opening the window
            // does not by itself mark the file as needing saving.
            textBoxNotes.TextChanged += textBoxNotes_TextChanged;
            Controls.Add(textBoxNotes);
        }

        private void textBoxNotes_TextChanged(object sender, EventArgs e)
        {
            _Device.Notes = textBoxNotes.Text;
            _Device.FileNeedsSaving = true;
        }
    }
}
