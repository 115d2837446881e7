// The Trooper Pro block windows: each names its window and the blocks it lists (the first two
// characters of the tags, e.g. B1 for B1.01-B1.04).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nsBelraTra.Forms.TrooperPro
{
    /// <summary>
    /// Single-block windows pass index 0. Indexed windows pass the same number that they append to
    /// the block letter.
    /// </summary>
    public class FormA1Options : FormBlockBase
    {
        public FormA1Options(IObribexDevice dev)
            : base(dev, "FormA1Options", 0, "A1")
        {
        }
    }

    /// <summary>
    /// Digital inputs 1 to 5 (blocks B1-B5).
    /// </summary>
    public class FormBDigitalInput : FormBlockBase
    {
        /// <summary>
        /// There is no range check here: Index 3 gives block "B3", and any other int, 0 included,
        /// is passed through the same way.
        /// </summary>
        public FormBDigitalInput(IObribexDevice dev, int Index)
            : base(dev, "FormBDigitalInput", Index, "B" + Index)
        {
        }
    }

    /// <summary>
    /// B6 has its own class and takes no index, unlike B1-B5.
    /// </summary>
    public class FormB6FreqInput : FormBlockBase
    {
        public FormB6FreqInput(IObribexDevice dev)
            : base(dev, "FormB6FreqInput", 0, "B6")
        {
        }
    }

    /// <summary>
    /// Analog inputs 1 and 2 (blocks C1-C2).
    /// </summary>
    public class FormCAnalogInput : FormBlockBase
    {
        /// <summary>
        /// As with the digital inputs, the block name is the letter plus Index, so 2 gives "C2".
        /// </summary>
        public FormCAnalogInput(IObribexDevice dev, int Index)
            : base(dev, "FormCAnalogInput", Index, "C" + Index)
        {
        }
    }

    /// <summary>
    /// Relay outputs 1 and 2 (blocks D1-D2).
    /// </summary>
    public class FormDRelayOutput : FormBlockBase
    {
        /// <summary>
        /// Both relays share the form name "FormDRelayOutput"; only Index and the block string
        /// differ between them.
        /// </summary>
        public FormDRelayOutput(IObribexDevice dev, int Index)
            : base(dev, "FormDRelayOutput", Index, "D" + Index)
        {
        }
    }

    /// <summary>
    /// Analog outputs 1 and 2 (blocks E1-E2).
    /// </summary>
    public class FormEAnalogOutput : FormBlockBase
    {
        /// <summary>
        /// Index 2 gives "E2", with one form name for both outputs.
        /// </summary>
        public FormEAnalogOutput(IObribexDevice dev, int Index)
            : base(dev, "FormEAnalogOutput", Index, "E" + Index)
        {
        }
    }

    /// <summary>
    /// Motor data: one window for blocks F1, F2 and F3.
    /// </summary>
    public class FormF1MotorData : FormBlockBase
    {
        /// <summary>
        /// This is the only window given more than one block: F1, F2 and F3 are passed together, in
        /// that order.
        /// </summary>
        public FormF1MotorData(IObribexDevice dev)
            : base(dev, "FormF1MotorData", 0, "F1", "F2", "F3")
        {
        }
    }

    /// <summary>
    /// G1 and G2 are separate single-block windows, although one menu group holds both.
    /// </summary>
    public class FormG1CurrentLoop : FormBlockBase
    {
        public FormG1CurrentLoop(IObribexDevice dev)
            : base(dev, "FormG1CurrentLoop", 0, "G1")
        {
        }
    }

    public class FormG2VelocityLoop : FormBlockBase
    {
        public FormG2VelocityLoop(IObribexDevice dev)
            : base(dev, "FormG2VelocityLoop", 0, "G2")
        {
        }
    }

    /// <summary>
    /// H1 and H2 likewise get one window each.
    /// </summary>
    public class FormH1StartStopLogic : FormBlockBase
    {
        public FormH1StartStopLogic(IObribexDevice dev)
            : base(dev, "FormH1StartStopLogic", 0, "H1")
        {
        }
    }

    public class FormH2LocalLogic : FormBlockBase
    {
        public FormH2LocalLogic(IObribexDevice dev)
            : base(dev, "FormH2LocalLogic", 0, "H2")
        {
        }
    }

    public class FormI1Setpoints : FormBlockBase
    {
        public FormI1Setpoints(IObribexDevice dev)
            : base(dev, "FormI1Setpoints", 0, "I1")
        {
        }
    }

    public class FormI2SetpointSum : FormBlockBase
    {
        public FormI2SetpointSum(IObribexDevice dev)
            : base(dev, "FormI2SetpointSum", 0, "I2")
        {
        }
    }

    /// <summary>
    /// Ramps 1 and 2 (blocks J1-J2).
    /// </summary>
    public class FormJRamp : FormBlockBase
    {
        /// <summary>
        /// Index 1 gives "J1" and index 2 gives "J2".
        /// </summary>
        public FormJRamp(IObribexDevice dev, int Index)
            : base(dev, "FormJRamp", Index, "J" + Index)
        {
        }
    }

    /// <summary>
    /// K1, K3 and K4 are plain block windows; only K2 adds controls of its own.
    /// </summary>
    public class FormK1FaultOptions : FormBlockBase
    {
        public FormK1FaultOptions(IObribexDevice dev)
            : base(dev, "FormK1FaultOptions", 0, "K1")
        {
        }
    }

    /// <summary>
    /// The fault words of block K2, with the active faults (K2.03, K2.04) and the stored faults
    /// (K2.05, K2.06) named beside them.
    /// </summary>
    public class FormK2FaultStatus : FormBlockBase
    {
        /// <summary>
        /// Holds the same object as the dev passed to the base, cast once so that GetFaults can be
        /// reached. A device of any other type makes the cast throw InvalidCastException.
        /// </summary>
        clsTrooperPro _Device;
        ListBox lstActiveFaults = new ListBox();
        ListBox lstStoredFaults = new ListBox();

        public FormK2FaultStatus(IObribexDevice dev)
            : base(dev, "FormK2FaultStatus", 0, "K2")
        {
            _Device = (clsTrooperPro)dev;

            // Places the lists 12 pixels to the right of the rightmost control the base
            // constructor added. Max throws if the base added none.
            int Left = Controls.Cast<Control>().Max(c => c.Right) + 12;
            AddFaultList("Active Faults", lstActiveFaults, Left);
            // Each list is 200 wide, so the stored list starts 212 pixels after the active one.
            AddFaultList("Stored Faults", lstStoredFaults, lstActiveFaults.Right + 12);
            // Widens the client area to 12 pixels past the stored list. The height only grows and
            // never drops below what the base set.
            ClientSize = new Size(lstStoredFaults.Right + 12, Math.Max(ClientSize.Height, lstStoredFaults.Bottom + 12));
            // Fills the lists once now, since Device_ValueUpdated runs only on later changes.
            UpdateFaultLists();

            _Device.ValueUpdated += Device_ValueUpdated;
            // Unsubscribes on close so the device no longer refills this form's lists.
            FormClosed += (s, e) => _Device.ValueUpdated -= Device_ValueUpdated;
        }

        void AddFaultList(string Title, ListBox List, int Left)
        {
            Label lblTitle = new Label();
            lblTitle.AutoSize = true;
            lblTitle.Text = Title;
            lblTitle.Location = new Point(Left, 12);
            // The list sits 4 pixels under its title.
            List.Location = new Point(Left, lblTitle.Bottom + 4);
            List.Size = new Size(200, 120);
            Controls.Add(lblTitle);
            Controls.Add(List);
        }

        /// <summary>
        /// Clears each list before adding, so every call replaces the contents rather than
        /// appending to them.
        /// </summary>
        void UpdateFaultLists()
        {
            lstActiveFaults.Items.Clear();
            lstActiveFaults.Items.AddRange(_Device.GetFaults(true).ToArray());
            lstStoredFaults.Items.Clear();
            lstStoredFaults.Items.AddRange(_Device.GetFaults(false).ToArray());
        }

        void Device_ValueUpdated(string TagName, int Value)
        {
            // Only K2.03 to K2.06 refill the lists. The passed Value is not used, because both
            // lists are refilled from GetFaults.
            if (TagName == "K2.03" || TagName == "K2.04" || TagName == "K2.05" || TagName == "K2.06")
                UpdateFaultLists();
        }
    }

    /// <summary>
    /// The K3 and K4 windows add nothing to the base.
    /// </summary>
    public class FormK3FaultLog : FormBlockBase
    {
        public FormK3FaultLog(IObribexDevice dev)
            : base(dev, "FormK3FaultLog", 0, "K3")
        {
        }
    }

    public class FormK4FaultCapture : FormBlockBase
    {
        public FormK4FaultCapture(IObribexDevice dev)
            : base(dev, "FormK4FaultCapture", 0, "K4")
        {
        }
    }

    /// <summary>
    /// The L windows each take one block, from L1 to L7.
    /// </summary>
    public class FormL1AuxPid : FormBlockBase
    {
        public FormL1AuxPid(IObribexDevice dev)
            : base(dev, "FormL1AuxPid", 0, "L1")
        {
        }
    }

    public class FormL2DiaCalculator : FormBlockBase
    {
        public FormL2DiaCalculator(IObribexDevice dev)
            : base(dev, "FormL2DiaCalculator", 0, "L2")
        {
        }
    }

    public class FormL3RollSpeedCalculator : FormBlockBase
    {
        public FormL3RollSpeedCalculator(IObribexDevice dev)
            : base(dev, "FormL3RollSpeedCalculator", 0, "L3")
        {
        }
    }

    public class FormL4TaperTensionCalculator : FormBlockBase
    {
        public FormL4TaperTensionCalculator(IObribexDevice dev)
            : base(dev, "FormL4TaperTensionCalculator", 0, "L4")
        {
        }
    }

    public class FormL5CTCW : FormBlockBase
    {
        public FormL5CTCW(IObribexDevice dev)
            : base(dev, "FormL5CTCW", 0, "L5")
        {
        }
    }

    public class FormL6Mop : FormBlockBase
    {
        public FormL6Mop(IObribexDevice dev)
            : base(dev, "FormL6Mop", 0, "L6")
        {
        }
    }

    public class FormL7TorqueTaper : FormBlockBase
    {
        public FormL7TorqueTaper(IObribexDevice dev)
            : base(dev, "FormL7TorqueTaper", 0, "L7")
        {
        }
    }

    /// <summary>
    /// Thresholds 1 to 6 (blocks M1-M6).
    /// </summary>
    public class FormMThreshold : FormBlockBase
    {
        /// <summary>
        /// Index 4 gives "M4".
        /// </summary>
        public FormMThreshold(IObribexDevice dev, int Index)
            : base(dev, "FormMThreshold", Index, "M" + Index)
        {
        }
    }

    /// <summary>
    /// Timers 1 to 6 (blocks N1-N6).
    /// </summary>
    public class FormNTimer : FormBlockBase
    {
        /// <summary>
        /// Following the same pattern, Index 6 gives "N6".
        /// </summary>
        public FormNTimer(IObribexDevice dev, int Index)
            : base(dev, "FormNTimer", Index, "N" + Index)
        {
        }
    }

    /// <summary>
    /// Logic gates 1 to 6 (blocks O1-O6).
    /// </summary>
    public class FormOLogicGate : FormBlockBase
    {
        /// <summary>
        /// Index 1 gives "O1".
        /// </summary>
        public FormOLogicGate(IObribexDevice dev, int Index)
            : base(dev, "FormOLogicGate", Index, "O" + Index)
        {
        }
    }

    /// <summary>
    /// Switches 1 to 6 (blocks P1-P6).
    /// </summary>
    public class FormPSwitch : FormBlockBase
    {
        /// <summary>
        /// Index 5 gives "P5".
        /// </summary>
        public FormPSwitch(IObribexDevice dev, int Index)
            : base(dev, "FormPSwitch", Index, "P" + Index)
        {
        }
    }

    /// <summary>
    /// Internal link groups 1 to 3 (blocks Q1-Q3).
    /// </summary>
    public class FormQInternalLinks : FormBlockBase
    {
        /// <summary>
        /// Index 3 gives "Q3".
        /// </summary>
        public FormQInternalLinks(IObribexDevice dev, int Index)
            : base(dev, "FormQInternalLinks", Index, "Q" + Index)
        {
        }
    }

    /// <summary>
    /// R1 and R2 are fixed single blocks, each with its own class instead of an index.
    /// </summary>
    public class FormR1PortA : FormBlockBase
    {
        public FormR1PortA(IObribexDevice dev)
            : base(dev, "FormR1PortA", 0, "R1")
        {
        }
    }

    public class FormR2PortB : FormBlockBase
    {
        public FormR2PortB(IObribexDevice dev)
            : base(dev, "FormR2PortB", 0, "R2")
        {
        }
    }

    /// <summary>
    /// S1 through U1 all take the same one-block form: a name, index 0 and a block code.
    /// </summary>
    public class FormS1ZeroSpeed : FormBlockBase
    {
        public FormS1ZeroSpeed(IObribexDevice dev)
            : base(dev, "FormS1ZeroSpeed", 0, "S1")
        {
        }
    }

    /// <summary>
    /// T1 and T2 are separate windows, not an indexed pair.
    /// </summary>
    public class FormT1SystemStatus : FormBlockBase
    {
        public FormT1SystemStatus(IObribexDevice dev)
            : base(dev, "FormT1SystemStatus", 0, "T1")
        {
        }
    }

    public class FormT2SystemOptions : FormBlockBase
    {
        public FormT2SystemOptions(IObribexDevice dev)
            : base(dev, "FormT2SystemOptions", 0, "T2")
        {
        }
    }

    public class FormU1Auxiliary : FormBlockBase
    {
        public FormU1Auxiliary(IObribexDevice dev)
            : base(dev, "FormU1Auxiliary", 0, "U1")
        {
        }
    }
}
