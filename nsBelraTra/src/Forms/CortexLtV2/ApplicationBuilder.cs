using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms.CortexLtV2
{
    /// <summary>
    /// Wizard that sets up the Cortex LT application blocks. Its pages follow WizPages, each with
    /// one combo box per enum it asks about (the combo's Tag holds the enum's name), and pages
    /// that do not apply to the choices so far are skipped. Finish links the input chosen for each
    /// signal to the block input the signal feeds (the input's destination parameter gets that
    /// parameter's register address, as the emulation blocks follow it), sets the diameter
    /// method (00192) and enables PID 1 (00352) for a tension sensor. The application, unwinder,
    /// mode and dancer type only steer the pages: no parameter holds them.
    /// </summary>
    public class ApplicationBuilder : Form
    {
        private IObribexDevice _Device;
        private List<Panel> _Pages = new List<Panel>();
        private WizPages _Page;
        private Button buttonBack, buttonNext, buttonFinish;

        public ApplicationBuilder(IObribexDevice dev)
        {
            _Device = dev;
            Name = "ApplicationBuilder";
            Text = "Application Builder";
            ClientSize = new Size(460, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            AddPage(WizPages.INTRO, "This wizard links the controller's inputs to the winder blocks and sets the diameter calculation. Press Next to begin.");
            AddPage(WizPages.SELECT_APP, "Select the application.", typeof(ApplicationTypes));
            AddPage(WizPages.UNWINDER_TYPE, "Select the type of unwinder.", typeof(UnwinderTypes));
            AddPage(WizPages.VEL_TORQ, "Select velocity or torque control.", typeof(Modes));
            AddPage(WizPages.DIA_METHOD, "Select how the diameter is found.", typeof(DiaMethods));
            AddPage(WizPages.SENSOR, "Select the tension sensor.", typeof(Sensors));
            AddPage(WizPages.LINE_SPEED, "Select the input that gives the line speed (and, for the line revolutions method, counts the line revolutions).", typeof(SignalInputs));
            AddPage(WizPages.ROLL_SPEED, "Select the input that gives the roll speed (or, for the roll revolutions method, counts the roll revolutions).", typeof(SignalInputs));
            AddPage(WizPages.DIAMETER, "Select the input that gives the external diameter.", typeof(SignalInputs));
            AddPage(WizPages.DANCER_POSITION, "Select the dancer type and the input that gives the dancer position (or the load cell feedback).", typeof(DancerTypes), typeof(SignalInputs));
            AddPage(WizPages.TENSION_SETPOINT, "Select the input that gives the tension setpoint.", typeof(SignalInputs));
            AddPage(WizPages.BASE_TORQUE, "Select the input that gives the base torque.", typeof(SignalInputs));
            AddPage(WizPages.FINISH, "Press Finish to set the parameters.");

            buttonBack = AddButton("< Back", 130);
            buttonBack.Click += (s, e) => ShowPage(NextPage(-1));
            buttonNext = AddButton("Next >", 211);
            buttonNext.Click += (s, e) => ShowPage(NextPage(1));
            buttonFinish = AddButton("Finish", 292);
            buttonFinish.Click += (s, e) => { ApplyChoices(); DialogResult = DialogResult.OK; };
            Button buttonCancel = AddButton("Cancel", 373);
            buttonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = buttonCancel;

            ShowPage(WizPages.INTRO);
        }

        void AddPage(WizPages Page, string Prompt, params Type[] Enums)
        {
            Panel pnl = new Panel();
            pnl.Tag = Page;
            pnl.SetBounds(0, 0, 460, 196);
            pnl.Visible = false;

            Label lblPrompt = new Label();
            lblPrompt.Text = Prompt;
            lblPrompt.SetBounds(12, 12, 436, 48);
            pnl.Controls.Add(lblPrompt);

            int y = 68;
            foreach (Type EnumType in Enums)
            {
                Label lbl = new Label();
                lbl.Text = EnumType.Name + ":";
                lbl.SetBounds(12, y + 3, 110, 20);
                pnl.Controls.Add(lbl);

                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Tag = EnumType.Name;
                cb.SetBounds(128, y, 200, 21);
                foreach (object Value in Enum.GetValues(EnumType))
                    cb.Items.Add(Value);
                cb.SelectedIndex = 0;
                pnl.Controls.Add(cb);
                y += 32;
            }

            _Pages.Add(pnl);
            Controls.Add(pnl);
        }

        Button AddButton(string Caption, int Left)
        {
            Button Btn = new Button();
            Btn.Text = Caption;
            Btn.SetBounds(Left, 204, 75, 26);
            Controls.Add(Btn);
            return Btn;
        }

        /// <summary>
        /// The combo box of a page that holds the enum named EnumName.
        /// </summary>
        internal ComboBox GetCombo(WizPages Page, string EnumName)
        {
            foreach (Panel pnl in _Pages)
            {
                if ((WizPages)pnl.Tag != Page)
                    continue;
                foreach (Control c in pnl.Controls)
                {
                    if (c is ComboBox && (string)c.Tag == EnumName)
                        return (ComboBox)c;
                }
            }
            return null;
        }

        T Choice<T>(WizPages Page)
        {
            return (T)GetCombo(Page, typeof(T).Name).SelectedItem;
        }

        /// <summary>
        /// Whether a page asks anything for the choices made so far.
        /// </summary>
        bool PageApplies(WizPages Page)
        {
            DiaMethods Method = Choice<DiaMethods>(WizPages.DIA_METHOD);
            Sensors Sensor = Choice<Sensors>(WizPages.SENSOR);
            Modes Mode = Choice<Modes>(WizPages.VEL_TORQ);

            switch (Page)
            {
                case WizPages.UNWINDER_TYPE:
                    return Choice<ApplicationTypes>(WizPages.SELECT_APP) == ApplicationTypes.UNWINDER;
                case WizPages.ROLL_SPEED:
                    return Method == DiaMethods.LINE_ROLL_SPEED || Method == DiaMethods.ROLL_REVOLUTIONS;
                case WizPages.DIAMETER:
                    return Method == DiaMethods.EXTERNAL;
                case WizPages.DANCER_POSITION:
                    return Sensor == Sensors.DANCER || Sensor == Sensors.LOADCELL;
                case WizPages.TENSION_SETPOINT:
                case WizPages.BASE_TORQUE:
                    return Mode == Modes.TORQUE;
                default:
                    return Page != WizPages.NONE;
            }
        }

        WizPages NextPage(int Step)
        {
            WizPages Page = _Page + Step;
            while (Page > WizPages.INTRO && Page < WizPages.FINISH && !PageApplies(Page))
                Page += Step;
            return Page;
        }

        void ShowPage(WizPages Page)
        {
            _Page = Page;
            foreach (Panel pnl in _Pages)
                pnl.Visible = ((WizPages)pnl.Tag == Page);
            buttonBack.Enabled = (Page != WizPages.INTRO);
            buttonNext.Enabled = (Page != WizPages.FINISH);
            buttonFinish.Enabled = (Page == WizPages.FINISH);
        }

        /// <summary>
        /// The signal a page's input carries for the choices made.
        /// </summary>
        SignalFunctions PageSignal(WizPages Page)
        {
            DiaMethods Method = Choice<DiaMethods>(WizPages.DIA_METHOD);

            switch (Page)
            {
                case WizPages.LINE_SPEED:
                    return (Method == DiaMethods.LINE_REVOLUTIONS) ? SignalFunctions.LINE_SPEED_AND_REVOLUTIONS : SignalFunctions.LINE_SPEED;
                case WizPages.ROLL_SPEED:
                    return (Method == DiaMethods.ROLL_REVOLUTIONS) ? SignalFunctions.ROLL_REVOLUTIONS : SignalFunctions.ROLL_SPEED;
                case WizPages.DIAMETER:
                    return SignalFunctions.EXT_DIAMETER;
                case WizPages.DANCER_POSITION:
                    return (Choice<Sensors>(WizPages.SENSOR) == Sensors.LOADCELL) ? SignalFunctions.LOADCELL_FEEDBACK : SignalFunctions.DANCER_POSITION;
                case WizPages.TENSION_SETPOINT:
                    return SignalFunctions.TENSION_SETPOINT;
                case WizPages.BASE_TORQUE:
                    return SignalFunctions.BASE_TORQUE;
                default:
                    return SignalFunctions.NONE;
            }
        }

        /// <summary>
        /// The block input a signal feeds: line speed 00190 (roll speed and diameter calculators),
        /// external roll speed 00504 and external diameter 00198 (diameter calculator), PID 1
        /// feedback 00360, tension setpoint 00203 (taper tension calculator), torque sum 00518
        /// (torque calculator). Revolutions are counted, not linked: null.
        /// </summary>
        static string SignalTarget(SignalFunctions Signal)
        {
            switch (Signal)
            {
                case SignalFunctions.LINE_SPEED:
                case SignalFunctions.LINE_SPEED_AND_REVOLUTIONS:
                    return "00190";
                case SignalFunctions.ROLL_SPEED:
                    return "00504";
                case SignalFunctions.EXT_DIAMETER:
                    return "00198";
                case SignalFunctions.DANCER_POSITION:
                case SignalFunctions.DANCER_FEEDBACK:
                case SignalFunctions.LOADCELL_FEEDBACK:
                    return "00360";
                case SignalFunctions.TENSION_SETPOINT:
                    return "00203";
                case SignalFunctions.BASE_TORQUE:
                    return "00518";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets the parameters the choices select; pages that do not apply are ignored, and
        /// NO_SELECTION / NONE leave a parameter as it is.
        /// </summary>
        internal void ApplyChoices()
        {
            DiaMethods Method = Choice<DiaMethods>(WizPages.DIA_METHOD);
            if (Method != DiaMethods.NO_SELECTION)
            {
                // DIAMETER_SELECT: NONE 0, EXTERNAL 1, ROLLREVS 2, LINEREVS 3, LINE_ROLL 4
                _Device["00192"].Value = (int)Method - (int)DiaMethods.NONE;
            }

            Sensors Sensor = Choice<Sensors>(WizPages.SENSOR);
            if (Sensor != Sensors.NO_SELECTION)
            {
                // PID 1 closes the loop on the sensor.
                _Device["00352"].Value = (Sensor == Sensors.NONE) ? 0 : 1;
            }

            for (WizPages Page = WizPages.LINE_SPEED; Page < WizPages.FINISH; Page++)
            {
                if (PageApplies(Page))
                    LinkInput(Choice<SignalInputs>(Page), PageSignal(Page));
            }
        }

        /// <summary>
        /// Points the input's destination at the signal's block input; for a counted signal on a
        /// frequency input, also points its counter at the diameter calculator's revolutions
        /// (00196) and enables the counter.
        /// </summary>
        void LinkInput(SignalInputs Input, SignalFunctions Signal)
        {
            if (Input == SignalInputs.NONE)
                return;

            string Target = SignalTarget(Signal);
            if (Target != null)
            {
                // Analog inputs 1-4: 00039-00042; frequency inputs 1-2: 00067/00068.
                string DestTag = (Input <= SignalInputs.AIN4)
                    ? (39 + (int)Input - (int)SignalInputs.AIN1).ToString("00000")
                    : (67 + (int)Input - (int)SignalInputs.FIN1).ToString("00000");
                _Device[DestTag].Value = _Device[Target].RegisterAddress;
            }

            bool Counted = Signal == SignalFunctions.ROLL_REVOLUTIONS || Signal == SignalFunctions.LINE_REVOLUTIONS || Signal == SignalFunctions.LINE_SPEED_AND_REVOLUTIONS;
            if (Counted && Input >= SignalInputs.FIN1)
            {
                // Counter 1 (frequency input 1): destination 00555, enable 00556;
                // counter 2 (frequency input 2): destination 00083, enable 00086.
                bool First = (Input == SignalInputs.FIN1);
                _Device[First ? "00555" : "00083"].Value = _Device["00196"].RegisterAddress;
                _Device[First ? "00556" : "00086"].Value = 1;
            }
        }
    }
}
