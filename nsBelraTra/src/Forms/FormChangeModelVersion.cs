/*
 * A modal dialog with two drop-down lists, filled from the lists the device exposes once it is
 * cast to its family base class. Each list starts on the device's current value, or on its first
 * entry if the current value is not listed. After the dialog closes, the caller reads the two
 * properties, which return the selected items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Offers the models and firmware versions of the device's own family, starting at the
    /// current ones. The main window makes the device anew with the choice when OK is pressed.
    /// </summary>
    public class FormChangeModelVersion : Form
    {
        private ComboBox comboModel;
        private ComboBox comboVersion;

        /// <summary>
        /// Returns null when the list is empty, because nothing can then be selected.
        /// </summary>
        public string ModelNumber { get { return (string)comboModel.SelectedItem; } }
        public string FirmwareVersion { get { return (string)comboVersion.SelectedItem; } }

        public FormChangeModelVersion(IObribexDevice dev)
        {
            // The cast throws InvalidCastException if dev does not derive from
            // clsObribexDeviceBase.
            Devices.clsObribexDeviceBase Family = (Devices.clsObribexDeviceBase)dev;

            Name = "FormChangeModelVersion";
            Text = "Change Model/Version";
            ClientSize = new Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            comboModel = AddChoice("Model:", 12, Family.SupportedModelNumbers.ToArray(), dev.ModelNumberString);
            comboVersion = AddChoice("Firmware version:", 44, Family.SupportedFirmwareVersions.ToArray(), dev.SoftwareFirmwareVersion);

            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(132, 82, 75, 26);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(213, 82, 75, 26);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Adds a caption label and a fixed-list combo box at the given vertical offset. The label
        /// sits 3 pixels lower so its text lines up with the combo's.
        /// </summary>
        ComboBox AddChoice(string Caption, int Top, string[] Choices, string Current)
        {
            Label lbl = new Label();
            lbl.Text = Caption;
            lbl.SetBounds(12, Top + 3, 110, 20);
            Controls.Add(lbl);

            ComboBox cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.SetBounds(128, Top, 160, 21);
            cb.Items.AddRange(Choices);
            // Assigning an item that is not in the list leaves SelectedIndex at -1. The next line
            // then falls back to the first entry; for example, an unlisted version selects the
            // first version.
            cb.SelectedItem = Current;
            if (cb.SelectedIndex < 0 && cb.Items.Count > 0)
                cb.SelectedIndex = 0;
            Controls.Add(cb);
            return cb;
        }
    }
}
