/*
 * Sets up one drive model for emulation. The constructor derives the rated-current table and
 * rejects a model number that is not in _SupportedModelNumbers. It then stores the communication
 * and UI objects, loads the XML definition file picked by firmware version and model, builds every
 * emulation block against this device, and clears the dirty flag last. Blocks are built only after
 * LoadDefinitionFile has run, and _FileNeedsSaving is reset only after both, so a newly
 * constructed device never starts out marked as changed. Afterwards, UpdateChildren re-ranges
 * dependent parameters when a selector parameter changes, and IsDeviceRunning and
 * DeviceFirmwareVersion read live values from the parameter table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using nsBelraTra.Devices;
using nsBelraTra.Devices.EliteProV3.EmulationBlocks;

namespace nsBelraTra
{
    /// <summary>
    /// The Elite Pro V3 drive: its names, model check, rated currents, definition file and
    /// emulation blocks. Everything family-neutral comes from clsObribexDeviceBase.
    /// </summary>
    public class clsEliteProV3 : Devices.EliteProV3.clsEliteProV3Base, IObribexDevice
    {

        /// <summary>
        /// Any failure, whether from the model check, LoadDefinitionFile or a block constructor,
        /// leaves through the rethrow below, so the caller never receives a half-built device.
        /// ModelNumber must be one of _SupportedModelNumbers. Version is used unchanged as the
        /// folder name after the "V".
        /// </summary>
        public clsEliteProV3(string ModelNumber, string Version, clsModbusMaster mbMaster, clsCommStatistics SerialStatistics, SynchronizationContext uiContext, Form ParentForm)
        {
            string path;
            try
            {
                // Indexed by the drive model code in T1.01, one entry per model position. A named
                // model's rating is the three digits after its series digit (EP2020-000 -> 20 A,
                // EP4700-000 -> 700 A); the "NO CTID" and padding entries get 0.
                _RatedCurrent = _strDeviceModels.Select(m => _SupportedModelNumbers.Contains(m) ? int.Parse(m.Substring(3, 3)) : 0).ToArray();
                _FullName = "Elite Pro V3";
                _ShortName = "Elite Pro";
                _DeviceType = "drive";

                // Check for the existence of this drive-model
                if (!_SupportedModelNumbers.Contains(ModelNumber))
                    throw new ArgumentException("Unrecognized model number.", ModelNumber);

                // The definition file is chosen by firmware version and model, e.g.
                // "<startup>\EliteProV3\V3.30\EP2020-000.xml".
                path = Application.StartupPath + @"\EliteProV3\V" + Version + @"\" + ModelNumber + ".xml";

                // These fields are all assigned before LoadDefinitionFile and the block
                // constructors run, so anything those steps take from this object, such as the
                // Modbus master or the UI context, is already in place.
                _ParentForm = ParentForm;
                _uiContext = uiContext;
                SetModelNumber(ModelNumber);
                _SoftwareFirmwareVersion = Version;
                _mbMaster = mbMaster;
                _SerialStatistics = SerialStatistics;

                // The image list gives the tree its icons. There is no Elite Pro icon, so the
                // device icon is the same placeholder the Trooper Pro uses.
                _ImageList1.Images.Add("folder_closed_icon", global::nsBelraTra.Properties.Resources.Folder_Closed);
                _ImageList1.Images.Add("folder_open_icon", global::nsBelraTra.Properties.Resources.Folder_Open);
                _ImageList1.Images.Add("device_icon", global::nsBelraTra.Properties.Resources.TP);

                // Runs after the model check, so only a supported model's file is ever opened, and
                // before every block constructor below.
                LoadDefinitionFile(path);

                // Load the custom blocks used for device emulation
                clsDigitalInputBlock DigIn1 = new clsDigitalInputBlock(this, 1);
                clsDigitalInputBlock DigIn2 = new clsDigitalInputBlock(this, 2);
                clsDigitalInputBlock DigIn3 = new clsDigitalInputBlock(this, 3);
                clsDigitalInputBlock DigIn4 = new clsDigitalInputBlock(this, 4);
                clsDigitalInputBlock DigIn5 = new clsDigitalInputBlock(this, 5);
                clsDigitalInputBlock DigIn6 = new clsDigitalInputBlock(this, 6);
                clsDigitalInputBlock DigIn7 = new clsDigitalInputBlock(this, 7);

                clsFreqInputBlock FreqInBlock = new clsFreqInputBlock(this);
                clsFreqInputCounterBlock FreqInCounterBlock = new clsFreqInputCounterBlock(this);

                clsAnalogInputBlock AnalogInBlock1 = new clsAnalogInputBlock(this, 1);
                clsAnalogInputBlock AnalogInBlock2 = new clsAnalogInputBlock(this, 2);
                clsAnalogInputBlock AnalogInBlock3 = new clsAnalogInputBlock(this, 3);
                clsAnalogInputBlock AnalogInBlock4 = new clsAnalogInputBlock(this, 4);
                clsAnalogInputBlock AnalogInBlock5 = new clsAnalogInputBlock(this, 5);

                clsRelayOutput RelayOut1 = new clsRelayOutput(this, 1);
                clsRelayOutput RelayOut2 = new clsRelayOutput(this, 2);
                clsRelayOutput RelayOut3 = new clsRelayOutput(this, 3);
                clsFreqDigOutputBlock FreqDigOut = new clsFreqDigOutputBlock(this);
                clsAuxLedOutputBlock AuxLedOut = new clsAuxLedOutputBlock(this);

                clsAnalogOutputBlock AnalogOutBlock1 = new clsAnalogOutputBlock(this, 1);
                clsAnalogOutputBlock AnalogOutBlock2 = new clsAnalogOutputBlock(this, 2);

                clsTachometerData TachData = new clsTachometerData(this);
                clsEncoderData EncoderData = new clsEncoderData(this);

                clsCurrentLoop CurrentLoopBlock = new clsCurrentLoop(this);
                clsVelocityLoop VelocityLoopBlock = new clsVelocityLoop(this);
                clsFieldLoop FieldLoopBlock = new clsFieldLoop(this);

                clsStartStopLogicBlock StartStopBlock = new clsStartStopLogicBlock(this);

                clsSetpointsBlock SetpointsBlock = new clsSetpointsBlock(this);
                clsSetpointSumBlock SetpSum = new clsSetpointSumBlock(this);
                clsRampBlock Ramp1 = new clsRampBlock(this, 1);
                clsRampBlock Ramp2 = new clsRampBlock(this, 2);

                clsFaultOptionsBlock FQ = new clsFaultOptionsBlock(this);

                clsAuxPidLoop AUX = new clsAuxPidLoop(this);

                clsDiaCalculator DiaCalc = new clsDiaCalculator(this);
                clsRollSpeedCalculatorBlock RollSpeedCalc = new clsRollSpeedCalculatorBlock(this);

                clsTaperTensionCalculator TaperTension = new clsTaperTensionCalculator(this);

                clsCTCW CTCW = new clsCTCW(this);

                clsThresholdBlock Threshold1 = new clsThresholdBlock(this, 1);
                clsThresholdBlock Threshold2 = new clsThresholdBlock(this, 2);
                clsThresholdBlock Threshold3 = new clsThresholdBlock(this, 3);
                clsThresholdBlock Threshold4 = new clsThresholdBlock(this, 4);
                clsThresholdBlock Threshold5 = new clsThresholdBlock(this, 5);
                clsThresholdBlock Threshold6 = new clsThresholdBlock(this, 6);
                // The two latch blocks continue the threshold numbering at 7 and 8 after the six
                // plain threshold blocks, so instances 1 to 8 are split across two classes.
                clsThresholdLatchBlock ThresholdLatch7 = new clsThresholdLatchBlock(this, 7);
                clsThresholdLatchBlock ThresholdLatch8 = new clsThresholdLatchBlock(this, 8);

                clsTimerBlock Timer1 = new clsTimerBlock(this, 1);
                clsTimerBlock Timer2 = new clsTimerBlock(this, 2);
                clsTimerBlock Timer3 = new clsTimerBlock(this, 3);
                clsTimerBlock Timer4 = new clsTimerBlock(this, 4);
                clsTimerBlock Timer5 = new clsTimerBlock(this, 5);
                clsTimerBlock Timer6 = new clsTimerBlock(this, 6);

                clsLogicGateBlock LogicGate1 = new clsLogicGateBlock(this, 1);
                clsLogicGateBlock LogicGate2 = new clsLogicGateBlock(this, 2);
                clsLogicGateBlock LogicGate3 = new clsLogicGateBlock(this, 3);
                clsLogicGateBlock LogicGate4 = new clsLogicGateBlock(this, 4);
                clsLogicGateBlock LogicGate5 = new clsLogicGateBlock(this, 5);
                clsLogicGateBlock LogicGate6 = new clsLogicGateBlock(this, 6);

                clsSwitchBlock Switch1 = new clsSwitchBlock(this, 1);
                clsSwitchBlock Switch2 = new clsSwitchBlock(this, 2);
                clsSwitchBlock Switch3 = new clsSwitchBlock(this, 3);
                clsSwitchBlock Switch4 = new clsSwitchBlock(this, 4);
                clsSwitchBlock Switch5 = new clsSwitchBlock(this, 5);
                clsSwitchBlock Switch6 = new clsSwitchBlock(this, 6);

                // Thirty internal link blocks, numbered 1 to 30 without gaps across the three
                // groups.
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

                clsCommunications ComC = new clsCommunications(this);
                clsZeroSpeedBlock ZeroSpeedBlock = new clsZeroSpeedBlock(this);
                // Construction and the link setup above raise value events that set the dirty
                // flag, so it is cleared last.
                _FileNeedsSaving = false;
            }
            catch
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // this catch changes nothing about what the caller sees.
                throw;
            }

        }

        /// <summary>
        /// Reads the version the connected drive reports in T1.04, formatted by its parameter
        /// definition. This is a separate source from _SoftwareFirmwareVersion, which is the
        /// Version argument used to pick the definition file.
        /// </summary>
        public string DeviceFirmwareVersion
        {
            get
            {
                return Params["T1.04"].FormattedValue;
            }
        }
        public override nsBelraTra.Devices.ProductIds ProductId
        {
            get
            {
                return ProductIds.idEliteProV3;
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
        /// Children take on the range, decimals, units and signedness of whatever parameter the
        /// parent selects. If the selection is "None", they go back to their own defaults.
        /// </summary>
        protected override void UpdateChildren(string ParentTag)
        {
            List<string> Children = new List<string>();
            bool UpdateRanges = false;

            // Children are found by register arithmetic: the parent's register address plus a
            // fixed offset is turned back into a tag by CalculateTag. For B1.01 at address A, A +
            // 2 and A + 3 give B1.03 and B1.04; for C1.01, A + 9 and A + 10 give C1.10 and C1.11.
            // This holds only while a block's parameters sit on consecutive registers in tag
            // order.
            int ParentAddress = _Params[ParentTag].RegisterAddress;

            switch (ParentTag)
            {
                case "B1.01":
                case "B2.01":
                case "B3.01":
                case "B4.01":
                case "B5.01":
                case "B6.01":
                case "B7.01":
                    // Bn.03 + Bn.04: off and on values
                    Children.Add(CalculateTag(ParentAddress + 2));
                    Children.Add(CalculateTag(ParentAddress + 3));
                    UpdateRanges = true;
                    break;

                case "B8.01":
                    // B8.10 + B8.11: bias and gain
                    Children.Add(CalculateTag(ParentAddress + 9));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    UpdateRanges = true;
                    break;

                case "C1.01":
                case "C2.01":
                case "C3.01":
                case "C4.01":
                case "C5.01":
                    // Cn.10 + Cn.11: bias and gain
                    Children.Add(CalculateTag(ParentAddress + 9));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    UpdateRanges = true;
                    break;

                case "D1.01":
                case "D2.01":
                case "D3.01":
                case "D5.01":
                    // Dn.03 + Dn.04: on and off values
                    Children.Add(CalculateTag(ParentAddress + 2));
                    Children.Add(CalculateTag(ParentAddress + 3));
                    UpdateRanges = true;
                    break;

                // D4.01 is kept out of the D1, D2, D3, D5 case because its digital on and off
                // values sit six and seven registers after it rather than two and three.
                case "D4.01":
                    // D4.07 + D4.08: digital on and off values
                    Children.Add(CalculateTag(ParentAddress + 6));
                    Children.Add(CalculateTag(ParentAddress + 7));
                    UpdateRanges = true;
                    break;

                // Any other tag leaves UpdateRanges false, so UpdateChildrenRanges is not called
                // and nothing is re-ranged.
                default:
                    break;
            }

            // Whenever UpdateRanges is true, Children holds exactly two tags, in the order the
            // case added them.
            if (UpdateRanges)
                UpdateChildrenRanges(ParentTag, Children);
        }

        /// <summary>
        /// Any nonzero H1.16 counts as running, whatever bits it holds; only an exact 0 reports the
        /// drive as stopped.
        /// </summary>
        public override bool IsDeviceRunning()
        {
            if (_Params["H1.16"].Value != 0)
                return true;

            return false;
        }
    }
}
