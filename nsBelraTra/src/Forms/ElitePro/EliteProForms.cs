// The Elite Pro V3 block windows: each names its window and the blocks it lists (the first two
// characters of the tags, e.g. B1 for B1.01-B1.04).
namespace nsBelraTra.Forms.ElitePro
{
    public class FormA1Options : FormBlockBase
    {
        /// <summary>
        /// Single-block windows pass 0 as the index and a fixed two-character prefix, so this
        /// window, named FormA1Options, lists every tag beginning with A1.
        /// </summary>
        public FormA1Options(IObribexDevice dev)
            : base(dev, "FormA1Options", 0, "A1")
        {
        }
    }

    /// <summary>
    /// Digital inputs 1 to 7 (blocks B1-B7).
    /// </summary>
    public class FormBDigitalInput : FormBlockBase
    {
        /// <summary>
        /// Index is used twice: it goes to the base as the window's index and it completes the
        /// prefix. For example, Index 3 gives "B3", and the window lists B3.xx tags.
        /// </summary>
        public FormBDigitalInput(IObribexDevice dev, int Index)
            : base(dev, "FormBDigitalInput", Index, "B" + Index)
        {
        }
    }

    public class FormB8FreqInput : FormBlockBase
    {
        /// <summary>
        /// B8 is not a FormBDigitalInput with Index 8. It has its own window, so it passes index 0
        /// and the fixed prefix B8.
        /// </summary>
        public FormB8FreqInput(IObribexDevice dev)
            : base(dev, "FormB8FreqInput", 0, "B8")
        {
        }
    }

    /// <summary>
    /// Analog inputs 1 to 5 (blocks C1-C5).
    /// </summary>
    public class FormCAnalogInput : FormBlockBase
    {
        /// <summary>
        /// One class serves every analog input, and the windows differ only by Index. For example,
        /// Index 2 becomes prefix "C2".
        /// </summary>
        public FormCAnalogInput(IObribexDevice dev, int Index)
            : base(dev, "FormCAnalogInput", Index, "C" + Index)
        {
        }
    }

    /// <summary>
    /// Relay outputs 1 to 3 (blocks D1-D3).
    /// </summary>
    public class FormDRelayOutput : FormBlockBase
    {
        /// <summary>
        /// Index 1 to 3 gives D1 to D3. D4 and D5 have their own single-block windows below with
        /// index 0.
        /// </summary>
        public FormDRelayOutput(IObribexDevice dev, int Index)
            : base(dev, "FormDRelayOutput", Index, "D" + Index)
        {
        }
    }

    public class FormD4FreqDigOutput : FormBlockBase
    {
        /// <summary>
        /// Fixed prefix D4 with index 0, kept apart from the indexed relay-output windows.
        /// </summary>
        public FormD4FreqDigOutput(IObribexDevice dev)
            : base(dev, "FormD4FreqDigOutput", 0, "D4")
        {
        }
    }

    public class FormD5AuxLedOutput : FormBlockBase
    {
        /// <summary>
        /// Fixed prefix D5 with index 0, the same pattern as D4.
        /// </summary>
        public FormD5AuxLedOutput(IObribexDevice dev)
            : base(dev, "FormD5AuxLedOutput", 0, "D5")
        {
        }
    }

    /// <summary>
    /// Analog outputs 1 and 2 (blocks E1-E2).
    /// </summary>
    public class FormEAnalogOutput : FormBlockBase
    {
        /// <summary>
        /// Index 1 or 2 builds prefix E1 or E2, in the same way as the other indexed windows.
        /// </summary>
        public FormEAnalogOutput(IObribexDevice dev, int Index)
            : base(dev, "FormEAnalogOutput", Index, "E" + Index)
        {
        }
    }

    public class FormF1MotorData : FormBlockBase
    {
        /// <summary>
        /// Single-block window: index 0, prefix F1, and a Name equal to the class name, as with
        /// most windows here.
        /// </summary>
        public FormF1MotorData(IObribexDevice dev)
            : base(dev, "FormF1MotorData", 0, "F1")
        {
        }
    }

    public class FormF2TachData : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix F2.
        /// </summary>
        public FormF2TachData(IObribexDevice dev)
            : base(dev, "FormF2TachData", 0, "F2")
        {
        }
    }

    public class FormF3EncoderData : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix F3.
        /// </summary>
        public FormF3EncoderData(IObribexDevice dev)
            : base(dev, "FormF3EncoderData", 0, "F3")
        {
        }
    }

    public class FormG1CurrentLoop : FormBlockBase
    {
        /// <summary>
        /// Each G loop has its own class and window Name, so the G prefixes are fixed rather than
        /// built from an index.
        /// </summary>
        public FormG1CurrentLoop(IObribexDevice dev)
            : base(dev, "FormG1CurrentLoop", 0, "G1")
        {
        }
    }

    public class FormG2VelocityLoop : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix G2.
        /// </summary>
        public FormG2VelocityLoop(IObribexDevice dev)
            : base(dev, "FormG2VelocityLoop", 0, "G2")
        {
        }
    }

    public class FormG3FieldLoop : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix G3.
        /// </summary>
        public FormG3FieldLoop(IObribexDevice dev)
            : base(dev, "FormG3FieldLoop", 0, "G3")
        {
        }
    }

    public class FormH1StartStopLogic : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix H1.
        /// </summary>
        public FormH1StartStopLogic(IObribexDevice dev)
            : base(dev, "FormH1StartStopLogic", 0, "H1")
        {
        }
    }

    public class FormH2LocalLogic : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix H2.
        /// </summary>
        public FormH2LocalLogic(IObribexDevice dev)
            : base(dev, "FormH2LocalLogic", 0, "H2")
        {
        }
    }

    public class FormI1Setpoints : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix I1.
        /// </summary>
        public FormI1Setpoints(IObribexDevice dev)
            : base(dev, "FormI1Setpoints", 0, "I1")
        {
        }
    }

    public class FormI2SetpointSum : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix I2.
        /// </summary>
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
        /// Index 1 or 2 gives prefix J1 or J2.
        /// </summary>
        public FormJRamp(IObribexDevice dev, int Index)
            : base(dev, "FormJRamp", Index, "J" + Index)
        {
        }
    }

    public class FormK1FaultOptions : FormBlockBase
    {
        /// <summary>
        /// The four K windows each pass index 0 and a fixed prefix, K1 to K4.
        /// </summary>
        public FormK1FaultOptions(IObribexDevice dev)
            : base(dev, "FormK1FaultOptions", 0, "K1")
        {
        }
    }

    public class FormK2FaultStatus : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix K2.
        /// </summary>
        public FormK2FaultStatus(IObribexDevice dev)
            : base(dev, "FormK2FaultStatus", 0, "K2")
        {
        }
    }

    public class FormK3FaultLog : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix K3.
        /// </summary>
        public FormK3FaultLog(IObribexDevice dev)
            : base(dev, "FormK3FaultLog", 0, "K3")
        {
        }
    }

    public class FormK4FaultCapture : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix K4.
        /// </summary>
        public FormK4FaultCapture(IObribexDevice dev)
            : base(dev, "FormK4FaultCapture", 0, "K4")
        {
        }
    }

    public class FormL1AuxPid : FormBlockBase
    {
        /// <summary>
        /// L1 stays in this namespace. L2 to L7 are declared in the nested L namespace below.
        /// </summary>
        public FormL1AuxPid(IObribexDevice dev)
            : base(dev, "FormL1AuxPid", 0, "L1")
        {
        }
    }

    /// <summary>
    /// Thresholds 1 to 6 (blocks M1-M6).
    /// </summary>
    public class FormMThreshold : FormBlockBase
    {
        /// <summary>
        /// This class shares the M letter with FormMThresholdLatch, so the class that is built
        /// decides the kind of window, not the letter. Index 7 passed here would still give prefix
        /// M7.
        /// </summary>
        public FormMThreshold(IObribexDevice dev, int Index)
            : base(dev, "FormMThreshold", Index, "M" + Index)
        {
        }
    }

    /// <summary>
    /// Threshold latches 7 and 8 (blocks M7-M8).
    /// </summary>
    public class FormMThresholdLatch : FormBlockBase
    {
        /// <summary>
        /// Index 7 or 8 gives M7 or M8. The Name differs from FormMThreshold's, so the two kinds of
        /// M window do not share a Name.
        /// </summary>
        public FormMThresholdLatch(IObribexDevice dev, int Index)
            : base(dev, "FormMThresholdLatch", Index, "M" + Index)
        {
        }
    }

    /// <summary>
    /// Timers 1 to 6 (blocks N1-N6).
    /// </summary>
    public class FormNTimer : FormBlockBase
    {
        /// <summary>
        /// Index 1 to 6 gives N1 to N6.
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
        /// Index 1 to 6 gives O1 to O6.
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
        /// Index 1 to 6 gives P1 to P6.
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
        /// Index 1 to 3 gives Q1 to Q3.
        /// </summary>
        public FormQInternalLinks(IObribexDevice dev, int Index)
            : base(dev, "FormQInternalLinks", Index, "Q" + Index)
        {
        }
    }

    public class FormR1PortA : FormBlockBase
    {
        /// <summary>
        /// Here the Name matches the class name. The R2 and R3 windows below keep the R1 stem in
        /// their Names.
        /// </summary>
        public FormR1PortA(IObribexDevice dev)
            : base(dev, "FormR1PortA", 0, "R1")
        {
        }
    }

    /// <summary>
    /// Looked up as "FormR1PortB" by MDIFormMain, so that is its Name.
    /// </summary>
    public class FormR2PortB : FormBlockBase
    {
        /// <summary>
        /// The Name and the tag prefix differ: the Name is FormR1PortB, while the blocks listed are
        /// R2.
        /// </summary>
        public FormR2PortB(IObribexDevice dev)
            : base(dev, "FormR1PortB", 0, "R2")
        {
        }
    }

    /// <summary>
    /// Looked up as "FormR1PortC" by MDIFormMain, so that is its Name.
    /// </summary>
    public class FormR3PortC : FormBlockBase
    {
        /// <summary>
        /// Likewise, the Name keeps the R1 stem, while the prefix is R3.
        /// </summary>
        public FormR3PortC(IObribexDevice dev)
            : base(dev, "FormR1PortC", 0, "R3")
        {
        }
    }

    public class FormS1ZeroSpeed : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix S1.
        /// </summary>
        public FormS1ZeroSpeed(IObribexDevice dev)
            : base(dev, "FormS1ZeroSpeed", 0, "S1")
        {
        }
    }

    public class FormT1SystemStatus : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix T1.
        /// </summary>
        public FormT1SystemStatus(IObribexDevice dev)
            : base(dev, "FormT1SystemStatus", 0, "T1")
        {
        }
    }

    public class FormT2SystemOptions : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix T2.
        /// </summary>
        public FormT2SystemOptions(IObribexDevice dev)
            : base(dev, "FormT2SystemOptions", 0, "T2")
        {
        }
    }

    public class FormU1Auxiliary : FormBlockBase
    {
        /// <summary>
        /// Index 0, prefix U1.
        /// </summary>
        public FormU1Auxiliary(IObribexDevice dev)
            : base(dev, "FormU1Auxiliary", 0, "U1")
        {
        }
    }
}

namespace nsBelraTra.Forms.ElitePro.L
{
    public class FormL2DiaCalculator : FormBlockBase
    {
        /// <summary>
        /// The L windows here follow the same single-block pattern of index 0, a fixed prefix and
        /// the class name as Name, only in the nested namespace.
        /// </summary>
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
}
