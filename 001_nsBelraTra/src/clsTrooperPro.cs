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
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra
{
    public class clsTrooperPro : Devices.TrooperPro.clsTrooperProBase, IObribexDevice
    {
        #region "Events"

        public event ValueUpdatedEventHandler ValueUpdated;

        public event ValueChangedByUserEventHandler ValueChangedByUser;

        public event OnlineStatusChangedEventHandler OnlineStatusChanged;

        public event BackTrackLinkChangedEventHandler BackTrackLinkedChanged;

        public event VisibilityChangedEventHandler VisibilityChanged;

        public event ModelNumberChangedEventHandler ModelNumberChanged;

        public event ApplicableChangedEventHandler ApplicableChanged;

        #endregion

        /// <summary>
        /// Indexed by the drive model enumeration in T1.01. Only model 0 has an entry, so any other
        /// model value throws in UpdateDriveSystemParameters.
        /// </summary>
        private readonly int[] _RatedCurrent = { 10 };

        public clsTrooperPro(string ModelNumber, string Version, clsModbusMaster mbMaster, clsCommStatistics SerialStatistics, SynchronizationContext uiContext, Form ParentForm)
        {
            string path;
            XmlDocument doc = new XmlDocument();
            try
            {
                _FullName = "Trooper Pro";
                _ShortName = "Trooper Pro";
                _DeviceType = "drive";

                // Check for the existence of this drive-model
                if (!_strDeviceModels.Contains(ModelNumber))
                    throw new ArgumentException("Unrecognized model number.", ModelNumber);

                // The definition file is chosen by firmware version and model, e.g.
                // "<startup>\TrooperPro\V1.2\<model>.xml".
                path = Application.StartupPath + @"\TrooperPro\V" + Version + @"\" + ModelNumber + ".xml";

                _ParentForm = ParentForm;
                _uiContext = uiContext;
                SetModelNumber(ModelNumber);
                _SoftwareFirmwareVersion = Version;
                _mbMaster = mbMaster;
                _SerialStatistics = SerialStatistics;

                // The Iamgelist object provides access to the image associated with each 
                // object in the tree.
                _ImageList1.Images.Add("folder_closed_icon", global::nsBelraTra.Properties.Resources.Folder_Closed);
                _ImageList1.Images.Add("folder_open_icon", global::nsBelraTra.Properties.Resources.Folder_Open);
                _ImageList1.Images.Add("device_icon", global::nsBelraTra.Properties.Resources.TP);

                try
                {
                    doc.Load(path);
                }
                catch (Exception e)
                {
                    throw new Exception("Error opening xml file: " + path + " " + e.Message);
                }

                // Get the group code and group name.  This mapped to a selection in the devices menu.
                XmlNodeList GroupCode = doc.GetElementsByTagName("GroupCode");
                XmlNodeList GroupName = doc.GetElementsByTagName("GroupName");

                XmlNodeList BlockCode = doc.GetElementsByTagName("BlockCode");
                XmlNodeList BlockName = doc.GetElementsByTagName("BlockName");

                XmlNodeList Tag = doc.GetElementsByTagName("Tag");
                XmlNodeList FullName = doc.GetElementsByTagName("FullName");
                XmlNodeList KeypadName = doc.GetElementsByTagName("KeypadName");
                XmlNodeList Min = doc.GetElementsByTagName("Min");
                XmlNodeList Max = doc.GetElementsByTagName("Max");
                XmlNodeList Preset = doc.GetElementsByTagName("Preset");
                XmlNodeList DecimalPlaces = doc.GetElementsByTagName("DecimalPlaces");
                XmlNodeList Access = doc.GetElementsByTagName("Access");
                XmlNodeList Calibration = doc.GetElementsByTagName("Calibration");
                XmlNodeList Reserved = doc.GetElementsByTagName("Reserved");
                XmlNodeList Visibility = doc.GetElementsByTagName("Visibility");
                XmlNodeList InhibitSrcDest = doc.GetElementsByTagName("InhibitSrcDest");
                XmlNodeList TreatAs = doc.GetElementsByTagName("TreatAs");
                XmlNodeList UnitsCode = doc.GetElementsByTagName("UnitsCode");
                XmlNodeList Parent = doc.GetElementsByTagName("Parent");
                XmlNodeList Child = doc.GetElementsByTagName("Child");
                XmlNodeList InhibitWrite = doc.GetElementsByTagName("InhibitWrite");

                XmlNodeList ToolTipText = doc.GetElementsByTagName("ToolTipText");

                for (int element = 0; element < GroupCode.Count; element++)
                {
                    GroupBlockItem SingleGroup = new GroupBlockItem(GroupCode[element].InnerText, GroupName[element].InnerText);
                    _MenuGroups.Add(SingleGroup);
                }

                for (int element = 0; element < BlockCode.Count; element++)
                {
                    GroupBlockItem SingleBlock = new GroupBlockItem(BlockCode[element].InnerText, BlockName[element].InnerText);
                    _MenuBlocks.Add(SingleBlock);
                }

                _Params = new SortedList<string, clsParameter>();

                // Count follows the number of Tag elements. A shorter list for any other field
                // throws an out-of-range index.
                for (int element = 0; element < Tag.Count; element++)
                {
                    TempParameter TempParam = new TempParameter();

                    TempParam.Tag = Tag[element].InnerText;
                    TempParam.FullName = FullName[element].InnerText;
                    TempParam.KeypadName = KeypadName[element].InnerText;
                    // The address comes from the tag text. The stored tag is then regenerated from
                    // that address in the next step, so the key is always in canonical form.
                    TempParam.ModbusAddress = CalculateRegisterAddress(Tag[element].InnerText);
                    TempParam.Min = int.Parse(Min[element].InnerText);
                    TempParam.Max = int.Parse(Max[element].InnerText);
                    TempParam.Preset = int.Parse(Preset[element].InnerText);
                    TempParam.DecimalPlaces = int.Parse(DecimalPlaces[element].InnerText);

                    // Any value that is not recognised falls back to the most restrictive option,
                    // e.g. read-only access, hidden, signed, or allowed.
                    if (Access[element].InnerText == "ICR")
                        TempParam.Access = AccessType.ICR;
                    else if (Access[element].InnerText == "RW")
                        TempParam.Access = AccessType.RW;
                    else
                        TempParam.Access = AccessType.RO;

                    if (Calibration[element].InnerText == "TRUE")
                        TempParam.Calibration = true;
                    else
                        TempParam.Calibration = false;

                    if (Reserved[element].InnerText == "TRUE")
                        TempParam.Reserved = true;
                    else
                        TempParam.Reserved = false;

                    if (Visibility[element].InnerText == "SHOW")
                        TempParam.Visibility = VisibilityType.SHOW;
                    else
                        TempParam.Visibility = VisibilityType.HIDE;

                    if (InhibitSrcDest[element].InnerText == "INHIBIT_SRC")
                        TempParam.InhibitSrcDest = InhibitSrcDestType.INHIBIT_SRC;
                    else if (InhibitSrcDest[element].InnerText == "INHIBIT_DEST")
                        TempParam.InhibitSrcDest = InhibitSrcDestType.INHIBIT_DEST;
                    else if (InhibitSrcDest[element].InnerText == "INHIBIT_BOTH")
                        TempParam.InhibitSrcDest = InhibitSrcDestType.INHIBIT_BOTH;
                    else
                        TempParam.InhibitSrcDest = InhibitSrcDestType.ALLOW;

                    if (TreatAs[element].InnerText == "UNSIGNED")
                        TempParam.TreatAs = TreatAsType.UNSIGNED;
                    else
                        TempParam.TreatAs = TreatAsType.SIGNED;

                    if (Parent[element].InnerText == "TRUE")
                        TempParam.Parent = true;
                    else
                        TempParam.Parent = false;

                    if (Child[element].InnerText == "TRUE")
                        TempParam.Child = true;
                    else
                        TempParam.Child = false;

                    if (InhibitWrite[element].InnerText == "TRUE")
                        TempParam.InhibitWrite = true;
                    else
                        TempParam.InhibitWrite = false;

                    TempParam.UnitsCode = (UnitsType)(int.Parse(UnitsCode[element].InnerText));
                    TempParam.ToolTipText = ToolTipText[element].InnerText;

                    string calcTag = CalculateTag(TempParam.ModbusAddress);

                    clsParameter MyParams = new clsParameter(this, _ParamCount, TempParam.ModbusAddress, calcTag, "", TempParam.FullName,
                        TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                        TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved,
                        TempParam.Visibility, TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

                    // SortedList.Add throws on a duplicate tag, so two XML entries with the same
                    // tag stop construction.
                    _Params.Add(MyParams.Tag, MyParams);

                    _Params[MyParams.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
                    _Params[MyParams.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
                    _Params[MyParams.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);

                    _Params[MyParams.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
                    _Params[MyParams.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);
                }

                // Now that all parameters have been created, it's safe to update children and 
                // destination sources
                foreach (KeyValuePair<string, clsParameter> item in _Params)
                {
                    if (item.Value.Parent)
                        UpdateChildren(item.Key);

                    if (item.Value.Units == UnitsType.DEST_TAG)
                    {
                        // A DEST_TAG parameter stores the register address of the parameter it
                        // links to. A value of 0 means no link.
                        int DestAddr = item.Value.Value;

                        if (DestAddr != 0)
                        {
                            string DestTag = CalculateTag(DestAddr);
                            // An address that decodes to "None" or to a tag that is not loaded
                            // throws here.
                            _Params[DestTag].BackTrackLinkTag = item.Value.Tag;
                        }
                    }
                }

                // Load the custom blocks used for device emulation
                clsDigitalInputBlock DigIn1 = new clsDigitalInputBlock(this, 1);
                clsDigitalInputBlock DigIn2 = new clsDigitalInputBlock(this, 2);
                clsDigitalInputBlock DigIn3 = new clsDigitalInputBlock(this, 3);
                clsDigitalInputBlock DigIn4 = new clsDigitalInputBlock(this, 4);
                clsDigitalInputBlock DigIn5 = new clsDigitalInputBlock(this, 5);
                
                clsFreqInputBlock FreqInBlock = new clsFreqInputBlock(this);
                clsFreqInputCounterBlock FreqInCounterBlock = new clsFreqInputCounterBlock(this);

                clsAnalogInputBlock AnalogInBlock1 = new clsAnalogInputBlock(this, 1);
                clsAnalogInputBlock AnalogInBlock2 = new clsAnalogInputBlock(this, 2);
                
                clsRelayOutput RelayOut1 = new clsRelayOutput(this, 1);
                clsRelayOutput RelayOut2 = new clsRelayOutput(this, 2);
                
                clsAnalogOutputBlock AnalogOutBlock1 = new clsAnalogOutputBlock(this, 1);
                clsAnalogOutputBlock AnalogOutBlock2 = new clsAnalogOutputBlock(this, 2);
                
                clsCurrentLoop CurrentLoopBlock = new clsCurrentLoop(this);
                clsVelocityLoop VelocityLoopBlock = new clsVelocityLoop(this);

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
                throw;
            }

        }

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

        public string DeviceFirmwareVersion
        {
            get
            {
                return Params["T1.04"].FormattedValue;
            }
        }
        public nsBelraTra.Devices.ProductIds ProductId
        {
            get
            {
                return ProductIds.idTrooperPro;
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

        // A value updated event is received from a parameter.  Let whoever listens know the
        // parameter has been updated.  This event originates from the modbus read method.
        void OnValueUpdate(string Tag, int NewValue)
        {
            // Whenever any parameter changes set the file needs saving flag to true.
            _FileNeedsSaving = true;

            // Pass the value update event on to whoever is listening to this object
            if (this.ValueUpdated != null)
                this.ValueUpdated(Tag, NewValue);

            // First, deal with drive system data.  That is a change to T1.01
            if (Tag == "T1.01")
            {
                // If we are here that can mean sync given, uploaded data, or device reread
                // In which case we need to make sure to update drive system
                UpdateDriveSystemParameters();
            }

            // This parameter just saw an update registered.  If this parameter is a parent,
            // then it's children need to be updated.
            if (_Params[Tag].Parent == true)
                UpdateChildren(Tag);

            // If this parameter's units is DEST_TAG ,then it is a distination source to another
            // parameter.  Any previous links need to be cleared first.
            if (_Params[Tag].Units == UnitsType.DEST_TAG)
            {
                // A destination can only be the target of one back-track link. Clearing any
                // existing link that points back to this tag first keeps the link unique after it
                // is moved.
                foreach (KeyValuePair<string, clsParameter> item in _Params)
                {
                    if (item.Value.BackTrackLinkTag == Tag)
                        item.Value.BackTrackLinkTag = "";
                }

                // Now add the new link
                if (NewValue != 0)
                {
                    string MyBackTrackTag = CalculateTag(NewValue);

                    // The "None" check covers values that do not decode to a tag. A decodable tag
                    // missing from _Params would still throw.
                    if (MyBackTrackTag != "None")
                        _Params[MyBackTrackTag].BackTrackLinkTag = Tag;
                }
            }
        }

        void SetModelNumber(string NewModelNumber)
        {
            _ModelNumberString = NewModelNumber;
            // Posted rather than sent, so the event fires later on the UI thread. Handlers may
            // therefore run after the constructor has returned.
            _uiContext.Post(FireModelNumberChangedEventOnUiThread, null);
        }

        void FireModelNumberChangedEventOnUiThread(object state)
        {
            if (ModelNumberChanged != null)
                ModelNumberChanged(_ModelNumberString);
        }

        /// <summary>
        /// Rebuilds T1.01, T1.02 and F1.02 as new parameter objects with limits for the current
        /// drive model. T1.02 and F1.02 take the rated current as their maximum, and F1.02 copies
        /// T1.02's range.
        /// </summary>
        void UpdateDriveSystemParameters()
        {
            int DriveModelEnum = _Params["T1.01"].Value;

            clsParameter tempParam;
            Devices.clsObribexDeviceBase.TempParameter TempParam = new Devices.clsObribexDeviceBase.TempParameter();

            int LoadModelNum = _Params["T1.01"].Value;
            // Indexing the model list by the T1.01 value requires that value to be a valid
            // position in _strDeviceModels.
            string ModelNumber = _strDeviceModels[_Params["T1.01"].Value];
            SetModelNumber(ModelNumber);

            // Setup a parameter for drive type
            TempParam.Tag = "T1.01";
            TempParam.Index = _Params.IndexOfKey(TempParam.Tag);
            TempParam.ModbusAddress = CalculateRegisterAddress(TempParam.Tag);
            TempParam.FullName = _Params[TempParam.Tag].FullName;
            TempParam.KeypadName = _Params[TempParam.Tag].KeypadName;
            TempParam.Max = _Params[TempParam.Tag].Max;
            TempParam.Min = _Params[TempParam.Tag].Min;
            // The current value is kept as the preset so that replacing the object does not reset
            // the model selection.
            TempParam.Preset = _Params[TempParam.Tag].Value;
            TempParam.DecimalPlaces = _Params[TempParam.Tag].DecimalPlaces;
            TempParam.Access = _Params[TempParam.Tag].Access;
            TempParam.TreatAs = _Params[TempParam.Tag].TreatAs;
            TempParam.Reserved = _Params[TempParam.Tag].Reserved;
            TempParam.Visibility = _Params[TempParam.Tag].Visibility;
            TempParam.InhibitSrcDest = _Params[TempParam.Tag].InhibitSrcDest;
            TempParam.UnitsCode = _Params[TempParam.Tag].Units;
            TempParam.Parent = _Params[TempParam.Tag].Parent;
            TempParam.Child = _Params[TempParam.Tag].Child;
            TempParam.InhibitWrite = _Params[TempParam.Tag].InhibitWrite;
            TempParam.ToolTipText = _Params[TempParam.Tag].ToolTipText;


            tempParam = new clsParameter(this, TempParam.Index, TempParam.ModbusAddress, TempParam.Tag,
                "", TempParam.FullName, TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved, TempParam.Visibility,
                TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

            // The old object is replaced outright. Its subscriptions remain attached to it, so
            // every handler must be reattached to the new one.
            _Params[TempParam.Tag] = tempParam;
            _Params[tempParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
            _Params[tempParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
            _Params[tempParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);
            _Params[tempParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
            _Params[tempParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);

            // Now handle T1.02: Current Rating
            TempParam.Tag = "T1.02";
            TempParam.Index = _Params.IndexOfKey(TempParam.Tag);
            TempParam.ModbusAddress = CalculateRegisterAddress(TempParam.Tag);
            TempParam.FullName = _Params[TempParam.Tag].FullName;
            TempParam.KeypadName = _Params[TempParam.Tag].KeypadName;
            // Only model 0 is in _RatedCurrent. Any other model index throws here.
            TempParam.Max = _RatedCurrent[LoadModelNum];
            TempParam.Min = 0;
            TempParam.Preset = TempParam.Max;                       // 10 Amp
            TempParam.DecimalPlaces = _Params[TempParam.Tag].DecimalPlaces;
            TempParam.Access = _Params[TempParam.Tag].Access;
            TempParam.TreatAs = _Params[TempParam.Tag].TreatAs;
            TempParam.Reserved = _Params[TempParam.Tag].Reserved;
            TempParam.Visibility = _Params[TempParam.Tag].Visibility;
            TempParam.InhibitSrcDest = _Params[TempParam.Tag].InhibitSrcDest;
            TempParam.UnitsCode = _Params[TempParam.Tag].Units;
            TempParam.Parent = _Params[TempParam.Tag].Parent;
            TempParam.Child = _Params[TempParam.Tag].Child;
            TempParam.InhibitWrite = _Params[TempParam.Tag].InhibitWrite;
            TempParam.ToolTipText = _Params[TempParam.Tag].ToolTipText;

            tempParam = new clsParameter(this, TempParam.Index, TempParam.ModbusAddress, TempParam.Tag,
                "", TempParam.FullName, TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved, TempParam.Visibility,
                TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

            _Params[TempParam.Tag] = tempParam;
            _Params[tempParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
            _Params[tempParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
            _Params[tempParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);
            _Params[tempParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
            _Params[tempParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);

            // Now handle F1.02: Max Armature Current
            TempParam.Tag = "F1.02";
            TempParam.Index = _Params.IndexOfKey(TempParam.Tag);
            TempParam.ModbusAddress = CalculateRegisterAddress(TempParam.Tag);
            TempParam.FullName = _Params[TempParam.Tag].FullName;
            TempParam.KeypadName = _Params[TempParam.Tag].KeypadName;
            // Reads T1.02 after it has been replaced above, so F1.02 picks up the new
            // rated-current limits. Keep this order.
            TempParam.Max = _Params["T1.02"].Max;
            TempParam.Min = _Params["T1.02"].Min;
            TempParam.Preset = 0;                       
            TempParam.DecimalPlaces = _Params[TempParam.Tag].DecimalPlaces;
            TempParam.Access = _Params[TempParam.Tag].Access;
            TempParam.TreatAs = _Params[TempParam.Tag].TreatAs;
            TempParam.Reserved = _Params[TempParam.Tag].Reserved;
            TempParam.Visibility = _Params[TempParam.Tag].Visibility;
            TempParam.InhibitSrcDest = _Params[TempParam.Tag].InhibitSrcDest;
            TempParam.UnitsCode = _Params[TempParam.Tag].Units;
            TempParam.Parent = _Params[TempParam.Tag].Parent;
            TempParam.Child = _Params[TempParam.Tag].Child;
            TempParam.InhibitWrite = _Params[TempParam.Tag].InhibitWrite;
            TempParam.ToolTipText = _Params[TempParam.Tag].ToolTipText;

            tempParam = new clsParameter(this, TempParam.Index, TempParam.ModbusAddress, TempParam.Tag,
                "", TempParam.FullName, TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved, TempParam.Visibility,
                TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

            _Params[TempParam.Tag] = tempParam;
            _Params[tempParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
            _Params[tempParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
            _Params[tempParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);
            _Params[tempParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
            _Params[tempParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);
        }

        void OnBackTrackLinkedChanged(string Tag, string BackTrackLinkTag)
        {
            if (this.BackTrackLinkedChanged != null)
                this.BackTrackLinkedChanged(Tag, BackTrackLinkTag);
        }

        void OnVisibilityChanged(string Tag, VisibilityType NewVisibilityState)
        {
            if (this.VisibilityChanged != null)
                this.VisibilityChanged(Tag, NewVisibilityState);
        }

        void OnApplicableChanged(string Tag, bool NewApplicableState)
        {
            if (this.ApplicableChanged != null)
                this.ApplicableChanged(Tag, NewApplicableState);
        }

        /// <summary>
        /// Children take on the range, decimals, units and signedness of whatever parameter the
        /// parent selects. If the selection is "None", they go back to their own defaults.
        /// </summary>
        void UpdateChildren(string ParentTag)
        {
            List<string> Children = new List<string>();
            bool WhatToDoWithChildren = false;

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
                    WhatToDoWithChildren = true;
                    break;

                case "B6.01":
                    // B6.10 + B6.11
                    Children.Add(CalculateTag(ParentAddress + 9));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    WhatToDoWithChildren = true;
                    break;

                case "C1.01":
                case "C2.01":
                    // C1.10 + C1.11;  C2.10 + C2.11
                    Children.Add(CalculateTag(ParentAddress + 9));
                    Children.Add(CalculateTag(ParentAddress + 10));
                    WhatToDoWithChildren = true;
                    break;

                case "D1.01":
                case "D2.01":
                    // D1.03 + D1.04;  D2.03 + D2.04
                    Children.Add(CalculateTag(ParentAddress + 2));
                    Children.Add(CalculateTag(ParentAddress + 3));
                    WhatToDoWithChildren = true;
                    break;

                case "O1.01":       // Data Output 1
                case "O2.01":       // Data Output 2
                case "O3.01":       // Data Output 3
                case "O4.01":       // Data Output 4
                case "O5.01":       // Data Output 5
                case "O6.01":       // Data Output 6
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
                            Params[Tag2].UpdateVariableMembers(0, 15, 0, UnitsType.BASE10, TreatAsType.UNSIGNED);
                            Params[Tag3].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
                            break;
                        case 22:    // Relay 1 Output
                        case 23:    // Relay 2 Output
                            Params[Tag1].UpdateVariableMembers(-30000, 30000, 2, UnitsType.PERCENT, TreatAsType.SIGNED);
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

            if (WhatToDoWithChildren)
            {
                int Selection = _Params[ParentTag].Value;
                string TargetTag = CalculateTag(Selection);

                foreach (string item in Children)
                {
                    // "None" comes from a selection of 0 or an address that cannot be decoded.
                    if (TargetTag == "None")
                    {
                        _Params[item].UpdateVariableMembers(_Params[item].DefaultMin, _Params[item].DefaultMax, _Params[item].DefaultDecimalPlaces,
                            _Params[item].DefaultUnits, _Params[item].DefaultTreatAs);
                    }
                    else
                    {
                        Params[item].UpdateVariableMembers(_Params[TargetTag].Min, _Params[TargetTag].Max, _Params[TargetTag].DecimalPlaces,
                            _Params[TargetTag].Units, _Params[TargetTag].TreatAs);
                    }
                }
            }
        }

        // A valueChanged is received from a parameter.  Let whoever listens know the
        // parameter has been changed by the user.
        void OnValueChangedByUser(int RegisterAddress, int NewValue)
        {
            if (this.ValueChangedByUser != null)
                this.ValueChangedByUser(RegisterAddress, NewValue);

            // Writes are only queued while online. Offline edits change the local value alone.
            if (_OnlineState == true)
                WriteList.Add(new clsModbusWriteListItem(RegisterAddress, NewValue));
        }

        /// <summary>
        /// The polling loop, run off the UI thread. It checks device identity, model and firmware
        /// in turn, closing the port on the first failure. Then it alternates one queued write with
        /// one read block until an offline request arrives.
        /// </summary>
        public void Execute()
        {
            short[] RegArray = new short[125];
            clsModbusMaster.RESULT Result;
            List<clsModbusReadListItem> ReadList = new List<clsModbusReadListItem>();

            // Clears stale pending-write flags left from an earlier session.
            foreach (KeyValuePair<string, clsParameter> item in _Params)
            {
                item.Value.WritePending = false;
            }

            AddAllToReadList(ReadList);

            if (IsDeviceATrooperPro() == false)
            {
                _mbMaster.Close();
                return;
            }

            if (IsModelNumberAMatch() == false)
            {
                _mbMaster.Close();
                return;
            }

            if (IsFirmwareVersionAMatch() == false)
            {
                _mbMaster.Close();
                return;
            }

            // Now that we've checked that we are communicating to the correct device, we can go online.
            OnlineState = true;

            while (_OfflineRequest == false)
            {
                // Has a write all been requested?
                if (_WriteAllParameters == true)
                {
                    if (ModbusWriteAllParameters() != (int)clsModbusMaster.RESULT.OK)
                    {
                        MessageBox.Show("Failed to write all parameters.  Switching to offline mode.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _OfflineRequest = true;
                    }

                    _WriteAllParameters = false;
                    _WriteAllPending = false;
                }

                // Each pass handles at most one queued write per read item, so writes are favoured
                // but reads still go ahead.
                foreach (clsModbusReadListItem item in ReadList)
                {
                    // Regardless of the state of the Wrtite All flag, we need to start checking if
                    // read is still on the list.  If yes, allow it to complete so that the parameters are up to date.
                    // Possibility will happen of writing a parameter and reading a parameter at the same time.  Care must be taken
                    // to ensure the read operation does not overwrite the last value written.

                    // Check for an OFFLINE request anytime during the read
                    if (_OfflineRequest)
                        break;

                    // Check for New Write All request anytime during the read
                    if (_WriteAllParameters)
                        break;

                    // First check to see if any writes are pending.  We do a total of one write, then check
                    // and do a read (subject to certain conditions) and go back up to see if more writes
                    // are needed.  This prioritize writes, then reads.
                    if (WriteList.Count > 0)
                    {
                        // Write message are small, so it's okay to write only one at a time
                        Result = _mbMaster.WriteSingleRegister(_DeviceAddress, (UInt16)(WriteList[0].RegisterAddress - 1), (Int16)WriteList[0].Value);

                        _SerialStatistics.Update(Result, _mbMaster.GetLastErrorString());

                        if (Result != clsModbusMaster.RESULT.OK)
                        {
                            string TagErrorMsg = CalculateTag(WriteList[0].RegisterAddress);
                            MessageBox.Show("Failed to write value to parameter " + TagErrorMsg + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // The write is removed even when it fails. A failed write is reported but
                        // never retried.
                        _Params[CalculateTag(WriteList[0].RegisterAddress)].WritePending = false;

                        WriteList.RemoveAt(0);
                    }

                    // Does the read get done because no writes are pending?
                    if ((_WriteAllPending == false) && (_WriteAllParameters == false))
                    {
                        // Read all parameters and assign their values
                        Result = ModbusReadAndAssign(item);

                        // This covers a situation where the request to write all is given when we get
                        // here.  We don't want an offline, because nothing was written out and we go
                        // back to the main loop to do the write all.
                        if (Result == clsModbusMaster.RESULT.WRITE)
                            _OfflineRequest = true;
                    }
                }
            }

            try
            {
                // Waits a short time before closing so that an in-flight exchange can finish.
                Thread.Sleep(1000);
                _mbMaster.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Closing serial port: " + ex.Message);
            }

            OnlineState = false;
            _OfflineRequest = false;
        }

        #region "Write All Functions"

        /// <summary>
        /// Returns 0 on success. Codes 1-3 mean the write-all was refused before any write (drive
        /// running, model unreadable, user cancelled). Codes 4-7 name the stage that failed. The
        /// stages run in order: clear links, plain parameters, parents, children. Parents must go
        /// before children because children take their limits from their parent.
        /// </summary>
        int ModbusWriteAllParameters()
        {
            int RetVal = (int)clsModbusMaster.RESULT.OK;
            int ReadModel = -1;
            bool ExcludeMotorData = false;

            /* Check for the following at the following modbus addresses:  
             * 
             *      a) H1.01 is not equal to 1 (RUNNING)
             * 
             *      b) A1.03 Load to 
             *          
             *          0: Actual Device (Blank)
             *          1. Device Preset (Default)
             * 
             *      c) Check parameter load to check for differences in drive model
             *      d) Ask user if they want to write motor data is drive size is different
             *          
             *          1. Include
             *          2. Exclude
             *          3. Cancel 
             */

            _Params["A1.03"].Value = 0;
            _Params["T2.01"].Value = 0;

            // Check to make sure drive is not running
            if (PassedDeviceRunningTest() == false)
                return 1;

            // Read the model from the controller.
            if ((ReadModel = this.ReadModel()) == -1)
                return 2;

            // A model mismatch lets the user include, exclude or cancel the writing of motor data.
            if (ReadModel != _Params["T1.01"].Value)
            {
                MotorDataSelectionType RetValMotorData = this.WriteMotorDataPrompt(ReadModel);

                if (RetValMotorData == MotorDataSelectionType.EXCLUDE_MOTOR_DATA)
                    ExcludeMotorData = true;
                else if (RetValMotorData == MotorDataSelectionType.ABORT)
                    return 3;
            }

            MyProgressForm = new FormProgress();
            // Send blocks until the UI thread has run the call, so the form exists and is parented
            // before it is shown.
            _uiContext.Send(callback =>
                MyProgressForm.MdiParent = _ParentForm
            , null);

            _uiContext.Send(callback =>
                MyProgressForm.Show()
            , null);

            MyProgressForm.Min = 0;
            // The range is reset again by each write stage.
            MyProgressForm.Max = (_Params.Count - 1);                    // -1 needed because ResetValueToMin increments by 1
            MyProgressForm.ResetValueToMin();

            if (ClearAllDestSrcParameters() == false)
            {
                if (WriteAllNonParentChildrenParameters(ExcludeMotorData) == false)
                {
                    if (WriteParentParameters() == false)
                    {
                        if (WriteChildrenParameters() == false)
                            RetVal = (int)clsModbusMaster.RESULT.OK;
                        else
                            RetVal = 7;
                    }
                    else
                        RetVal = 6;
                }
                else
                    RetVal = 5;
            }
            else
                RetVal = 4;

            // Close the progress form
            MyProgressForm.SafeInvoke(d => { d.Close(); });

            return RetVal;
        }

        /// <summary>
        /// Returns true if any write failed. All remaining writes are still attempted.
        /// </summary>
        protected bool WriteAllNonParentChildrenParameters(bool ExcludeMotorData)
        {
            clsModbusMaster.RESULT Result;
            bool ErrorOccurred = false;
            bool IsMotorDataParam;

            // Motor Data Prompt here ... Okay to overwrite motor data?
            int StartAddress = _Params["F1.01"].RegisterAddress;            // Max Armature Current
            // The motor data range ends at F1.07 here, but IsMotorDataParameter ends it at F1.08.
            int EndAddress = _Params["F1.07"].RegisterAddress;              // Max Motor Voltage

            MyProgressForm.Min = 0;
            MyProgressForm.Max = _Params.Count;
            MyProgressForm.ResetValueToMin();
            MyProgressForm.Message = "Writing All Non Parent/Child Parameters";

            // Write all non parent/child parameters.
            foreach (var item in _Params)
            {
                MyProgressForm.IncrementValue();

                if ((item.Value.Parent == false) && (item.Value.Child == false) && (item.Value.InhibitWrite == false) && (item.Value.Access != AccessType.RO) && (item.Value.Reserved != true))
                {
                    // If the motor data is to be excluded, check to see if this falls in the address range.
                    if (item.Value.RegisterAddress >= StartAddress && item.Value.RegisterAddress <= EndAddress)
                        IsMotorDataParam = true;
                    else
                        IsMotorDataParam = false;

                    if (ExcludeMotorData && IsMotorDataParam)
                        continue;

                    Result = _mbMaster.WriteSingleRegister(_DeviceAddress, (UInt16)(item.Value.RegisterAddress - 1), (Int16)item.Value.Value);
                    _SerialStatistics.Update(Result, _mbMaster.GetLastErrorString());

                    if (Result != clsModbusMaster.RESULT.OK)
                        ErrorOccurred = true;
                }
            }

            return ErrorOccurred;
        }

        #endregion

        #region "Read Functions"

        clsModbusMaster.RESULT ModbusReadAndAssign(clsModbusReadListItem Item)
        {
            short[] RegArray = new short[125];
            clsModbusMaster.RESULT result;
            bool tempBool = false;

            // Reads NumberOfRegisters contiguous registers starting at the item's address.
            result = _mbMaster.ReadUserDefinedRegisters(_DeviceAddress, 100, (UInt16)(Item.RegisterAddress - 1), (UInt16)(Item.NumberOfRegisters), RegArray);

            _SerialStatistics.Update(result, _mbMaster.GetLastErrorString());

            if (result == clsModbusMaster.RESULT.OK)
            {
                string Tag = CalculateTag(Item.RegisterAddress);
                int EnumeratedIndex = _Params.IndexOfKey(Tag);
                for (int Register = 0; Register < Item.NumberOfRegisters; Register++)
                {
                    if ((_WriteAllPending == false) && (_WriteAllParameters == false))
                    {
                        int[] IndexAndValue = new int[2];

                        // Register n is taken to be the parameter n positions after the first in
                        // sort order. This only holds if the block's tags are contiguous and sort
                        // in address order.
                        IndexAndValue[0] = EnumeratedIndex + Register;

                        if (_Params.Values[EnumeratedIndex + Register].TreatAs == TreatAsType.UNSIGNED)
                        {
                            // Cast through UInt16 so that raw values above 32767 read as 0-65535
                            // instead of negative.
                            IndexAndValue[1] = (UInt16)(RegArray[Register]);
                            tempBool = _Params.Values[EnumeratedIndex + Register].Update2((UInt16)(RegArray[Register]), true);
                        }
                        else
                        {
                            IndexAndValue[1] = (Int16)(RegArray[Register]);
                            tempBool = _Params.Values[EnumeratedIndex + Register].Update2((Int16)(RegArray[Register]), true);
                        }

                        // Only send an UPDATE on UI thread if something has actually updated
                        if (tempBool)
                            _uiContext.Post(FireValueUpdatedEventOnUiThread, IndexAndValue);
                    }
                }
            }

            return result;
        }

        #endregion

        #region "Auxillary Routines"

        bool IsDeviceATrooperPro()
        {
            clsModbusMaster.RESULT mbResult;
            byte[] mbData = new byte[20];       // Arbitrary Number.  Just don't overflow boundaries
            byte mbRunResult;

            mbResult = _mbMaster.ReportSlaveID(_DeviceAddress, out mbRunResult, mbData);

            _SerialStatistics.Update(mbResult, _mbMaster.GetLastErrorString());

            // Only assign whatever data was returned if the communication was OK to the hold parameters
            if (mbResult == clsModbusMaster.RESULT.OK)
            {
                // Bytes 2-9 of the report-slave-ID reply must read as the expected vendor text.
                // Byte 0 must be the product code 33.
                if ((Encoding.UTF8.GetString(mbData, 2, 8)).Equals("OBRIBEX"))
                {
                    if (mbData[0] == 33)
                        return true;
                    else
                    {
                        MessageBox.Show("Attached Obribex device is not a Trooper Pro!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Attached device is not recognized!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Did not detect device.  Check cabling and com settings.\n\nSpecific Modbus Error: " + mbResult.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        bool IsFirmwareVersionAMatch()
        {
            clsModbusMaster.RESULT Result;
            short[] RetVal = new short[3];
            string Version;

            Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, 41091, 1, RetVal);

            if (Result == clsModbusMaster.RESULT.OK)
            {
                Version = RetVal[0].ToString();
                // The register value is turned into "x.yy" by inserting a dot after the first
                // digit, e.g. 123 -> "1.23". This assumes a single-digit major version.
                Version = Version.Insert(1, ".");

                if (Version == SoftwareFirmwareVersion)
                    return true;
                else
                {
                    MessageBox.Show("Error!  The firmware version of the attached device (V" + Version + ") does not match the firmware version selected in this file (V" + SoftwareFirmwareVersion + ").  Change the file's firmware version to match the device and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Failed to detect device version.  Check cabling and com settings.\n\nSpecific Modbus Error: " + Result.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        bool IsModelNumberAMatch()
        {
            clsModbusMaster.RESULT Result;
            short[] RetVal = new short[3];
            string Model;

            Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, 41088, 1, RetVal);

            if (Result == clsModbusMaster.RESULT.OK)
            {
                Devices.TrooperPro.clsTrooperProBase hold = new Devices.TrooperPro.clsTrooperProBase();
                Model = hold.GetModelStringFromCode(RetVal[0]);

                if (Model == ModelNumberString)
                    return true;
                else
                {
                    MessageBox.Show("Error!  The model number of the attached device (" + Model + ") does not match the model number selected in this file (" + ModelNumberString + ").  Change the file's model number to match the device and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Failed to detect device model.  Check cabling and com settings.\n\nSpecific Modbus Error: " + Result.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Internal links take two consecutive registers. Each of Q1-Q3 is searched in steps of 2
        /// for a pair with both values zero, covering indices 01-20. Returns the first free tag, or
        /// "" if all are used.
        /// </summary>
        public string GetNextFreeInternalLink()
        {
            int Address;
            int i;
            string WorkingTag;
            string WorkingTagPlus1;

            // First check Q1
            Address = _Params["Q1.01"].RegisterAddress;
            i = 0;

            while (i < 20)
            {
                WorkingTag = CalculateTag(Address);
                WorkingTagPlus1 = CalculateTag(Address + 1);

                if (_Params[WorkingTag].Value == 0 && _Params[WorkingTagPlus1].Value == 0)
                    return WorkingTag;

                i = i + 2;
                Address = Address + 2;
            }

            // Now check Q2
            Address = _Params["Q2.01"].RegisterAddress;
            i = 0;

            while (i < 20)
            {
                WorkingTag = CalculateTag(Address);
                WorkingTagPlus1 = CalculateTag(Address + 1);

                if (_Params[WorkingTag].Value == 0 && _Params[WorkingTagPlus1].Value == 0)
                    return WorkingTag;

                i = i + 2;
                Address = Address + 2;
            }

            // Now check Q3
            Address = _Params["Q3.01"].RegisterAddress;
            i = 0;

            while (i < 20)
            {
                WorkingTag = CalculateTag(Address);
                WorkingTagPlus1 = CalculateTag(Address + 1);

                if (_Params[WorkingTag].Value == 0 && _Params[WorkingTagPlus1].Value == 0)
                    return WorkingTag;

                i = i + 2;
                Address = Address + 2;
            }

            return "";
        }

        /// <summary>
        /// Returns 0 after clearing, or -1 for an unknown tag. For a link owned by a Q pair, both
        /// registers of the pair are cleared, the second found at target address - 1.
        /// </summary>
        public int RemoveLink(string Tag)
        {
            if (IsValidTag(Tag))
            {
                string BackTrackTag = _Params[Tag].BackTrackLinkTag;

                if (BackTrackTag == "")
                {
                    _Params[Tag].Value = 0;
                    return (int)clsModbusMaster.RESULT.OK;
                }
                else if (BackTrackTag.Substring(0, 1) == "Q")
                {
                    string TargetTag = GetTargetLink(_Params[Tag].RegisterAddress, 0);

                    _Params[TargetTag].Value = 0;

                    string PlusOneTarget = CalculateTag(_Params[TargetTag].RegisterAddress - 1);

                    _Params[PlusOneTarget].Value = 0;

                    return (int)clsModbusMaster.RESULT.OK;
                }
                else
                {
                    _Params[BackTrackTag].Value = 0;
                    return (int)clsModbusMaster.RESULT.OK;
                }
            }

            return -1;
        }

        MotorDataSelectionType WriteMotorDataPrompt(int ActualModel)
        {
            short[] RegVal = new short[1];
            int LoadModelNum = _Params["T1.01"].Value;
            string LoadDriveDesc = _Params["T1.01"].GetUnits(UnitsType.DRIVE_MODEL_NUM_TP, LoadModelNum);
            string ActualDriveDesc = _Params["T1.01"].GetUnits(UnitsType.DRIVE_MODEL_NUM_TP, ActualModel);
            FormMotorDataPrompt MotorDataForm = new FormMotorDataPrompt(LoadDriveDesc, ActualDriveDesc);

            // The dialog only appears when the models differ. Otherwise the selection is whatever
            // the form starts with.
            if (ActualModel != LoadModelNum)
                _uiContext.Send(callback =>
                    MotorDataForm.ShowDialog()
                , null);

            MotorDataSelectionType RetVal = MotorDataForm.MotorDataSelection;

            MotorDataForm.Close();

            return RetVal;
        }

        int ReadModel()
        {
            short[] RegArray = new short[1];
            clsModbusMaster.RESULT Result;
            DialogResult MsgBoxResult = DialogResult.None;

            // Retries until the read succeeds or the user declines, in which case the result is
            // -1.
            do
            {
                // The address is 1-based, so 1 is subtracted to get the 0-based read offset.
                Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, (UInt16)(CalculateRegisterAddress("T1.01") - 1), 1, RegArray);  // Drive Model = ID40201   Software Version = ID40202
                _SerialStatistics.Update(Result, _mbMaster.GetLastErrorString());

                if (Result != clsModbusMaster.RESULT.OK)
                {
                    MsgBoxResult = MessageBox.Show("Communication error.  Cannot determine device model!", Application.ProductName, MessageBoxButtons.RetryCancel);

                    if (MsgBoxResult != DialogResult.Retry)
                        return -1;
                }
            }
            while (MsgBoxResult == DialogResult.Retry && Result != clsModbusMaster.RESULT.OK);

            return RegArray[0];
        }

        bool WriteBlock(int Group, int Block)
        {
            clsModbusMaster.RESULT InternalResult;
            bool ErrorOccurred = false;

            int ModbusStart = CalculateRegisterAddress(Group, Block, 1);
            int ModbusEnd = CalculateRegisterAddress(Group, Block + 1, 1);

            foreach (KeyValuePair<string, clsParameter> entry in _Params)
            {
                // Unlike the write-all path, this does not skip read-only or reserved parameters.
                if ((entry.Value.RegisterAddress >= ModbusStart && entry.Value.RegisterAddress < ModbusEnd) && (entry.Value.InhibitWrite == false))
                {
                    InternalResult = _mbMaster.WriteSingleRegister(_DeviceAddress, (UInt16)(entry.Value.RegisterAddress - 1), (Int16)entry.Value.Value);

                    _SerialStatistics.Update(InternalResult, _mbMaster.GetLastErrorString());

                    if (InternalResult != clsModbusMaster.RESULT.OK)
                        ErrorOccurred = true;
                }
            }

            return ErrorOccurred;
        }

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
            List<string> FaultList = new List<string>();
            int Word1;
            int Word2;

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

            return FaultList;
        }

        #endregion

        #region "Modbus Utility Routines"
        public int CalculateRegisterAddress(int Group, int Block, int Index)
        {
            // Invalid input
            if (Group < 1 || Block < 1 || Index < 1)
                return 0;

            // Packs a tag into a register address: group in bits 11 and up, block in bits 7-10,
            // index in bits 0-6. Example: group 2 (B), block 1, index 3 gives (2<<11)|(1<<7)|3 =
            // 4096+128+3 = 4227. Block must stay within 1..15 and index within 1..127, or the
            // fields overlap and the tag cannot be recovered.
            return ((Group << 11) | (Block << 7) | Index);
        }

        public nsBelraTra.Devices.Groups CalculateGroup(int ModbusAddress)
        {
            // No mask is applied here, so any bit above the group field would change the result.
            return (Groups)(ModbusAddress >> 11);
        }

        public nsBelraTra.Devices.Groups CalculateGroup(string Tag)
        {
            return CalculateGroup(CalculateRegisterAddress(Tag));
        }

        public int CalculateBlock(int ModbusAddress)
        {
            // 0x780 selects bits 7-10, the block field.
            return ((ModbusAddress & 0x780) >> 7);
        }

        public int CalculateBlock(string Tag)
        {
            return CalculateBlock(CalculateRegisterAddress(Tag));
        }

        public int CalculateIndex(int ModbusAddress)
        {
            // 0x7F selects bits 0-6, the index field.
            return ((ModbusAddress & 0x7F));
        }

        public int CalculateIndex(string Tag)
        {
            return CalculateIndex(CalculateRegisterAddress(Tag));
        }

        public string GetParameterLabel(clsParameter Parameter)
        {
            return CalculateTag(Parameter.RegisterAddress) + " " + Parameter.FullName;
        }

        public override bool IsDeviceRunning()
        {
            if (_Params["H1.16"].Value != 0)
                return true;

            return false;
        }

        public override int CalculateRegisterAddress(string Tag)
        {
            int BlockSubstring;
            int IndexSubstring;

            // Invalid argument
            if (Tag.Length != 5)
                return 0;

            // The group letter maps to its position in the alphabet: 'A' (65) - 64 = 1.
            int GroupChar = Tag[0] - 64;

            // A TryParse failure leaves the value at 0, which the integer overload rejects by
            // returning 0.
            int.TryParse(Tag.Substring(1, 1), out BlockSubstring);
            int.TryParse(Tag.Substring(3, 2), out IndexSubstring);

            return (CalculateRegisterAddress(GroupChar, BlockSubstring, IndexSubstring));

        }

        public override string CalculateTag(int ModbusAddress)
        {
            // Inverse of the packing above. Group is masked to 5 bits, block to 4 bits and index
            // to 7 bits. Example: 4227 gives group 2 -> 'B', block 1, index 3 -> "B1.03".
            char GroupChar = (char)((ModbusAddress >> 11) & 31);
            int BlockSubstring = (ModbusAddress >> 7) & 15;
            int IndexSubstring = (ModbusAddress) & 127;

            // A zero field means the address does not name a parameter. Callers compare against
            // the literal "None" rather than an empty string.
            if (GroupChar == 0 || BlockSubstring == 0 || IndexSubstring == 0)
                return "None";

            GroupChar = (char)(GroupChar + 64);

            // The index is always two digits ("D2"), so tags are always five characters, which is
            // the length CalculateRegisterAddress(string) requires.
            return (GroupChar.ToString() + BlockSubstring.ToString() + "." + IndexSubstring.ToString("D2"));
        }

        public override void ChangeOnlineStateOnUiThread(object state)
        {
            bool TempOnline = (bool)state;
            _OnlineState = TempOnline;

            if (this.OnlineStatusChanged != null)
                OnlineStatusChanged(_OnlineState);
        }

        #endregion

        public override bool AllowIcrEdits()
        {
            // ICR edits are allowed whenever the tool is offline or the drive is stopped.
            if (!OnlineState || !IsDeviceRunning()) return true;

            return false;
        }
    }
}
