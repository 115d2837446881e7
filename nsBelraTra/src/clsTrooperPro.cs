/*
 * Models a Trooper Pro drive: it checks the model number, fills in identity fields, loads an XML
 * parameter definition chosen by firmware version and model, then creates the emulation blocks,
 * each given this device. Parameters live in _Params, keyed by tags such as "B1.01", and each
 * carries a register address. A block is the address range from index 1 of one block up to index 1
 * of the next, and both GetNumParametersInBlock and WriteBlock use that range. UpdateChildren
 * rewrites the limits, units and signedness of dependent parameters when a selector changes, and
 * follows back-track links recursively. GetFaults turns two fault words into text, and
 * IsDeviceRunning tests one status parameter.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using System.ComponentModel.Design.Serialization;
using nsBelraTra.Devices;
using nsBelraTra.Forms;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using nsBelraTra.Devices.TrooperPro.EmulationBlocks;
// The Trooper Pro shares these blocks with the Elite Pro V3.
using clsAnalogInputBlock = nsBelraTra.Devices.EliteProV3.EmulationBlocks.clsAnalogInputBlock;
using clsAnalogOutputBlock = nsBelraTra.Devices.EliteProV3.EmulationBlocks.clsAnalogOutputBlock;
using clsAuxPidLoop = nsBelraTra.Devices.EliteProV3.EmulationBlocks.clsAuxPidLoop;
using clsCTCW = nsBelraTra.Devices.EliteProV3.EmulationBlocks.clsCTCW;
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra
{
    /// <summary>
    /// Adds construction, selector-driven child updates, block writes and fault decoding on top of
    /// clsTrooperProBase. The block-level helpers all depend on the register addresses that
    /// LoadDefinitionFile gives each parameter.
    /// </summary>
    public class clsTrooperPro : Devices.TrooperPro.clsTrooperProBase, IObribexDevice
    {

        /// <summary>
        /// The constructor throws ArgumentException for a model not listed in _strDeviceModels,
        /// before any file is read. The catch block rethrows unchanged, so any failure from loading
        /// or block construction reaches the caller and no half-built device is returned.
        /// </summary>
        public clsTrooperPro(string ModelNumber, string Version, clsModbusMaster mbMaster, clsCommStatistics SerialStatistics, SynchronizationContext uiContext, Form ParentForm)
        {
            // The path is relative to the application folder, so the folder layout beside the
            // executable has to match the version string passed in.
            string path;
            try
            {
                // Indexed by the drive model enumeration in T1.01. Only model 0 has an entry, so any
                // other model value throws in UpdateDriveSystemParameters.
                _RatedCurrent = new int[] { 10 };
                // The full and short display names are the same text for this device.
                _FullName = "Trooper Pro";
                _ShortName = "Trooper Pro";
                _DeviceType = "drive";

                // Check for the existence of this drive-model
                if (!_strDeviceModels.Contains(ModelNumber))
                    throw new ArgumentException("Unrecognized model number.", ModelNumber);

                // The definition file is chosen by firmware version and model, e.g.
                // "<startup>\TrooperPro\V1.2\<model>.xml".
                path = Application.StartupPath + @"\TrooperPro\V" + Version + @"\" + ModelNumber + ".xml";

                // The caller's collaborators and model are stored before LoadDefinitionFile and
                // block construction run, so those later steps already see the model number,
                // version, Modbus master and statistics object.
                _ParentForm = ParentForm;
                _uiContext = uiContext;
                SetModelNumber(ModelNumber);
                _SoftwareFirmwareVersion = Version;
                _mbMaster = mbMaster;
                _SerialStatistics = SerialStatistics;

                // The Iamgelist object provides access to the image associated with each 
                // object in the tree.
                _ImageList1.Images.Add("folder_closed_icon", global::nsBelraTra.Properties.Resources.Folder_Closed);
                // Images are stored under these string keys, and any lookup must use exactly the
                // same text.
                _ImageList1.Images.Add("folder_open_icon", global::nsBelraTra.Properties.Resources.Folder_Open);
                _ImageList1.Images.Add("device_icon", global::nsBelraTra.Properties.Resources.TP);

                // Parameters come from this file. It runs before any emulation block is created,
                // so every block constructor below sees a device whose parameters are already
                // loaded.
                LoadDefinitionFile(path);

                // Load the custom blocks used for device emulation
                clsDigitalInputBlock DigIn1 = new clsDigitalInputBlock(this, 1);
                clsDigitalInputBlock DigIn2 = new clsDigitalInputBlock(this, 2);
                clsDigitalInputBlock DigIn3 = new clsDigitalInputBlock(this, 3);
                clsDigitalInputBlock DigIn4 = new clsDigitalInputBlock(this, 4);
                clsDigitalInputBlock DigIn5 = new clsDigitalInputBlock(this, 5);
                
                // The frequency input and its counter are single blocks with no instance number.
                clsFreqInputBlock FreqInBlock = new clsFreqInputBlock(this);
                clsFreqInputCounterBlock FreqInCounterBlock = new clsFreqInputCounterBlock(this);

                // The analog input and output blocks use the aliased Elite Pro V3 types from the
                // using directives, with instances 1 and 2.
                clsAnalogInputBlock AnalogInBlock1 = new clsAnalogInputBlock(this, 1);
                clsAnalogInputBlock AnalogInBlock2 = new clsAnalogInputBlock(this, 2);
                
                clsRelayOutput RelayOut1 = new clsRelayOutput(this, 1);
                clsRelayOutput RelayOut2 = new clsRelayOutput(this, 2);
                
                clsAnalogOutputBlock AnalogOutBlock1 = new clsAnalogOutputBlock(this, 1);
                clsAnalogOutputBlock AnalogOutBlock2 = new clsAnalogOutputBlock(this, 2);
                
                // One current loop and one velocity loop, each without an instance number.
                clsCurrentLoop CurrentLoopBlock = new clsCurrentLoop(this);
                clsVelocityLoop VelocityLoopBlock = new clsVelocityLoop(this);

                clsStartStopLogicBlock StartStopBlock = new clsStartStopLogicBlock(this);
                
                clsSetpointsBlock SetpointsBlock = new clsSetpointsBlock(this);
                clsSetpointSumBlock SetpSum = new clsSetpointSumBlock(this);
                // The two ramp blocks share one class and differ only by instance number.
                clsRampBlock Ramp1 = new clsRampBlock(this, 1);
                clsRampBlock Ramp2 = new clsRampBlock(this, 2);
                
                clsFaultOptionsBlock FQ = new clsFaultOptionsBlock(this);

                // The auxiliary PID loop is also the Elite Pro V3 type aliased above.
                clsAuxPidLoop AUX = new clsAuxPidLoop(this);

                clsDiaCalculator DiaCalc = new clsDiaCalculator(this);
                clsRollSpeedCalculatorBlock RollSpeedCalc = new clsRollSpeedCalculatorBlock(this);

                clsTaperTensionCalculator TaperTension = new clsTaperTensionCalculator(this);

                // clsCTCW resolves to the Elite Pro V3 alias, not to a Trooper Pro block.
                clsCTCW CTCW = new clsCTCW(this);

                // Thresholds, timers, logic gates and switches each have instances 1 to 6.
                clsThresholdBlock Threshold1 = new clsThresholdBlock(this, 1);
                clsThresholdBlock Threshold2 = new clsThresholdBlock(this, 2);
                clsThresholdBlock Threshold3 = new clsThresholdBlock(this, 3);
                clsThresholdBlock Threshold4 = new clsThresholdBlock(this, 4);
                clsThresholdBlock Threshold5 = new clsThresholdBlock(this, 5);
                clsThresholdBlock Threshold6 = new clsThresholdBlock(this, 6);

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

                // Internal links have thirty instances, numbered 1 to 30.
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

                // The communications and zero-speed blocks are the last ones created, just before
                // the dirty flag is cleared.
                clsCommunications ComC = new clsCommunications(this);
                clsZeroSpeedBlock ZeroSpeedBlock = new clsZeroSpeedBlock(this);
                // Construction and the link setup above raise value events that set the dirty
                // flag, so it is cleared last.
                _FileNeedsSaving = false;    
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Counts the loaded parameters whose register address falls in the range of the given
        /// group and block. It scans all of _Params, so the result does not depend on tags being
        /// contiguous. It returns 0 when nothing in the dictionary falls in that range.
        /// </summary>
        public int GetNumParametersInBlock(int Group, int Block)
        {
            int NumElements = 0;

            int ModbusStart = CalculateRegisterAddress(Group, Block, 1);
            // Block + 1, index 1 is the first address past this block, so the range is half-open.
            // Every index 1..127 of the block is counted.
            int ModbusEnd = CalculateRegisterAddress(Group, Block + 1, 1);

            foreach (KeyValuePair<string, clsParameter> entry in _Params)
            {
                if (entry.Value.RegisterAddress >= ModbusStart && entry.Value.RegisterAddress < ModbusEnd)
                    NumElements++;
            }

            return NumElements;
        }

        /// <summary>
        /// Reports the version stored in parameter T1.04, as formatted for display. This can differ
        /// from _SoftwareFirmwareVersion, which comes from the caller and chooses the definition
        /// file.
        /// </summary>
        public string DeviceFirmwareVersion
        {
            get
            {
                return Params["T1.04"].FormattedValue;
            }
        }
        /// <summary>
        /// The fixed product identifier for this device class.
        /// </summary>
        public override nsBelraTra.Devices.ProductIds ProductId
        {
            get
            {
                return ProductIds.idTrooperPro;
            }
        }
        /// <summary>
        /// The read and write bitmaps are fixed resources and do not change with model or version.
        /// </summary>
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
            // Collects the child tags for the cases that finish with UpdateChildrenRanges.
            List<string> Children = new List<string>();
            bool UpdateRanges = false;

            // The parent tag is looked up before the switch, so it must exist in _Params even when
            // it falls to the default case.
            int ParentAddress = _Params[ParentTag].RegisterAddress;

            switch (ParentTag)
            {
                case "B1.01":
                case "B2.01":
                case "B3.01":
                case "B4.01":
                case "B5.01":
                    // B1.03 + B1.04;  B2.03 + B2.04;  B3.03 + B3.04;  B4.03 + B4.04; B5.03 + B5.04;   
                    Children.Add(CalculateTag(ParentAddress + 2));
                    Children.Add(CalculateTag(ParentAddress + 3));
                    UpdateRanges = true;
                    break;

                case "B6.01":
                    // B6.10 + B6.11
                    Children.Add(CalculateTag(ParentAddress + 9));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    UpdateRanges = true;
                    break;

                case "C1.01":
                case "C2.01":
                    // C1.10 + C1.11;  C2.10 + C2.11
                    Children.Add(CalculateTag(ParentAddress + 9));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    UpdateRanges = true;
                    break;

                case "D1.01":
                case "D2.01":
                    // D1.03 + D1.04;  D2.03 + D2.04
                    Children.Add(CalculateTag(ParentAddress + 2));
                    Children.Add(CalculateTag(ParentAddress + 3));
                    UpdateRanges = true;
                    break;

                case "O1.01":       // Data Output 1
                case "O2.01":       // Data Output 2
                case "O3.01":       // Data Output 3
                case "O4.01":       // Data Output 4
                case "O5.01":       // Data Output 5
                case "O6.01":       // Data Output 6
                    // For data outputs, the three parameters right after the selector take their
                    // limits directly from the selection value here, and not through
                    // UpdateChildrenRanges.
                    string Tag1 = CalculateTag(ParentAddress + 1);
                    string Tag2 = CalculateTag(ParentAddress + 2);
                    string Tag3 = CalculateTag(ParentAddress + 3);

                    // Based on the output selection, update the min max settings programmatically
                    switch (_Params[ParentTag].Value)
                    {
                        case 0:     // Disabled
                        case 1:     // Actual Speed Feedback
                        case 2:     // Armature Voltage Feedback
                        case 3:     // Armature Current Feedback
                        case 4:     // Active Fault
                        case 5:     // Field Fault Fref > 5%
                        case 6:     // Soft Stop
                        case 21:    // Zero Speed
                            // Digital sources limit all three parameters to an unsigned 0 or 1
                            // shown as off/on.
                            Params[Tag1].UpdateVariableMembers(0, 1, 0, UnitsType.OFF_ON, TreatAsType.UNSIGNED);
                            Params[Tag2].UpdateVariableMembers(0, 1, 0, UnitsType.OFF_ON, TreatAsType.UNSIGNED);
                            Params[Tag3].UpdateVariableMembers(0, 1, 0, UnitsType.OFF_ON, TreatAsType.UNSIGNED);
                            break;
                        case 7:     // Aux Pid Output
                        case 8:     // STP 1 Output (%)
                        case 9:     // STP 2 Output (%)
                        case 10:    // Motor Pot Ref Output (%)
                        case 11:    // Speed Ref 1 Output (%)
                        case 12:    // Speed Ref 2 Output (%)
                            // Limit to +/- 300%
                            Params[Tag1].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            Params[Tag2].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            Params[Tag3].UpdateVariableMembers(0, 1, 0, UnitsType.OFF_ON, TreatAsType.UNSIGNED);
                            break;
                        case 13:    // Armature Curent Ref (Icl) %
                        case 14:    // Speed Flt Speed Ref % - Selection Changed 11/16/2017.  Was speed %
                        case 15:    // Speed Ref % - Selection Changed 11/16/2017.  Was torque ref %.
                        case 16:    // Total Speed Ref %
                        case 17:    // Calculated Torque
                        case 18:    // Motor Power
                        case 19:    // Speed Error (actual)
                            // Limit to +/- 300%
                            Params[Tag1].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            Params[Tag2].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            Params[Tag3].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            break;
                        case 20:    // Threshold Manager Output (Digital)
                            // Limit to +/- 300%
                            Params[Tag1].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            // Only the second parameter becomes an unsigned base-10 count from 0
                            // to 15.
                            Params[Tag2].UpdateVariableMembers(0, 15, 0, UnitsType.BASE10, TreatAsType.UNSIGNED);
                            Params[Tag3].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            break;
                        case 22:    // Relay 1 Output
                        case 23:    // Relay 2 Output
                            Params[Tag1].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            // For the relay sources, the middle parameter is an off/on value and
                            // the other two are signed percentages.
                            Params[Tag2].UpdateVariableMembers(0, 1, 0, UnitsType.OFF_ON, TreatAsType.UNSIGNED);
                            Params[Tag3].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            break;
                        default:
                            break;
                    }

                    // This is doing a back track link by default.  Again, its easier to just do these checks.
                    if (Params[Tag1].BackTrackLinkTag != "")
                        UpdateChildren(Params[Tag1].BackTrackLinkTag);

                    if (Params[Tag2].BackTrackLinkTag != "")
                        UpdateChildren(Params[Tag2].BackTrackLinkTag);

                    if (Params[Tag3].BackTrackLinkTag != "")
                        UpdateChildren(Params[Tag3].BackTrackLinkTag);

                    // Handle case where OP1 is pointing to digital output.  This will prevent us from trying to update a
                    // parent with a back track link.
                    if (Params["D1.01"].Value == Params[Tag1].RegisterAddress || Params["D1.01"].Value == Params[Tag2].RegisterAddress || Params["D1.01"].Value == Params[Tag3].RegisterAddress)
                        UpdateChildren("D1.01");
                    if (Params["D2.01"].Value == Params[Tag1].RegisterAddress || Params["D2.01"].Value == Params[Tag2].RegisterAddress || Params["D2.01"].Value == Params[Tag3].RegisterAddress)
                        UpdateChildren("D2.01");

                    break;
                default:
                    break;
            }

            // Only the B, C and D selector cases set the flag. The data-output case has already
            // written its children's limits, and unknown tags do nothing.
            if (UpdateRanges)
                UpdateChildrenRanges(ParentTag, Children);
        }


        #region "Auxillary Routines"

        /// <summary>
        /// Writes each parameter of one block as a single Modbus register, skipping parameters
        /// marked InhibitWrite. It keeps going after a failed write, so every register in the block
        /// is tried. The return value is true when at least one write failed, not when all
        /// succeeded.
        /// </summary>
        bool WriteBlock(int Group, int Block)
        {
            clsModbusMaster.RESULT InternalResult;
            bool ErrorOccurred = false;

            // This uses the same half-open address range as GetNumParametersInBlock.
            int ModbusStart = CalculateRegisterAddress(Group, Block, 1);
            int ModbusEnd = CalculateRegisterAddress(Group, Block + 1, 1);

            foreach (KeyValuePair<string, clsParameter> entry in _Params)
            {
                // Unlike the write-all path, this does not skip read-only or reserved parameters.
                if ((entry.Value.RegisterAddress >= ModbusStart && entry.Value.RegisterAddress < ModbusEnd) && (entry.Value.InhibitWrite == false))
                {
                    // The one-based register address becomes a zero-based protocol offset, so
                    // RegisterAddress 1 is sent as offset 0. In the default unchecked context, the
                    // Int16 cast keeps the low 16 bits, so a value of 40000 goes out as -25536
                    // with the same bit pattern.
                    InternalResult = _mbMaster.WriteSingleRegister(_DeviceAddress, (UInt16)(entry.Value.RegisterAddress - 1), (Int16)entry.Value.Value);

                    // Every result is recorded, successes included, together with the master's
                    // last error text.
                    _SerialStatistics.Update(InternalResult, _mbMaster.GetLastErrorString());

                    if (InternalResult != clsModbusMaster.RESULT.OK)
                        ErrorOccurred = true;
                }
            }

            return ErrorOccurred;
        }

        /// <summary>
        /// True when the tag's register address lies between the addresses of F1.01 and F1.08. Both
        /// ends are included, unlike the half-open block range used elsewhere. The test compares
        /// addresses, not tag names.
        /// </summary>
        bool IsMotorDataParameter(string Tag)
        {
            int StartAddress = _Params["F1.01"].RegisterAddress;            // Max Armature Current
            int EndAddress = _Params["F1.08"].RegisterAddress;              // Max Motor Voltage
            int RegisterAddress = CalculateRegisterAddress(Tag);

            if (RegisterAddress >= StartAddress && RegisterAddress <= EndAddress)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Active reads the current fault words K2.03/K2.04. Otherwise the saved words K2.05/K2.06
        /// are used. Word1 uses all 16 bits, and Word2 only bits 0-8.
        /// </summary>
        public List<string> GetFaults(bool Active)
        {
            // The list order is fixed: Word1 from bit 15 down to bit 0, then Word2 from bit 8
            // down. For example, Word1 = 0x0011 with Word2 = 0 gives "Armature Over Current Fault"
            // followed by "Field Loss Fault".
            List<string> FaultList = new List<string>();
            int Word1;
            int Word2;

            // Both words are read from stored parameter values. No Modbus request is made here, so
            // the result is only as current as the last read of those parameters.
            if (Active == true)
            {
                Word1 = _Params["K2.03"].Value;
                Word2 = _Params["K2.04"].Value;
            }
            else
            {
                Word1 = _Params["K2.05"].Value;
                Word2 = _Params["K2.06"].Value;
            }

            // A word stored as a negative int still decodes correctly, because its low 16 bits
            // keep their pattern; -32768 sets only bit 15 and reports the EEPROM write fault
            // alone.
            if ((Word1 & 0x8000) != 0)
                FaultList.Add("EEPROM Write Fault");

            if ((Word1 & 0x4000) != 0)
                FaultList.Add("EEPROM Read Fault");

            if ((Word1 & 0x2000) != 0)
                FaultList.Add("Keypad Disconnect Fault");

            if ((Word1 & 0x1000) != 0)
                FaultList.Add("Field Over Current Fault");

            if ((Word1 & 0x800) != 0)
                FaultList.Add("Field Over Voltage Fault");

            if ((Word1 & 0x400) != 0)
                FaultList.Add("External Fault");

            if ((Word1 & 0x200) != 0)
                FaultList.Add("Thermistor Open Fault");

            if ((Word1 & 0x100) != 0)
                FaultList.Add("Undefined Fault");

            if ((Word1 & 0x80) != 0)
                FaultList.Add("CT ID Fault");

            if ((Word1 & 0x40) != 0)
                FaultList.Add("Phase Loss Fault");

            if ((Word1 & 0x20) != 0)
                FaultList.Add("Heatsink Over Temp Fault");

            if ((Word1 & 0x10) != 0)
                FaultList.Add("Armature Over Current Fault");

            if ((Word1 & 0x8) != 0)
                FaultList.Add("Motor Over Speed Fault");

            if ((Word1 & 0x4) != 0)
                FaultList.Add("Armature Over Voltage Fault");

            if ((Word1 & 0x2) != 0)
                FaultList.Add("Feedback Loss Fault");

            if ((Word1 & 0x1) != 0)
                FaultList.Add("Field Loss Fault");

            // Word2 bits 9 and above add nothing to the list.
            if ((Word2 & 0x100) != 0)
                FaultList.Add("CN29 Disconnected");

            if ((Word2 & 0x80) != 0)
                FaultList.Add("Com C Timeout Fault");

            if ((Word2 & 0x40) != 0)
                FaultList.Add("Motor Data Fault");

            if ((Word2 & 0x20) != 0)
                FaultList.Add("IO Port B0 Hardware Fault");

            if ((Word2 & 0x10) != 0)
                FaultList.Add("IO Port A2 Hardware Fault");

            if ((Word2 & 0x8) != 0)
                FaultList.Add("IO Port A1 Hardware Fault");

            if ((Word2 & 0x4) != 0)
                FaultList.Add("IO Port A0 Hardware Fault");

            if ((Word2 & 0x2) != 0)
                FaultList.Add("Field Crossover Config Open Loop Fault");

            if ((Word2 & 0x1) != 0)
                FaultList.Add("Field Crossover Config Feedback Fault");

            // When both words are zero, the list comes back empty rather than null.
            return FaultList;
        }

        #endregion


        /// <summary>
        /// Any nonzero value in H1.16 counts as running, not only 1. The method reads the stored
        /// parameter value and sends no request to the drive.
        /// </summary>
        public override bool IsDeviceRunning()
        {
            if (_Params["H1.16"].Value != 0)
                return true;

            return false;
        }


    }
}
