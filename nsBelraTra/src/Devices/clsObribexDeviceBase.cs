using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using nsBelraTra.Forms;

namespace nsBelraTra.Devices
{
    /// <summary>
    /// What every drive family shares: the parameter table loaded from the family's definition
    /// file, the events forwarded from its parameters, saving and opening device files, and the
    /// Modbus polling loop with its write-all. The register scheme here is the letter-tag one
    /// (group letter, block, index); a family with another scheme overrides it.
    /// </summary>
    public class clsObribexDeviceBase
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

        protected string _FullName = "";
        protected string _ShortName = "";
        protected string _DeviceType = "";
        protected string[] _strDeviceModels = new string[0];
        protected int[] _RatedCurrent = new int[0];
        protected Form _ParentForm;
        protected SynchronizationContext _uiContext;
        protected string _SoftwareFirmwareVersion = "";
        protected string _ModelNumberString = "";
        protected clsModbusMaster _mbMaster;
        protected clsCommStatistics _SerialStatistics;
        protected ImageList _ImageList1 = new ImageList();
        protected List<GroupBlockItem> _MenuGroups = new List<GroupBlockItem>();
        protected List<GroupBlockItem> _MenuBlocks = new List<GroupBlockItem>();
        protected SortedList<string, clsParameter> _Params = new SortedList<string, clsParameter>();
        protected int _ParamCount;
        protected bool _FileNeedsSaving;
        protected volatile bool _OnlineState;
        protected volatile bool _OfflineRequest;
        protected volatile bool _WriteAllParameters;
        protected volatile bool _WriteAllPending;
        protected byte _DeviceAddress = 1;
        protected List<clsModbusWriteListItem> WriteList = new List<clsModbusWriteListItem>();
        protected FormProgress MyProgressForm;

        protected string _NetworkAppFileName = "";
        protected string _NetworkCkfaFileName = "";
        protected string _LocalVersionPath = "";
        protected string _LocalAppFileName = "";
        protected string _LocalCkfaFileName = "";
        protected string _ManualFileName = "";
        protected string _ModelNumberTag = "";
        protected string _FileExtension = "";
        // Every family's file type, for the Open dialog when no device exists yet.
        protected string _FileFilter = "Obribex files (*.Pro3;*.LT2;*.TPro)|*.Pro3;*.LT2;*.TPro";
        protected string _UsbSearchString = "";
        protected bool _SupportFaultResetButton;
        protected bool _SupportPgmRunRadioButtons;
        protected List<string> _SupportedModelNumbers = new List<string>();
        protected List<string> _SupportedFirmwareVersions = new List<string>();
        // First slot of each internal link block; each block holds ten source/destination pairs.
        protected string[] _InternalLinkTags = { "Q1.01", "Q2.01", "Q3.01" };
        private string _Notes = "";

        /// <summary>
        /// Offline, the emulation blocks compute their outputs from their inputs while this is set.
        /// </summary>
        public bool EmulationEnable { get; set; } = true;

        public clsObribexDeviceBase()
        {
        }

        /// <summary>
        /// One parameter's fields while it is read from the definition file or rebuilt.
        /// </summary>
        public class TempParameter
        {
            public string Tag, FullName, KeypadName, ToolTipText;
            public int Index, ModbusAddress, Min, Max, Preset, DecimalPlaces;
            public AccessType Access;
            public TreatAsType TreatAs;
            public bool Calibration, Reserved, Parent, Child, InhibitWrite;
            public VisibilityType Visibility;
            public InhibitSrcDestType InhibitSrcDest;
            public UnitsType UnitsCode;
        }

        #region "Properties"

        public string FullName { get { return _FullName; } }
        public string ShortName { get { return _ShortName; } }
        public string DeviceType { get { return _DeviceType; } }
        public string SoftwareFirmwareVersion { get { return _SoftwareFirmwareVersion; } }
        public string ModelNumberString { get { return _ModelNumberString; } }
        public string ModelNumberTag { get { return _ModelNumberTag; } }
        public string FileExtension { get { return _FileExtension; } }
        public string FileFilter { get { return _FileFilter; } }
        public string ManualFileName { get { return _ManualFileName; } }
        public string UsbSearchString { get { return _UsbSearchString; } }
        public string NetworkCkfaFileName { get { return _NetworkCkfaFileName; } }
        public string NetworkAppFileName { get { return _NetworkAppFileName; } }
        public string LocalCkfaFileName { get { return _LocalCkfaFileName; } }
        public string LocalVersionPath { get { return _LocalVersionPath; } }
        public string LocalAppFileName { get { return _LocalAppFileName; } }
        public bool SupportFaultResetButton { get { return _SupportFaultResetButton; } }
        public bool SupportPgmRunRadioButtons { get { return _SupportPgmRunRadioButtons; } }
        public List<string> SupportedModelNumbers { get { return _SupportedModelNumbers; } }
        public List<string> SupportedFirmwareVersions { get { return _SupportedFirmwareVersions; } }
        public ImageList ImageList1 { get { return _ImageList1; } }
        public List<GroupBlockItem> MenuGroups { get { return _MenuGroups; } }
        public List<GroupBlockItem> MenuBlocks { get { return _MenuBlocks; } }
        public int Length { get { return _Params.Count; } }
        public bool Online { get { return _OnlineState; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public byte DeviceAddress { get { return _DeviceAddress; } set { _DeviceAddress = value; } }
        public bool FileNeedsSaving { get { return _FileNeedsSaving; } set { _FileNeedsSaving = value; } }
        public SortedList<string, clsParameter> Params { get { return _Params; } set { _Params = value; } }
        public clsParameter this[string Tag] { get { return _Params[Tag]; } set { _Params[Tag] = value; } }

        /// <summary>
        /// Setting it asks the polling loop to write every parameter; reads wait until it is done.
        /// </summary>
        public bool WriteAllParameters
        {
            get { return _WriteAllParameters; }
            set { _WriteAllPending = value; _WriteAllParameters = value; }
        }

        /// <summary>
        /// Setting it tells the UI thread, which records the state and raises OnlineStatusChanged.
        /// </summary>
        protected bool OnlineState
        {
            get { return _OnlineState; }
            set { _uiContext.Post(ChangeOnlineStateOnUiThread, value); }
        }

        /// <summary>
        /// The code the drive reports as the first byte of its identity.
        /// </summary>
        public virtual ProductIds ProductId { get { return 0; } }

        /// <summary>
        /// The parameter whose value is not 0 while the drive runs.
        /// </summary>
        protected virtual string RunningStateTag { get { return "H1.16"; } }

        /// <summary>
        /// The parameter holding the drive's firmware version.
        /// </summary>
        protected virtual string FirmwareVersionTag { get { return "T1.04"; } }

        #endregion

        public string GetModelStringFromCode(int Code)
        {
            if (Code >= 0 && Code < _strDeviceModels.Length)
                return _strDeviceModels[Code];

            return "Unknown model (" + Code + ")";
        }

        /// <summary>
        /// Reads the model and firmware version of a connected drive of this family through an
        /// open connection. False when the drive does not answer.
        /// </summary>
        public bool ReadDriveModelAndVersion(clsModbusMaster Master, byte DeviceAddress, out string Model, out string Version)
        {
            short[] RegArray = new short[1];
            Model = "";
            Version = "";

            if (Master.ReadHoldingRegisters(DeviceAddress, (UInt16)(CalculateRegisterAddress(_ModelNumberTag) - 1), 1, RegArray) != clsModbusMaster.RESULT.OK)
                return false;
            Model = GetModelStringFromCode(RegArray[0]);

            if (Master.ReadHoldingRegisters(DeviceAddress, (UInt16)(CalculateRegisterAddress(FirmwareVersionTag) - 1), 1, RegArray) != clsModbusMaster.RESULT.OK)
                return false;
            Version = FormatFirmwareVersion(RegArray[0]);
            return true;
        }

        /// <summary>
        /// The register value as "x.yy": a dot after the first digit, e.g. 123 -> "1.23".
        /// </summary>
        protected virtual string FormatFirmwareVersion(int RawVersion)
        {
            return RawVersion.ToString().Insert(1, ".");
        }

        public bool IsValidTag(string Tag)
        {
            return Tag != null && Tag != "None" && _Params.ContainsKey(Tag);
        }

        /// <summary>
        /// Returns the destination parameter that links to RegisterAddress, leaving out the one at
        /// IgnoreAddress, or "" if none does.
        /// </summary>
        public string GetTargetLink(int RegisterAddress, int IgnoreAddress)
        {
            foreach (clsParameter item in _Params.Values)
            {
                if (item.Units == UnitsType.DEST_TAG && item.Value == RegisterAddress && item.RegisterAddress != IgnoreAddress)
                    return item.Tag;
            }

            return "";
        }

        public virtual bool IsDeviceRunning()
        {
            return false;
        }

        protected virtual void UpdateChildren(string ParentTag)
        {
        }

        /// <summary>
        /// The main window starts Execute on its own thread, so going online needs nothing here.
        /// </summary>
        public void GoOnline()
        {
        }

        /// <summary>
        /// Asks a running polling loop to end; the loop then closes the connection.
        /// </summary>
        public void GoOffline()
        {
            if (_OnlineState)
                _OfflineRequest = true;
        }

        /// <summary>
        /// Runs on the UI thread; state is an int[2] of the parameter's index and value.
        /// </summary>
        protected void FireValueUpdatedEventOnUiThread(object state)
        {
            int[] IndexAndValue = (int[])state;
            _Params.Values[IndexAndValue[0]].FireValueUpdatedEvent();
        }

        /// <summary>
        /// One read item per run of consecutive register addresses, at most 125 registers each,
        /// since a read assigns register n to the n-th parameter after the first.
        /// </summary>
        protected void AddAllToReadList(List<clsModbusReadListItem> ReadList)
        {
            int Start = 0;
            int Count = 0;

            foreach (clsParameter item in _Params.Values)
            {
                if (Count > 0 && item.RegisterAddress == Start + Count && Count < 125)
                {
                    Count++;
                    continue;
                }

                if (Count > 0)
                    ReadList.Add(new clsModbusReadListItem(Start, Count));

                Start = item.RegisterAddress;
                Count = 1;
            }

            if (Count > 0)
                ReadList.Add(new clsModbusReadListItem(Start, Count));
        }

        /// <summary>
        /// Reads the running state from the drive. True when the drive is stopped, so writing may
        /// go ahead.
        /// </summary>
        protected bool PassedDeviceRunningTest()
        {
            short[] RegArray = new short[1];
            clsModbusMaster.RESULT Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, (UInt16)(CalculateRegisterAddress(RunningStateTag) - 1), 1, RegArray);
            _SerialStatistics.Update(Result, _mbMaster.GetLastErrorString());

            if (Result != clsModbusMaster.RESULT.OK)
            {
                MessageBox.Show("Communication error.  Cannot determine whether the " + _ShortName + " is running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (RegArray[0] != 0)
            {
                MessageBox.Show("The " + _ShortName + " is running.  Stop it before writing all parameters.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes 0 to every link parameter, so that no old link is left while the others are
        /// written. Returns true if any write failed.
        /// </summary>
        protected bool ClearAllDestSrcParameters()
        {
            return WriteParameterSet("Clearing All Links", p => p.Units == UnitsType.DEST_TAG || p.Units == UnitsType.SRC_TAG, true);
        }

        protected bool WriteParentParameters()
        {
            return WriteParameterSet("Writing All Parent Parameters", p => p.Parent, false);
        }

        protected bool WriteChildrenParameters()
        {
            return WriteParameterSet("Writing All Child Parameters", p => p.Child, false);
        }

        /// <summary>
        /// Writes the writable parameters that Include picks, or 0 to them. Returns true if any
        /// write failed; all remaining writes are still attempted.
        /// </summary>
        bool WriteParameterSet(string Message, Predicate<clsParameter> Include, bool WriteZero)
        {
            clsModbusMaster.RESULT Result;
            bool ErrorOccurred = false;

            MyProgressForm.Min = 0;
            MyProgressForm.Max = _Params.Count;
            MyProgressForm.ResetValueToMin();
            MyProgressForm.Message = Message;

            foreach (clsParameter item in _Params.Values)
            {
                MyProgressForm.IncrementValue();

                if (Include(item) && (item.InhibitWrite == false) && (item.Access != AccessType.RO) && (item.Reserved != true))
                {
                    Result = _mbMaster.WriteSingleRegister(_DeviceAddress, (UInt16)(item.RegisterAddress - 1), (Int16)(WriteZero ? 0 : item.Value));
                    _SerialStatistics.Update(Result, _mbMaster.GetLastErrorString());

                    if (Result != clsModbusMaster.RESULT.OK)
                        ErrorOccurred = true;
                }
            }

            return ErrorOccurred;
        }

        /// <summary>
        /// The parameters that write-all sets to 0 before it starts.
        /// </summary>
        protected virtual void ClearCommandParameters()
        {
            _Params["A1.03"].Value = 0;
            _Params["T2.01"].Value = 0;
        }

        /// <summary>
        /// The first and last register of the motor data, which write-all may leave out.
        /// </summary>
        protected virtual void GetMotorDataRange(out int StartAddress, out int EndAddress)
        {
            StartAddress = _Params["F1.01"].RegisterAddress;            // Max Armature Current
            // The motor data range ends at F1.07 here, but IsMotorDataParameter ends it at F1.08.
            EndAddress = _Params["F1.07"].RegisterAddress;              // Max Motor Voltage
        }

        #region "Device Files"

        /// <summary>
        /// Writes the device's name, model, version, notes and every parameter's value. Returns
        /// true on failure.
        /// </summary>
        public bool SaveValuesToFile(string FileName)
        {
            try
            {
                XmlWriterSettings Settings = new XmlWriterSettings();
                Settings.Indent = true;

                using (XmlWriter Writer = XmlWriter.Create(FileName, Settings))
                {
                    Writer.WriteStartElement("ObribexFile");
                    Writer.WriteStartElement("Header");
                    Writer.WriteElementString("DeviceName", _FullName);
                    Writer.WriteElementString("ModelNumber", _ModelNumberString);
                    Writer.WriteElementString("Version", _SoftwareFirmwareVersion);
                    Writer.WriteEndElement();
                    Writer.WriteElementString("Notes", _Notes);
                    Writer.WriteStartElement("Parameters");
                    foreach (clsParameter item in _Params.Values)
                    {
                        Writer.WriteStartElement("Parameter");
                        Writer.WriteAttributeString("Tag", item.Tag);
                        Writer.WriteAttributeString("Value", item.Value.ToString(CultureInfo.InvariantCulture));
                        Writer.WriteEndElement();
                    }
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                }
            }
            catch (Exception)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Assigns the values of a file saved by SaveValuesToFile. Codes: 0 success, 1 not found,
        /// 2 no Parameters section, 3 invalid tag, 4 out-of-range value, 5 device in run mode,
        /// 7 the file is of another device, 8 a legacy file. The model tag goes first, then the
        /// plain parameters, the parents and last the children, which take their range from their
        /// parent. Read-only values are the drive's own and are not assigned.
        /// </summary>
        public clsOpenFileResult OpenAndAssignValuesFromFile(string FileName)
        {
            clsOpenFileResult Res = new clsOpenFileResult();
            XmlDocument doc = new XmlDocument();

            if (!File.Exists(FileName))
            {
                Res.Code = 1;
                return Res;
            }

            if (FileName.EndsWith(".CLT", StringComparison.OrdinalIgnoreCase))
            {
                Res.Code = 8;
                return Res;
            }

            if (_OnlineState && IsDeviceRunning())
            {
                Res.Code = 5;
                return Res;
            }

            clsXmlHelper Header = new clsXmlHelper(FileName);
            if (Header.ErrorCode != 0 || Header.DeviceName != _FullName || Header.DeviceModelNumberString != _ModelNumberString)
            {
                Res.Code = 7;
                return Res;
            }

            doc.Load(FileName);
            XmlNodeList Sections = doc.GetElementsByTagName("Parameters");
            if (Sections.Count == 0)
            {
                Res.Code = 2;
                return Res;
            }

            List<KeyValuePair<string, int>> Values = new List<KeyValuePair<string, int>>();
            foreach (XmlNode Node in Sections[0].ChildNodes)
            {
                if (Node.Attributes == null || Node.Attributes["Tag"] == null)
                    continue;

                string Tag = Node.Attributes["Tag"].Value;
                int Value;
                if (!IsValidTag(Tag) || Node.Attributes["Value"] == null || !int.TryParse(Node.Attributes["Value"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out Value))
                {
                    Res.Code = 3;
                    Res.Tag = Tag;
                    return Res;
                }
                Values.Add(new KeyValuePair<string, int>(Tag, Value));
            }

            // 0: model tag, 1: plain, 2: parents, 3: children
            for (int Pass = 0; Pass < 4; Pass++)
            {
                foreach (KeyValuePair<string, int> Item in Values)
                {
                    clsParameter Param = _Params[Item.Key];
                    int ItemPass = (Item.Key == _ModelNumberTag) ? 0 : Param.Child ? 3 : Param.Parent ? 2 : 1;

                    if (ItemPass != Pass || Param.Access == AccessType.RO)
                        continue;

                    if (Item.Value < Param.Min || Item.Value > Param.Max)
                    {
                        Res.Code = 4;
                        Res.Tag = Item.Key;
                        return Res;
                    }

                    Param.Update(Item.Value);
                }
            }

            _Notes = Header.Notes;

            // Online, the file's values go to the drive.
            if (_OnlineState)
                WriteAllParameters = true;

            return Res;
        }

        #endregion



        /// <summary>
        /// Reads the parameter definition file: the menu groups and blocks, then one parameter for
        /// each Tag element, then the parent/child and back-track link pass.
        /// </summary>
        protected void LoadDefinitionFile(string path)
        {
            XmlDocument doc = new XmlDocument();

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
            // Optional: the menu group and block of a parameter whose tag does not name them.
            XmlNodeList GroupBlock = doc.GetElementsByTagName("GroupBlock");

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

                clsParameter NewParam = new clsParameter((IObribexDevice)this, _ParamCount, TempParam.ModbusAddress, calcTag, element < GroupBlock.Count ? GroupBlock[element].InnerText : "", TempParam.FullName,
                    TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                    TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved,
                    TempParam.Visibility, TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

                // SortedList.Add throws on a duplicate tag, so two XML entries with the same
                // tag stop construction.
                _Params.Add(NewParam.Tag, NewParam);

                _Params[NewParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
                _Params[NewParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
                _Params[NewParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);

                _Params[NewParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
                _Params[NewParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);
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

                    // Values that do not decode to a tag, or to no parameter of this device, link
                    // nothing.
                    if (IsValidTag(MyBackTrackTag))
                        _Params[MyBackTrackTag].BackTrackLinkTag = Tag;
                }
            }
        }

        protected void SetModelNumber(string NewModelNumber)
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
            clsParameter NewParam;
            Devices.clsObribexDeviceBase.TempParameter TempParam = new Devices.clsObribexDeviceBase.TempParameter();

            int LoadModelNum = _Params["T1.01"].Value;
            // Indexing the model list by the T1.01 value requires that value to be a valid
            // position in _strDeviceModels.
            SetModelNumber(_strDeviceModels[_Params["T1.01"].Value]);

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


            NewParam = new clsParameter((IObribexDevice)this, TempParam.Index, TempParam.ModbusAddress, TempParam.Tag,
                "", TempParam.FullName, TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved, TempParam.Visibility,
                TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

            // The old object is replaced outright. Its subscriptions remain attached to it, so
            // every handler must be reattached to the new one.
            _Params[TempParam.Tag] = NewParam;
            _Params[NewParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
            _Params[NewParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
            _Params[NewParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);
            _Params[NewParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
            _Params[NewParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);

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

            NewParam = new clsParameter((IObribexDevice)this, TempParam.Index, TempParam.ModbusAddress, TempParam.Tag,
                "", TempParam.FullName, TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved, TempParam.Visibility,
                TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

            _Params[TempParam.Tag] = NewParam;
            _Params[NewParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
            _Params[NewParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
            _Params[NewParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);
            _Params[NewParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
            _Params[NewParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);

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

            NewParam = new clsParameter((IObribexDevice)this, TempParam.Index, TempParam.ModbusAddress, TempParam.Tag,
                "", TempParam.FullName, TempParam.KeypadName, TempParam.Min, TempParam.Max, TempParam.Preset, TempParam.DecimalPlaces,
                TempParam.Access, TempParam.TreatAs, TempParam.Calibration, TempParam.Reserved, TempParam.Visibility,
                TempParam.InhibitSrcDest, TempParam.UnitsCode, TempParam.Parent, TempParam.Child, TempParam.InhibitWrite, TempParam.ToolTipText);

            _Params[TempParam.Tag] = NewParam;
            _Params[NewParam.Tag].ValueUpdated += new ValueUpdatedEventHandler(OnValueUpdate);
            _Params[NewParam.Tag].ValueChangedByUser += new ValueChangedByUserEventHandler(OnValueChangedByUser);
            _Params[NewParam.Tag].BackTrackLinkChanged += new BackTrackLinkChangedEventHandler(OnBackTrackLinkedChanged);
            _Params[NewParam.Tag].VisibilityChanged += new VisibilityChangedEventHandler(OnVisibilityChanged);
            _Params[NewParam.Tag].ApplicableChanged += new ApplicableChangedEventHandler(OnApplicableChanged);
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
        /// Children take on the range of whatever the parent selects, or their own defaults.
        /// </summary>
        protected void UpdateChildrenRanges(string ParentTag, List<string> Children)
        {
            int Selection = _Params[ParentTag].Value;
            string TargetTag = CalculateTag(Selection);

            foreach (string item in Children)
            {
                // "None" comes from a selection of 0 or an address that cannot be decoded; an
                // address that names no parameter also leaves the defaults.
                if (!IsValidTag(TargetTag))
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

        // A valueChanged is received from a parameter.  Let whoever listens know the
        // parameter has been changed by the user.
        void OnValueChangedByUser(int RegisterAddress, int NewValue)
        {
            if (this.ValueChangedByUser != null)
                this.ValueChangedByUser(RegisterAddress, NewValue);

            // Writes are only queued while online. Offline edits change the local value alone.
            if (_OnlineState == true)
                lock (WriteList)
                    WriteList.Add(new clsModbusWriteListItem(RegisterAddress, NewValue));
        }

        /// <summary>
        /// The polling loop, run off the UI thread. It checks device identity, model and firmware
        /// in turn, closing the port on the first failure. Then it alternates one queued write with
        /// one read block until an offline request arrives.
        /// </summary>
        public void Execute()
        {
            clsModbusMaster.RESULT Result;
            List<clsModbusReadListItem> ReadList = new List<clsModbusReadListItem>();

            // Clears stale pending-write flags left from an earlier session.
            foreach (KeyValuePair<string, clsParameter> item in _Params)
            {
                item.Value.WritePending = false;
            }

            AddAllToReadList(ReadList);

            if (IsDeviceIdentified() == false)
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
                    // The UI thread adds to the list while this thread takes from it.
                    clsModbusWriteListItem PendingWrite = null;
                    lock (WriteList)
                        if (WriteList.Count > 0)
                            PendingWrite = WriteList[0];

                    if (PendingWrite != null)
                    {
                        // Write message are small, so it's okay to write only one at a time
                        Result = _mbMaster.WriteSingleRegister(_DeviceAddress, (UInt16)(PendingWrite.RegisterAddress - 1), (Int16)PendingWrite.Value);

                        _SerialStatistics.Update(Result, _mbMaster.GetLastErrorString());

                        if (Result != clsModbusMaster.RESULT.OK)
                        {
                            string TagErrorMsg = CalculateTag(PendingWrite.RegisterAddress);
                            MessageBox.Show("Failed to write value to parameter " + TagErrorMsg + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // The write is removed even when it fails. A failed write is reported but
                        // never retried.
                        _Params[CalculateTag(PendingWrite.RegisterAddress)].WritePending = false;

                        lock (WriteList)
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
            int DeviceModel = -1;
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

            ClearCommandParameters();

            // Check to make sure drive is not running
            if (PassedDeviceRunningTest() == false)
                return 1;

            // Read the model from the controller.
            if ((DeviceModel = this.ReadModel()) == -1)
                return 2;

            // A model mismatch lets the user include, exclude or cancel the writing of motor data.
            if (DeviceModel != _Params[_ModelNumberTag].Value)
            {
                MotorDataSelectionType RetValMotorData = this.WriteMotorDataPrompt(DeviceModel);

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
            int StartAddress;
            int EndAddress;
            GetMotorDataRange(out StartAddress, out EndAddress);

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
            bool Updated = false;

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
                            Updated = _Params.Values[EnumeratedIndex + Register].UpdateWithoutEvent((UInt16)(RegArray[Register]), true);
                        }
                        else
                        {
                            IndexAndValue[1] = RegArray[Register];
                            Updated = _Params.Values[EnumeratedIndex + Register].UpdateWithoutEvent(RegArray[Register], true);
                        }

                        // Only send an UPDATE on UI thread if something has actually updated
                        if (Updated)
                            _uiContext.Post(FireValueUpdatedEventOnUiThread, IndexAndValue);
                    }
                }
            }

            return result;
        }

        #endregion

        #region "Auxillary Routines"

        bool IsDeviceIdentified()
        {
            clsModbusMaster.RESULT mbResult;
            byte[] mbData = new byte[20];       // Arbitrary Number.  Just don't overflow boundaries
            byte mbByteCount;

            mbResult = _mbMaster.ReportSlaveID(_DeviceAddress, out mbByteCount, mbData);

            _SerialStatistics.Update(mbResult, _mbMaster.GetLastErrorString());

            // Only assign whatever data was returned if the communication was OK to the hold parameters
            if (mbResult == clsModbusMaster.RESULT.OK)
            {
                // Bytes 2-8 of the report-slave-ID reply must read as the expected vendor text.
                // Byte 0 must be the product code of this device.
                if ((Encoding.UTF8.GetString(mbData, 2, 7)).Equals("OBRIBEX"))
                {
                    if (mbData[0] == (byte)ProductId)
                        return true;
                    else
                    {
                        MessageBox.Show("Attached Obribex device is not a " + _FullName + "!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            short[] RegArray = new short[3];
            string Version;

            Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, (UInt16)(CalculateRegisterAddress(FirmwareVersionTag) - 1), 1, RegArray);

            if (Result == clsModbusMaster.RESULT.OK)
            {
                Version = FormatFirmwareVersion(RegArray[0]);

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
            short[] RegArray = new short[3];
            string Model;

            Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, (UInt16)(CalculateRegisterAddress(_ModelNumberTag) - 1), 1, RegArray);

            if (Result == clsModbusMaster.RESULT.OK)
            {
                Model = GetModelStringFromCode(RegArray[0]);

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
            Address = _Params[_InternalLinkTags[0]].RegisterAddress;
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
            Address = _Params[_InternalLinkTags[1]].RegisterAddress;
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
            Address = _Params[_InternalLinkTags[2]].RegisterAddress;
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
                else if (_Params[BackTrackTag].GroupBlock.Substring(0, 1) == "Q")
                {
                    string TargetTag = GetTargetLink(_Params[Tag].RegisterAddress, 0);

                    _Params[TargetTag].Value = 0;

                    string PairSourceTag = CalculateTag(_Params[TargetTag].RegisterAddress - 1);

                    _Params[PairSourceTag].Value = 0;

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
            int LoadModelNum = _Params[_ModelNumberTag].Value;
            string LoadDriveDesc = _Params[_ModelNumberTag].GetUnits(_Params[_ModelNumberTag].Units, LoadModelNum);
            string ActualDriveDesc = _Params[_ModelNumberTag].GetUnits(_Params[_ModelNumberTag].Units, ActualModel);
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
                Result = _mbMaster.ReadHoldingRegisters(_DeviceAddress, (UInt16)(CalculateRegisterAddress(_ModelNumberTag) - 1), 1, RegArray);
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

        public virtual nsBelraTra.Devices.Groups CalculateGroup(string Tag)
        {
            return CalculateGroup(CalculateRegisterAddress(Tag));
        }

        public int CalculateBlock(int ModbusAddress)
        {
            // 0x780 selects bits 7-10, the block field.
            return ((ModbusAddress & 0x780) >> 7);
        }

        public virtual int CalculateBlock(string Tag)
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

        public virtual int CalculateRegisterAddress(string Tag)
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

        public virtual string CalculateTag(int ModbusAddress)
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

        public virtual void ChangeOnlineStateOnUiThread(object state)
        {
            _OnlineState = (bool)state;

            if (this.OnlineStatusChanged != null)
                OnlineStatusChanged(_OnlineState);
        }

        #endregion

        public virtual bool AllowIcrEdits()
        {
            // ICR edits are allowed whenever the tool is offline or the drive is stopped.
            if (!OnlineState || !IsDeviceRunning()) return true;

            return false;
        }
    }
}
