using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using nsBelraTra.Devices;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Edits one parameter's value. List parameters pick a text from a drop-down; numeric ones
    /// take the value in their units, e.g. "12.50" with 2 decimals is the raw value 1250. OK
    /// assigns the raw value to the parameter, which queues the write while online; a value that
    /// is not a number or lies outside Min..Max is refused and the dialog stays open. Cancel
    /// changes nothing.
    /// </summary>
    public class FormParameterEdit : Form
    {
        private IObribexDevice _Device;
        private string _Tag;
        private ComboBox comboBoxValue;
        private TextBox textBoxValue;
        private List<int> _ListValues = new List<int>();

        public FormParameterEdit(IObribexDevice Device, string Tag)
        {
            _Device = Device;
            _Tag = Tag;
            clsParameter Param = _Device[_Tag];
            bool IsList = (Param.Units & UnitsType.NonNumeric) != 0;

            Name = "FormParameterEdit";
            Text = "Edit " + Param.Tag;
            ClientSize = new Size(380, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            int y = 12;
            AddRow("Tag:", Param.Tag, ref y);
            AddRow("Name:", Param.FullName, ref y);
            // A link selector's range spans every register address; its drop-down lists what may
            // be chosen.
            if (Param.Units != UnitsType.SRC_TAG && Param.Units != UnitsType.DEST_TAG)
                AddRow("Range:", Param.FormattedMin + " .. " + Param.FormattedMax, ref y);
            AddRow("Units:", IsList ? "(list)" : Param.GetUnits(Param.Units, 0).Trim(), ref y);

            Label lblValue = new Label();
            lblValue.SetBounds(12, y + 3, 60, 20);
            lblValue.Text = "Value:";
            Controls.Add(lblValue);

            if (IsList)
            {
                comboBoxValue = new ComboBox();
                comboBoxValue.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBoxValue.SetBounds(80, y, 288, 21);
                FillList(Param);
                comboBoxValue.SelectedIndex = _ListValues.IndexOf(Param.Value);
                Controls.Add(comboBoxValue);
            }
            else
            {
                textBoxValue = new TextBox();
                textBoxValue.SetBounds(80, y, 288, 20);
                textBoxValue.Text = FormatRaw(Param.Value, Param.DecimalPlaces);
                Controls.Add(textBoxValue);
            }

            Button btnOK = new Button();
            btnOK.SetBounds(212, 150, 75, 26);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(buttonOK_Click);
            Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.SetBounds(293, 150, 75, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnCancel);

            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        void AddRow(string Caption, string Value, ref int y)
        {
            Label lblCaption = new Label();
            lblCaption.SetBounds(12, y, 60, 20);
            lblCaption.Text = Caption;
            Controls.Add(lblCaption);

            Label lblValue = new Label();
            lblValue.SetBounds(80, y, 288, 20);
            lblValue.Text = Value;
            Controls.Add(lblValue);

            y += 24;
        }

        /// <summary>
        /// One entry per value Min..Max. Link parameters (source/destination tags) span every
        /// register address, so only 0 (no link) and the addresses of the device's other
        /// parameters are listed for them.
        /// </summary>
        void FillList(clsParameter Param)
        {
            if (Param.Units == UnitsType.SRC_TAG || Param.Units == UnitsType.DEST_TAG)
            {
                if (Param.Min <= 0 && Param.Max >= 0)
                    _ListValues.Add(0);
                foreach (clsParameter p in _Device.Params.Values.OrderBy(p => p.RegisterAddress))
                {
                    if (p.RegisterAddress != 0 && p.RegisterAddress >= Param.Min && p.RegisterAddress <= Param.Max && p.Tag != Param.Tag)
                        _ListValues.Add(p.RegisterAddress);
                }
            }
            else
            {
                for (int i = Param.Min; i <= Param.Max; i++)
                    _ListValues.Add(i);
            }

            foreach (int i in _ListValues)
                comboBoxValue.Items.Add(Param.GetUnits(Param.Units, i));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            clsParameter Param = _Device[_Tag];
            int Raw;

            if (comboBoxValue != null)
            {
                // A value that is not in the list leaves nothing selected until one is chosen.
                if (comboBoxValue.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "Choose a value from the list.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Raw = _ListValues[comboBoxValue.SelectedIndex];
            }
            else
            {
                if (!TryConvertToRaw(textBoxValue.Text, Param.DecimalPlaces, out Raw))
                {
                    MessageBox.Show(this, "\"" + textBoxValue.Text + "\" is not a number with at most " + Param.DecimalPlaces + " decimal places.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (Raw < Param.Min || Raw > Param.Max)
            {
                MessageBox.Show(this, "The value must lie between " + Param.FormattedMin + " and " + Param.FormattedMax + ".",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The same value is not assigned again, so no write is queued for it.
            if (Raw != Param.Value)
                Param.Value = Raw;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The raw value as a number in its units, without a units suffix: 1250 with 2 decimals
        /// gives "12.50".
        /// </summary>
        internal static string FormatRaw(int Raw, int DecimalPlaces)
        {
            decimal Scale = 1;
            for (int i = 0; i < DecimalPlaces; i++)
                Scale *= 10;
            return ((decimal)Raw / Scale).ToString("F" + Math.Max(0, DecimalPlaces), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns a value typed in its units into the raw register value: "12.50", "12.5" or "12"
        /// with 2 decimals give 1250, "-0.05" gives -5. Fails for text that is not a number, that
        /// has more decimals than DecimalPlaces, or whose raw value does not fit an int.
        /// </summary>
        internal static bool TryConvertToRaw(string Text, int DecimalPlaces, out int Raw)
        {
            Raw = 0;
            decimal Number;
            if (!decimal.TryParse(Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite,
                CultureInfo.InvariantCulture, out Number))
                return false;

            for (int i = 0; i < DecimalPlaces; i++)
                Number *= 10;

            if (Number != decimal.Truncate(Number) || Number < int.MinValue || Number > int.MaxValue)
                return false;

            Raw = (int)Number;
            return true;
        }
    }
}
