/*
 * Builds the settings rows in code from a snapshot of the passed clsComSettings. When online, it
 * disables every input and the OK button but leaves the labels and the Cancel/Close button
 * enabled. The OK handler copies each control back into the properties and sets DialogResult to
 * OK, which closes the modal dialog. Cancel leaves the properties at their starting values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WSMBS;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Options > Communications. The properties start as the settings passed in and change only on
    /// OK, because the caller copies them back after any close. While online every field is
    /// read-only.
    /// </summary>
    public class FormPC_Comms : Form
    {
        private readonly ComboBox comboBoxConnectionMethod = new ComboBox();
        private readonly NumericUpDown numericComPort = new NumericUpDown();
        private readonly ComboBox comboBoxBaudRate = new ComboBox();
        private readonly ComboBox comboBoxParity = new ComboBox();
        private readonly ComboBox comboBoxStopBits = new ComboBox();
        private readonly NumericUpDown numericDeviceAddress = new NumericUpDown();
        private readonly NumericUpDown[] numericIp = new NumericUpDown[4];
        private readonly NumericUpDown numericIpPort = new NumericUpDown();

        public int ComPort { get; private set; }
        public byte DeviceAddress { get; private set; }
        public int BaudRate { get; private set; }
        public Parity Parity { get; private set; }
        public int StopBits { get; private set; }
        public byte[] IpAddress { get; private set; }
        public ushort IpPort { get; private set; }
        public clsComSettings.CONNECTION_METHOD ConnectionMethod { get; private set; }

        public FormPC_Comms(clsComSettings Settings, bool Online)
        {
            ComPort = Settings.ComPort;
            DeviceAddress = Settings.DeviceAddress;
            BaudRate = Settings.BaudRate;
            Parity = Settings.Parity;
            StopBits = Settings.StopBits;
            // The array is cloned so edits never touch the caller's settings. Indices 0 to 3 are
            // read below, so it must hold at least four bytes.
            IpAddress = (byte[])Settings.IpAddress.Clone();
            IpPort = Settings.IpPort;
            ConnectionMethod = Settings.ConnectionMethod;

            Name = "FormPC_Comms";
            Text = Online ? "Communications (online: view only)" : "Communications";
            ClientSize = new Size(350, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            comboBoxConnectionMethod.Items.AddRange(new object[] { "USB", "Serial", "Ethernet" });
            // The enum value is used directly as the list index, so the list order must match
            // CONNECTION_METHOD's values.
            comboBoxConnectionMethod.SelectedIndex = (int)ConnectionMethod;
            AddRow("Connection method:", comboBoxConnectionMethod, 12);

            SetRange(numericComPort, 1, 255, ComPort);
            AddRow("COM port:", numericComPort, 44);

            comboBoxBaudRate.Items.AddRange(new object[] { 2400, 4800, 9600, 19200, 38400, 57600, 76800, 115200 });
            // Matching is by boxed int equality. A rate not in the list leaves nothing selected,
            // and OK then keeps the original BaudRate.
            comboBoxBaudRate.SelectedItem = BaudRate;
            AddRow("Baud rate:", comboBoxBaudRate, 76);

            // Listed by name in the enum's order (None, Odd, Even), since Parity.none shares None's value.
            comboBoxParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            comboBoxParity.SelectedIndex = (int)Parity;
            AddRow("Parity:", comboBoxParity, 108);

            comboBoxStopBits.Items.AddRange(new object[] { 1, 2 });
            // As with the baud rate, a value other than 1 or 2 leaves nothing selected, and OK
            // keeps the original StopBits.
            comboBoxStopBits.SelectedItem = StopBits;
            AddRow("Stop bits:", comboBoxStopBits, 140);

            SetRange(numericDeviceAddress, 1, 255, DeviceAddress);
            AddRow("Device address:", numericDeviceAddress, 172);

            Label LabelIp = new Label();
            LabelIp.SetBounds(12, 207, 120, 20);
            LabelIp.Text = "IP address:";
            Controls.Add(LabelIp);
            for (int i = 0; i < 4; i++)
            {
                numericIp[i] = new NumericUpDown();
                SetRange(numericIp[i], 0, 255, IpAddress[i]);
                numericIp[i].SetBounds(140 + i * 50, 204, 48, 24);
                Controls.Add(numericIp[i]);
            }

            SetRange(numericIpPort, 0, 65535, IpPort);
            AddRow("IP port:", numericIpPort, 236);

            // This loop runs before OK and Cancel are added, so neither button is affected. OK is
            // disabled separately, and Cancel stays usable to close the dialog.
            foreach (Control Ctrl in Controls)
            {
                if (!(Ctrl is Label))
                    Ctrl.Enabled = !Online;
            }

            Button buttonOK = new Button();
            buttonOK.SetBounds(174, 266, 80, 26);
            buttonOK.Text = "OK";
            buttonOK.Enabled = !Online;
            buttonOK.Click += buttonOK_Click;
            Controls.Add(buttonOK);
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(260, 266, 80, 26);
            buttonCancel.Text = Online ? "Close" : "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        void AddRow(string Caption, Control Ctrl, int Top)
        {
            Label Lbl = new Label();
            Lbl.SetBounds(12, Top + 3, 120, 20);
            Lbl.Text = Caption;
            Controls.Add(Lbl);
            Ctrl.SetBounds(140, Top, 198, 24);
            if (Ctrl is ComboBox)
                ((ComboBox)Ctrl).DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(Ctrl);
        }

        /// <summary>
        /// Minimum and Maximum are set before Value, and Value is clamped into range. For example,
        /// a stored COM port of 0 shows as 1, and an IP port above 65535 shows as 65535.
        /// </summary>
        static void SetRange(NumericUpDown Numeric, int Min, int Max, int Value)
        {
            Numeric.Minimum = Min;
            Numeric.Maximum = Max;
            Numeric.Value = Math.Max(Min, Math.Min(Max, Value));
        }

        /// <summary>
        /// Copies every control into the properties before setting DialogResult. The byte and
        /// ushort casts fit because of the ranges set above: 1 to 255 for the address and 0 to
        /// 65535 for the port.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ConnectionMethod = (clsComSettings.CONNECTION_METHOD)comboBoxConnectionMethod.SelectedIndex;
            ComPort = (int)numericComPort.Value;
            if (comboBoxBaudRate.SelectedItem != null)
                BaudRate = (int)comboBoxBaudRate.SelectedItem;
            Parity = (Parity)comboBoxParity.SelectedIndex;
            if (comboBoxStopBits.SelectedItem != null)
                StopBits = (int)comboBoxStopBits.SelectedItem;
            DeviceAddress = (byte)numericDeviceAddress.Value;
            // A fresh array replaces the clone, so a reference handed out earlier is not changed.
            IpAddress = new byte[4];
            for (int i = 0; i < 4; i++)
                IpAddress[i] = (byte)numericIp[i].Value;
            IpPort = (ushort)numericIpPort.Value;
            // Setting DialogResult on a modal form closes it. The OK button has no DialogResult of
            // its own, so the form closes only after the copy above has finished.
            DialogResult = DialogResult.OK;
        }
    }
}
