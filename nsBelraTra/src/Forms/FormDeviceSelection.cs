/*
 * A modal dialog that picks a drive family, model and firmware version, either by hand or by
 * asking the connected drive. Three parallel arrays tie each family name to its product id and to
 * a base instance that supplies the model and version lists. Choosing a family refills the other
 * two lists. "Read From Device" opens the Modbus master, checks the drive's identity reply,
 * selects the reported family, model and version, and closes the connection. The caller reads the
 * three text properties after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using nsBelraTra.Devices;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Picks the drive family, model and firmware version of a new device. Each family's models
    /// and versions come from its base class.
    /// </summary>
    public class FormDeviceSelection : Form
    {
        // Kept for reading the family, model and version from the connected drive.
        private readonly byte _DeviceAddress;
        /// <summary>
        /// This Modbus master is opened and closed only inside ReadConnectedDevice.
        /// </summary>
        private readonly clsModbusMaster _ModbusMaster;

        private readonly ComboBox comboBoxDevice = new ComboBox();
        private readonly ComboBox comboBoxModel = new ComboBox();
        private readonly ComboBox comboBoxVersion = new ComboBox();

        /// <summary>
        /// _Families, _FamilyIds and _FamilyBases are parallel: position i in each is the same
        /// family, and the combo index is used as the index into all three. Their lengths and order
        /// must stay in step.
        /// </summary>
        private readonly string[] _Families = { "Elite Pro V3", "Cortex LT V2", "Trooper Pro" };
        private readonly ProductIds[] _FamilyIds = { ProductIds.idEliteProV3, ProductIds.idCortexLTV2, ProductIds.idTrooperPro };
        /// <summary>
        /// These instances are used only for their model and version lists, their USB search string
        /// and for reading a drive's model and version.
        /// </summary>
        private readonly clsObribexDeviceBase[] _FamilyBases =
        {
            new Devices.EliteProV3.clsEliteProV3Base(),
            new Devices.CortexLtV2.clsCortexLtV2Base(),
            new Devices.TrooperPro.clsTrooperProBase()
        };

        public FormDeviceSelection(byte DeviceAddress, clsModbusMaster ModbusMaster)
        {
            _DeviceAddress = DeviceAddress;
            _ModbusMaster = ModbusMaster;

            Name = "FormDeviceSelection";
            Text = "Device Selection";
            ClientSize = new Size(320, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            AddRow("Device:", comboBoxDevice, 12);
            AddRow("Model:", comboBoxModel, 44);
            AddRow("Firmware Version:", comboBoxVersion, 76);

            Button buttonRead = new Button();
            buttonRead.SetBounds(12, 112, 120, 26);
            buttonRead.Text = "Read From Device";
            buttonRead.Click += buttonRead_Click;
            Controls.Add(buttonRead);

            Button buttonOK = new Button();
            buttonOK.SetBounds(144, 112, 80, 26);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            Controls.Add(buttonOK);
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(230, 112, 80, 26);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // The handler is attached before SelectedIndex is set to 0, so that assignment fills
            // the model and version lists for the first family.
            comboBoxDevice.Items.AddRange(_Families);
            comboBoxDevice.SelectedIndexChanged += comboBoxDevice_SelectedIndexChanged;
            comboBoxDevice.SelectedIndex = 0;
        }

        /// <summary>
        /// For a DropDownList combo, Text is the selected item's text, or "" when nothing is
        /// selected.
        /// </summary>
        public string Device { get { return comboBoxDevice.Text; } }
        public string ModelNumber { get { return comboBoxModel.Text; } }
        public string FirmwareVersion { get { return comboBoxVersion.Text; } }

        void AddRow(string Caption, ComboBox Combo, int Top)
        {
            Label Lbl = new Label();
            Lbl.SetBounds(12, Top + 3, 110, 20);
            Lbl.Text = Caption;
            Controls.Add(Lbl);
            Combo.SetBounds(126, Top, 184, 24);
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(Combo);
        }

        /// <summary>
        /// Lists the chosen family's models (first selected) and versions (latest selected).
        /// </summary>
        private void comboBoxDevice_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Called on each family change, including the ones ReadConnectedDevice makes.
            clsObribexDeviceBase Base = _FamilyBases[comboBoxDevice.SelectedIndex];
            Fill(comboBoxModel, Base.SupportedModelNumbers, 0);
            // The last element is taken as the latest version. If the list is empty, Count - 1 is
            // -1, but Fill then sets no selection.
            Fill(comboBoxVersion, Base.SupportedFirmwareVersions, Base.SupportedFirmwareVersions.Count - 1);
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            // The read blocks the UI thread, so the wait cursor shows until it returns.
            Cursor.Current = Cursors.WaitCursor;
            string Message = ReadConnectedDevice();
            Cursor.Current = Cursors.Default;

            // An empty message means success, so nothing is shown.
            if (Message != "")
                MessageBox.Show(this, Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Connects with the communication settings, selects the family, model and firmware
        /// version the connected drive reports, and closes the connection again. Returns "" on
        /// success, else what went wrong.
        /// </summary>
        internal string ReadConnectedDevice()
        {
            clsObribexDeviceBase Base = _FamilyBases[comboBoxDevice.SelectedIndex];

            // The connection settings are updated for the chosen family's USB search string. A
            // result of -1 means the device was not found, -2 means an invalid COM port, and any
            // other non-zero value means a general failure. Open is only attempted when the result
            // is 0.
            int Result = _ModbusMaster.UpdateModbusConnectionSettings(Base.UsbSearchString);
            if (Result == -1)
                return "Error! " + _Families[comboBoxDevice.SelectedIndex] + " device not found.  Please ensure USB cable is attached and driver is installed properly (i.e. Device Manager).";
            if (Result == -2)
                return "Invalid Com Port Selected.  Please select a valid port in Options->Communications.";
            if (Result != 0 || _ModbusMaster.Open() != clsModbusMaster.RESULT.SUCCESS)
                return "Cannot connect to the device.  Check cabling and com settings.\n\nSpecific Error: " + _ModbusMaster.GetLastErrorString();

            // Every return past this point has an open connection, and the finally block closes
            // it.
            try
            {
                byte Count;
                byte[] Data = new byte[20];
                // The reply fills a 20-byte buffer. Byte 0 is read as the product id, and the 7
                // bytes from offset 2 must read "OBRIBEX" in UTF-8.
                if (_ModbusMaster.ReportSlaveID(_DeviceAddress, out Count, Data) != clsModbusMaster.RESULT.SUCCESS || Encoding.UTF8.GetString(Data, 2, 7) != "OBRIBEX")
                    return "Attached device is not recognized!";

                // Array.IndexOf returns -1 for a product id that is not in _FamilyIds, which is
                // reported as unsupported.
                int Family = Array.IndexOf(_FamilyIds, (ProductIds)Data[0]);
                if (Family < 0)
                    return "Attached Obribex device is not supported.";
                // This must come before the Contains checks, because changing the index refills
                // the model and version lists for that family. If Family is already selected, no
                // event fires, and the lists already belong to that family.
                comboBoxDevice.SelectedIndex = Family;

                string Model;
                string Version;
                if (!_FamilyBases[Family].ReadDriveModelAndVersion(_ModbusMaster, _DeviceAddress, out Model, out Version))
                    return "Failed to read the device's model and firmware version.";
                // If the reported model or version is not in the lists, the family's defaults stay
                // selected and the message names the values that were read.
                if (!comboBoxModel.Items.Contains(Model) || !comboBoxVersion.Items.Contains(Version))
                    return "The attached " + _Families[Family] + " (" + Model + ", V" + Version + ") is not supported.";

                comboBoxModel.SelectedItem = Model;
                comboBoxVersion.SelectedItem = Version;
                return "";
            }
            finally
            {
                _ModbusMaster.Close();
            }
        }

        /// <summary>
        /// Replaces the items. Selected must be a valid index whenever Items is not empty.
        /// </summary>
        static void Fill(ComboBox Combo, List<string> Items, int Selected)
        {
            Combo.Items.Clear();
            Combo.Items.AddRange(Items.ToArray());
            if (Items.Count > 0)
                Combo.SelectedIndex = Selected;
        }
    }
}
