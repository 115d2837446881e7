/*
 * Models the Cortex LT V2 controller on top of the shared device base. The constructor rejects
 * unsupported models, loads the definition XML chosen by firmware version and model, and then
 * creates the emulation blocks, each handed this device. Tags are five-digit register numbers, so
 * the sorted parameter table is in address order and CalculateTag turns any link or selection
 * value straight back into a tag. The overrides supply what the base's polling, file and write-all
 * code asks of a family: the running-state register, the command cleared before write-all, an
 * empty motor-data range, the parent/child offsets, and the group and block taken from each
 * parameter's GroupBlock text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using nsBelraTra.Devices.CortexLtV2.EmulationBlocks;

namespace nsBelraTra.Devices.CortexLtV2
{
    /// <summary>
    /// The Cortex LT V2 controller. Its tags are 5-digit parameter numbers ("00703"), and the
    /// register address is the number itself; the menu group and block of each parameter come
    /// from its GroupBlock in the definition file.
    /// </summary>
    public class clsCortexLtV2 : Devices.CortexLtV2.clsCortexLtV2Base, IObribexDevice
    {

        public clsCortexLtV2(string ModelNumber, string Version, clsModbusMaster mbMaster, clsCommStatistics SerialStatistics, SynchronizationContext uiContext, Form ParentForm)
        {
            string path;

            // Saved files record this name as DeviceName, and opening a file compares the header
            // against it, so renaming it makes existing files be refused as another device's (code
            // 7).
            _FullName = "Cortex LT V2";
            _ShortName = "Cortex LT";
            // It runs application blocks (Program/Run in 00751) and has no motor data, so the
            // main window's messages name it a controller.
            _DeviceType = "controller";

            // Check for the existence of this model
            if (!_SupportedModelNumbers.Contains(ModelNumber))
                throw new ArgumentException("Unrecognized model number.", ModelNumber);

            // The definition file is chosen by firmware version and model, e.g.
            // "<startup>\CortexLtV2\V2.0.4\D14523-000.xml".
            path = Application.StartupPath + @"\CortexLtV2\V" + Version + @"\" + ModelNumber + ".xml";

            // Write-all later makes its progress window an MDI child of this form.
            _ParentForm = ParentForm;
            _uiContext = uiContext;
            // SetModelNumber posts the ModelNumberChanged event through _uiContext, so the context
            // must already be assigned on the line above.
            SetModelNumber(ModelNumber);
            // Going online compares this string exactly with the drive's version as
            // FormatFirmwareVersion renders it, so it must use that same form; it also names the
            // definition folder, "V" + Version.
            _SoftwareFirmwareVersion = Version;
            _mbMaster = mbMaster;
            _SerialStatistics = SerialStatistics;

            // First slot of each internal link block: Q1 00139-00158, Q2 00159-00178, Q3 00715-00734.
            _InternalLinkTags = new string[] { "00139", "00159", "00715" };

            // The image associated with each object in the tree. The resources have no Cortex
            // device image, so the device icon is the same blank placeholder Trooper Pro uses.
            _ImageList1.Images.Add("folder_closed_icon", global::nsBelraTra.Properties.Resources.Folder_Closed);
            _ImageList1.Images.Add("folder_open_icon", global::nsBelraTra.Properties.Resources.Folder_Open);
            _ImageList1.Images.Add("device_icon", global::nsBelraTra.Properties.Resources.TP);

            // Builds the parameter table and then runs UpdateChildren for every parent, so the
            // CalculateTag and UpdateChildren overrides below are already in use here; an
            // unreadable file throws and no device is created.
            LoadDefinitionFile(path);

            // Load the custom blocks used for device emulation
            clsDigitalInputBlock DigIn1 = new clsDigitalInputBlock(this, 1);
            clsDigitalInputBlock DigIn2 = new clsDigitalInputBlock(this, 2);
            clsDigitalInputBlock DigIn3 = new clsDigitalInputBlock(this, 3);
            clsDigitalInputBlock DigIn4 = new clsDigitalInputBlock(this, 4);
            clsDigitalInputBlock DigIn5 = new clsDigitalInputBlock(this, 5);

            clsFreqInputBlock FreqIn1 = new clsFreqInputBlock(this, 1);
            clsFreqInputBlock FreqIn2 = new clsFreqInputBlock(this, 2);
            clsFreqInputCounterBlock FreqInCounter1 = new clsFreqInputCounterBlock(this, 1);
            clsFreqInputCounterBlock FreqInCounter2 = new clsFreqInputCounterBlock(this, 2);

            clsAnalogInputBlock AnalogIn1 = new clsAnalogInputBlock(this, 1);
            clsAnalogInputBlock AnalogIn2 = new clsAnalogInputBlock(this, 2);
            clsAnalogInputBlock AnalogIn3 = new clsAnalogInputBlock(this, 3);
            clsAnalogInputBlock AnalogIn4 = new clsAnalogInputBlock(this, 4);

            clsRelayOutput RelayOut1 = new clsRelayOutput(this, 1);
            clsRelayOutput RelayOut2 = new clsRelayOutput(this, 2);
            clsFreqDigOutput1Block FreqDigOut1 = new clsFreqDigOutput1Block(this);
            clsFreqDigOutput2Block FreqDigOut2 = new clsFreqDigOutput2Block(this);
            clsLedOutputBlock LedOut1 = new clsLedOutputBlock(this, 1);
            clsLedOutputBlock LedOut2 = new clsLedOutputBlock(this, 2);

            clsAnalogOutputBlock AnalogOut1 = new clsAnalogOutputBlock(this, 1);
            clsAnalogOutputBlock AnalogOut2 = new clsAnalogOutputBlock(this, 2);

            clsStartStopLogicBlock StartStop = new clsStartStopLogicBlock(this);

            clsRampBlock Ramp1 = new clsRampBlock(this, 1);
            clsRampBlock Ramp2 = new clsRampBlock(this, 2);

            clsLengthCalculator LengthCalc = new clsLengthCalculator(this);
            clsDiaCalculatorBlock DiaCalc = new clsDiaCalculatorBlock(this);
            clsRollSpeedCalculatorBlock RollSpeedCalc = new clsRollSpeedCalculatorBlock(this);
            clsTaperTensionCalculatorBlock TaperTension = new clsTaperTensionCalculatorBlock(this);
            clsCTCWBlock CTCW = new clsCTCWBlock(this);
            clsPidLoop Pid1 = new clsPidLoop(this, 1);
            clsPidLoop Pid2 = new clsPidLoop(this, 2);

            clsThresholdBlock Threshold1 = new clsThresholdBlock(this, 1);
            clsThresholdBlock Threshold2 = new clsThresholdBlock(this, 2);
            clsThresholdBlock Threshold3 = new clsThresholdBlock(this, 3);
            clsThresholdBlock Threshold4 = new clsThresholdBlock(this, 4);

            clsTimerBlock Timer1 = new clsTimerBlock(this, 1);
            clsTimerBlock Timer2 = new clsTimerBlock(this, 2);
            clsTimerBlock Timer3 = new clsTimerBlock(this, 3);
            clsTimerBlock Timer4 = new clsTimerBlock(this, 4);

            clsLogicGateBlock LogicGate1 = new clsLogicGateBlock(this, 1);
            clsLogicGateBlock LogicGate2 = new clsLogicGateBlock(this, 2);
            clsLogicGateBlock LogicGate3 = new clsLogicGateBlock(this, 3);
            clsLogicGateBlock LogicGate4 = new clsLogicGateBlock(this, 4);

            clsLogicSwitchBlock Switch1 = new clsLogicSwitchBlock(this, 1);
            clsLogicSwitchBlock Switch2 = new clsLogicSwitchBlock(this, 2);
            clsLogicSwitchBlock Switch3 = new clsLogicSwitchBlock(this, 3);
            clsLogicSwitchBlock Switch4 = new clsLogicSwitchBlock(this, 4);

            clsRefSelectBlock RefSelect1 = new clsRefSelectBlock(this, 1);
            clsRefSelectBlock RefSelect2 = new clsRefSelectBlock(this, 2);

            // Thirty instances, matching the pairs GetNextFreeInternalLink searches: 3 blocks of
            // 20 registers at 2 registers a pair is 3 × 10 = 30.
            clsInternalLinksBlock Links1 = new clsInternalLinksBlock(this, 1);
            clsInternalLinksBlock Links2 = new clsInternalLinksBlock(this, 2);
            clsInternalLinksBlock Links3 = new clsInternalLinksBlock(this, 3);
            clsInternalLinksBlock Links4 = new clsInternalLinksBlock(this, 4);
            clsInternalLinksBlock Links5 = new clsInternalLinksBlock(this, 5);
            clsInternalLinksBlock Links6 = new clsInternalLinksBlock(this, 6);
            clsInternalLinksBlock Links7 = new clsInternalLinksBlock(this, 7);
            clsInternalLinksBlock Links8 = new clsInternalLinksBlock(this, 8);
            clsInternalLinksBlock Links9 = new clsInternalLinksBlock(this, 9);
            clsInternalLinksBlock Links10 = new clsInternalLinksBlock(this, 10);

            clsInternalLinksBlock Links11 = new clsInternalLinksBlock(this, 11);
            clsInternalLinksBlock Links12 = new clsInternalLinksBlock(this, 12);
            clsInternalLinksBlock Links13 = new clsInternalLinksBlock(this, 13);
            clsInternalLinksBlock Links14 = new clsInternalLinksBlock(this, 14);
            clsInternalLinksBlock Links15 = new clsInternalLinksBlock(this, 15);
            clsInternalLinksBlock Links16 = new clsInternalLinksBlock(this, 16);
            clsInternalLinksBlock Links17 = new clsInternalLinksBlock(this, 17);
            clsInternalLinksBlock Links18 = new clsInternalLinksBlock(this, 18);
            clsInternalLinksBlock Links19 = new clsInternalLinksBlock(this, 19);
            clsInternalLinksBlock Links20 = new clsInternalLinksBlock(this, 20);

            clsInternalLinksBlock Links21 = new clsInternalLinksBlock(this, 21);
            clsInternalLinksBlock Links22 = new clsInternalLinksBlock(this, 22);
            clsInternalLinksBlock Links23 = new clsInternalLinksBlock(this, 23);
            clsInternalLinksBlock Links24 = new clsInternalLinksBlock(this, 24);
            clsInternalLinksBlock Links25 = new clsInternalLinksBlock(this, 25);
            clsInternalLinksBlock Links26 = new clsInternalLinksBlock(this, 26);
            clsInternalLinksBlock Links27 = new clsInternalLinksBlock(this, 27);
            clsInternalLinksBlock Links28 = new clsInternalLinksBlock(this, 28);
            clsInternalLinksBlock Links29 = new clsInternalLinksBlock(this, 29);
            clsInternalLinksBlock Links30 = new clsInternalLinksBlock(this, 30);

            clsCommunications ComB = new clsCommunications(this);

            clsSumBlock Sum1 = new clsSumBlock(this, 1);
            clsSumBlock Sum2 = new clsSumBlock(this, 2);

            // Cleared last so a newly built device starts as saved; the base sets it again on
            // every ValueUpdated event it forwards from a parameter.
            _FileNeedsSaving = false;
        }

        /// <summary>
        /// Formats the value last read or loaded into 00002, not a fresh read from the drive; the
        /// definition file must contain 00002 or the lookup throws. With the base's format, a
        /// stored 204 reads "2.04".
        /// </summary>
        public string DeviceFirmwareVersion
        {
            get
            {
                return FormatFirmwareVersion(Params["00002"].Value);
            }
        }
        /// <summary>
        /// Going online requires byte 0 of the drive's report-slave-ID reply to equal this code;
        /// otherwise the user is told the attached device is not a Cortex LT V2 and the connection
        /// closes.
        /// </summary>
        public override nsBelraTra.Devices.ProductIds ProductId
        {
            get
            {
                return ProductIds.idCortexLTV2;
            }
        }
        public Bitmap BitmapRead
        {
            get
            {
                return Properties.Resources.Pro_Read_3d;
            }
        }
        public Bitmap BitmapWrite
        {
            get
            {
                return Properties.Resources.Pro_Write_3d;
            }
        }

        /// <summary>
        /// Before write-all, the base reads this register straight from the drive; any nonzero
        /// value stops the write with a "running" message.
        /// </summary>
        protected override string RunningStateTag { get { return "00751"; } }

        /// <summary>
        /// Write-all clears the save command first; there is no load-to or other command here.
        /// </summary>
        protected override void ClearCommandParameters()
        {
            // Write-all calls this before its running check and model read, so 00703 is 0 in the
            // local table even if write-all then stops.
            _Params["00703"].Value = 0;
        }

        /// <summary>
        /// There is no motor data, so the range is empty: no register lies in it.
        /// </summary>
        protected override void GetMotorDataRange(out int StartAddress, out int EndAddress)
        {
            // WriteAllNonParentChildrenParameters skips an address only when Start <= address <=
            // End; with 0 and -1 no address passes, so choosing to exclude motor data still writes
            // every parameter.
            StartAddress = 0;
            EndAddress = -1;
        }

        /// <summary>
        /// Uses the cached 00751 value from the last poll or file, not a fresh read; any nonzero
        /// value counts as running, and this blocks opening a file while online.
        /// </summary>
        public override bool IsDeviceRunning()
        {
            // 00751 Program/Run: 0 is Program.
            if (_Params["00751"].Value != 0)
                return true;

            return false;
        }

        /// <summary>
        /// The base calls this for each parent after loading and again whenever a parent's value is
        /// updated. Child tags are the parent's address plus a fixed offset, which holds because
        /// each tag's number is its register.
        /// </summary>
        protected override void UpdateChildren(string ParentTag)
        {
            List<string> Children = new List<string>();

            // For these tags the register address equals the tag number, e.g. "00021" gives 21.
            int ParentAddress = _Params[ParentTag].RegisterAddress;

            switch (ParentTag)
            {
                // Example: parent 00021 (input 3) gives children 21 + 5 = 00026 (Off) and 21 + 10
                // = 00031 (On).
                case "00019":
                case "00020":
                case "00021":
                case "00022":
                case "00023":
                    // Digital inputs: Off 00024-00028, On 00029-00033
                    Children.Add(CalculateTag(ParentAddress + 5));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    break;

                // Example: parent 00040 gives 40 + 12 = 00052 (Bias) and 40 + 16 = 00056 (Gain).
                case "00039":
                case "00040":
                case "00041":
                case "00042":
                    // Analog inputs: Bias 00051-00054, Gain 00055-00058
                    Children.Add(CalculateTag(ParentAddress + 12));
                    Children.Add(CalculateTag(ParentAddress + 16));
                    break;

                // Example: parent 00068 gives 68 + 6 = 00074 and 68 + 8 = 00076.
                case "00067":
                case "00068":
                    // Frequency inputs: Bias 00073/00074, Gain 00075/00076
                    Children.Add(CalculateTag(ParentAddress + 6));
                    Children.Add(CalculateTag(ParentAddress + 8));
                    break;

                case "00090":
                case "00091":
                    // Relay outputs: On 00094/00095, Off 00096/00097
                    Children.Add(CalculateTag(ParentAddress + 4));
                    Children.Add(CalculateTag(ParentAddress + 6));
                    break;

                case "00113":
                case "00114":
                    // Freq/digital outputs: On 00117/00118, Off 00119/00120
                    Children.Add(CalculateTag(ParentAddress + 4));
                    Children.Add(CalculateTag(ParentAddress + 6));
                    break;

                // Any other parent changes no child ranges.
                default:
                    return;
            }

            // Each child takes the min, max, decimals, units and signedness of the parameter the
            // parent's value points at, or its own defaults when the value is 0 or names no
            // parameter.
            UpdateChildrenRanges(ParentTag, Children);
        }

        #region "Modbus Utility Routines"

        /// <summary>
        /// The register address as a 5-digit tag, e.g. 703 -> "00703"; "None" when the address
        /// names no parameter number.
        /// </summary>
        public override string CalculateTag(int ModbusAddress)
        {
            // Five digits cannot hold more than 99999, and 0 is the "not linked" value, so both
            // map to "None", which IsValidTag rejects; link and selection values outside 1–99999
            // therefore link nothing.
            if (ModbusAddress <= 0 || ModbusAddress > 99999)
                return "None";

            // The padding matters: 51 becomes "00051", which sorts before "00139". This keeps the
            // sorted table in address order, which the read list relies on when it assigns
            // register n of a read to the n-th parameter after the first.
            return ModbusAddress.ToString("00000");
        }

        /// <summary>
        /// The menu group is the letter of the parameter's GroupBlock, e.g. "Q2" -> Q.
        /// </summary>
        public override Groups CalculateGroup(string Tag)
        {
            // An unknown tag or "None" gives group 0.
            if (!IsValidTag(Tag))
                return 0;

            // The GroupBlock needs at least one letter. "Q2" gives 'Q' (81) − 64 = 17, the same A
            // = 1 numbering the base derives from letter tags.
            return (Groups)(_Params[Tag].GroupBlock[0] - 64);
        }

        /// <summary>
        /// The menu block is the number after the GroupBlock's letter, e.g. "L6" -> 6.
        /// </summary>
        public override int CalculateBlock(string Tag)
        {
            // Stays 0 for an unknown tag, or when the text after the letter is not a number
            // (TryParse writes 0 on failure); for example, "Q" alone gives 0 and "Q12" gives 12.
            int Block = 0;

            if (IsValidTag(Tag))
                int.TryParse(_Params[Tag].GroupBlock.Substring(1), out Block);

            return Block;
        }

        #endregion
    }
}
