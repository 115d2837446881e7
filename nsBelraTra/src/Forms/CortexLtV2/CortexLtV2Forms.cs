// The Cortex LT V2 block windows: each names its window and the blocks it lists (the GroupBlock
// of each parameter in the definition file, e.g. B1 for parameters 00019, 00024...).
namespace nsBelraTra.Forms.CortexLtV2
{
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
        public FormBDigitalInput(IObribexDevice dev, int Index)
            : base(dev, "FormBDigitalInput", Index, "B" + Index)
        {
        }
    }

    /// <summary>
    /// Frequency inputs 1 and 2, opened with Index 6 and 7 (blocks B6-B7).
    /// </summary>
    public class FormBFreqInput : FormBlockBase
    {
        public FormBFreqInput(IObribexDevice dev, int Index)
            : base(dev, "FormBFreqInput", Index, "B" + Index)
        {
        }
    }

    /// <summary>
    /// Analog inputs 1 to 4 (blocks C1-C4).
    /// </summary>
    public class FormCAnalogInput : FormBlockBase
    {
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
        public FormDRelayOutput(IObribexDevice dev, int Index)
            : base(dev, "FormDRelayOutput", Index, "D" + Index)
        {
        }
    }

    public class FormDFreqDigOutput1 : FormBlockBase
    {
        public FormDFreqDigOutput1(IObribexDevice dev)
            : base(dev, "FormDFreqDigOutput1", 0, "D3")
        {
        }
    }

    public class FormDFreqDigOutput2 : FormBlockBase
    {
        public FormDFreqDigOutput2(IObribexDevice dev)
            : base(dev, "FormDFreqDigOutput2", 0, "D4")
        {
        }
    }

    /// <summary>
    /// Run LED and Alarm/Fault LED, opened with Index 5 and 6 (blocks D5-D6).
    /// </summary>
    public class FormDLedOutput : FormBlockBase
    {
        public FormDLedOutput(IObribexDevice dev, int Index)
            : base(dev, "FormDLedOutput", Index, "D" + Index)
        {
        }
    }

    /// <summary>
    /// Analog outputs 1 and 2 (blocks E1-E2).
    /// </summary>
    public class FormEAnalogOutput : FormBlockBase
    {
        public FormEAnalogOutput(IObribexDevice dev, int Index)
            : base(dev, "FormEAnalogOutput", Index, "E" + Index)
        {
        }
    }

    /// <summary>
    /// Looked up as "FormHStartStopLogic" by MDIFormMain, so that is its Name.
    /// </summary>
    public class FormH1StartStopLogic : FormBlockBase
    {
        public FormH1StartStopLogic(IObribexDevice dev)
            : base(dev, "FormHStartStopLogic", 0, "H1")
        {
        }
    }

    /// <summary>
    /// Ramps 1 and 2 (blocks J1-J2).
    /// </summary>
    public class FormJRamp : FormBlockBase
    {
        public FormJRamp(IObribexDevice dev, int Index)
            : base(dev, "FormJRamp", Index, "J" + Index)
        {
        }
    }

    public class FormK1Faults : FormBlockBase
    {
        public FormK1Faults(IObribexDevice dev)
            : base(dev, "FormK1Faults", 0, "K1")
        {
        }
    }

    public class FormL1LengthCalculator : FormBlockBase
    {
        public FormL1LengthCalculator(IObribexDevice dev)
            : base(dev, "FormL1LengthCalculator", 0, "L1")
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

    /// <summary>
    /// PID loops 1 and 2, opened with Index 1 and 2 (blocks L6-L7).
    /// </summary>
    public class FormL67Pid : FormBlockBase
    {
        public FormL67Pid(IObribexDevice dev, int Index)
            : base(dev, "FormL67Pid", Index, "L" + (Index + 5))
        {
        }
    }

    public class FormL8TurretLogic : FormBlockBase
    {
        public FormL8TurretLogic(IObribexDevice dev)
            : base(dev, "FormL8TurretLogic", 0, "L8")
        {
        }
    }

    public class FormL9BrakeLetoffLogic : FormBlockBase
    {
        public FormL9BrakeLetoffLogic(IObribexDevice dev)
            : base(dev, "FormL9BrakeLetoffLogic", 0, "L9")
        {
        }
    }

    /// <summary>
    /// Thresholds 1 to 4 (blocks M1-M4).
    /// </summary>
    public class FormMThreshold : FormBlockBase
    {
        public FormMThreshold(IObribexDevice dev, int Index)
            : base(dev, "FormMThreshold", Index, "M" + Index)
        {
        }
    }

    /// <summary>
    /// Timers 1 to 4 (blocks N1-N4).
    /// </summary>
    public class FormNTimer : FormBlockBase
    {
        public FormNTimer(IObribexDevice dev, int Index)
            : base(dev, "FormNTimer", Index, "N" + Index)
        {
        }
    }

    /// <summary>
    /// Logic gates 1 to 4 (blocks O1-O4).
    /// </summary>
    public class FormOLogicGate : FormBlockBase
    {
        public FormOLogicGate(IObribexDevice dev, int Index)
            : base(dev, "FormOLogicGate", Index, "O" + Index)
        {
        }
    }

    /// <summary>
    /// Switches 1 to 4 (blocks P1-P4).
    /// </summary>
    public class FormPSwitch : FormBlockBase
    {
        public FormPSwitch(IObribexDevice dev, int Index)
            : base(dev, "FormPSwitch", Index, "P" + Index)
        {
        }
    }

    /// <summary>
    /// Reference selects 1 and 2, opened with Index 5 and 6 (blocks P5-P6).
    /// </summary>
    public class FormPRefSelect : FormBlockBase
    {
        public FormPRefSelect(IObribexDevice dev, int Index)
            : base(dev, "FormPRefSelect", Index, "P" + Index)
        {
        }
    }

    /// <summary>
    /// Internal links 1-10, 11-20 and 21-30 (blocks Q1-Q3).
    /// </summary>
    public class FormQInternalLinks : FormBlockBase
    {
        public FormQInternalLinks(IObribexDevice dev, int Index)
            : base(dev, "FormQInternalLinks", Index, "Q" + Index)
        {
        }
    }

    public class FormR2Ethernet : FormBlockBase
    {
        public FormR2Ethernet(IObribexDevice dev)
            : base(dev, "FormR2Ethernet", 0, "R2")
        {
        }
    }

    /// <summary>
    /// Com A, C and D, opened with Index 1, 3 and 4 (blocks R1, R3, R4).
    /// </summary>
    public class FormRCom : FormBlockBase
    {
        public FormRCom(IObribexDevice dev, int Index)
            : base(dev, "FormRCom", Index, "R" + Index)
        {
        }
    }

    public class FormTSystem : FormBlockBase
    {
        public FormTSystem(IObribexDevice dev)
            : base(dev, "FormTSystem", 0, "T1")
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

    public class FormU2General : FormBlockBase
    {
        public FormU2General(IObribexDevice dev)
            : base(dev, "FormU2General", 0, "U2")
        {
        }
    }

    /// <summary>
    /// Sums 1 and 2 (blocks Y1-Y2).
    /// </summary>
    public class FormYSum : FormBlockBase
    {
        public FormYSum(IObribexDevice dev, int Index)
            : base(dev, "FormYSum", Index, "Y" + Index)
        {
        }
    }

    /// <summary>
    /// Looked up as "FormZProcessingOrder" by MDIFormMain, so that is its Name.
    /// </summary>
    public class FormProcessingOrder : FormBlockBase
    {
        public FormProcessingOrder(IObribexDevice dev)
            : base(dev, "FormZProcessingOrder", 0, "Z1")
        {
        }
    }
}
