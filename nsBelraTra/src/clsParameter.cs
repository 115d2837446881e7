/*
 * Represents one device parameter tied to a register address. It holds the parameter's descriptive
 * metadata, range, preset, decimal places, units and access mode, keeps the current raw integer
 * value, and turns raw integers into display text. A user edit through Value passes through Update
 * and UpdateWithoutEvent, then raises ValueUpdated followed by ValueChangedByUser. The background
 * flag of UpdateWithoutEvent lets another caller refresh the value without replacing an edit still
 * marked by WritePending. Display text comes from FormatNumericValue, which either inserts a
 * decimal point and a unit suffix or hands the raw value to GetUnits for a label lookup in the
 * readonly string tables.
 */
using System;
using nsBelraTra.Devices;

namespace nsBelraTra
{
    /// <summary>
    /// Carries the parameter's tag and its current raw value. It is raised from Update, from
    /// FireValueUpdatedEvent and from UpdateVariableMembers, and in that last case even when the
    /// range clamp changed nothing.
    /// </summary>
    public delegate void ValueUpdatedEventHandler(string TagName, int Value);
    /// <summary>
    /// Identifies the parameter by register address rather than by tag. It is raised only from the
    /// Value setter, and only after an edit actually changed the stored value.
    /// </summary>
    public delegate void ValueChangedByUserEventHandler(int RegisterAddress, int Value);
    /// <summary>
    /// Gives this parameter's tag and the tag it now links back to. It is raised on every
    /// BackTrackLinkTag assignment, even when the new text equals the old.
    /// </summary>
    public delegate void BackTrackLinkChangedEventHandler(string TagName, string BackTrackLinkTagName);
    /// <summary>
    /// Raised only when Applicable actually flips, and passes the new state.
    /// </summary>
    public delegate void ApplicableChangedEventHandler(string TagName, bool Applicable);
    /// <summary>
    /// Raised only when Visibility actually changes, and passes the new visibility.
    /// </summary>
    public delegate void VisibilityChangedEventHandler(string TagName, VisibilityType Visibility);

    /// <summary>
    /// There is one instance per parameter, linked to the IObribexDevice given at construction.
    /// From that device the class uses only its Online state and its CalculateTag method.
    /// </summary>
    public class clsParameter
    {
        /// <summary>
        /// Read for Online in the Value setter and called for CalculateTag when source or
        /// destination tag codes are formatted.
        /// </summary>
        private IObribexDevice _ParentDevice;
        private string _FullName;
        private string _KeypadName;
        /// <summary>
        /// Identifies the parameter in every event except ValueChangedByUser. It also supplies the
        /// group block when none is given.
        /// </summary>
        private string _Tag;
        /// <summary>
        /// Either the given group name or, when that was empty, the first two characters of the
        /// tag.
        /// </summary>
        private string _GroupBlock;
        /// <summary>
        /// Raw integer as held by the device register. Decimal places and units are applied only
        /// when the value is formatted, never stored here.
        /// </summary>
        private int _Value;
        /// <summary>
        /// Live lower bound, which UpdateVariableMembers may replace before pulling _Value into the
        /// new range. The Value setter itself does not compare against it.
        /// </summary>
        private int _Min;
        /// <summary>
        /// Live upper bound, with the same rules as _Min.
        /// </summary>
        private int _Max;
        /// <summary>
        /// Used as the starting _Value and formatted through FormattedPreset. Nothing in the class
        /// changes it after construction.
        /// </summary>
        private int _Preset;
        /// <summary>
        /// Count of implied decimal digits in the raw value: with 2, raw 1234 displays as 12.34.
        /// Only 1 to 4 get a padding format in FormatNumericValue.
        /// </summary>
        private int _DecimalPlaces;
        /// <summary>
        /// RO makes the Value setter ignore assignments. Any value other than RW and RO is
        /// displayed as ICR.
        /// </summary>
        private AccessType _Access;
        private TreatAsType _TreatAs;
        private bool _Calibration;
        private bool _Reserved;
        private VisibilityType _Visibility;
        private InhibitSrcDestType _InhibitSrcDest;
        /// <summary>
        /// Either a unit suffix code or, when it carries the NonNumeric flag bit, a selector for
        /// the label table that replaces the number on display.
        /// </summary>
        private UnitsType _Units;
        private bool _Parent;
        private bool _Child;
        /// <summary>
        /// Sent with ValueChangedByUser so a handler receives the register address together with
        /// the new raw value.
        /// </summary>
        private int _RegisterAddress;
        private int _Index;
        /// <summary>
        /// Starts empty and changes only through the BackTrackLinkTag setter.
        /// </summary>
        private string _BackTrackLinkTag;
        private bool _InhibitWrite;
        /// <summary>
        /// True from construction until something assigns Applicable.
        /// </summary>
        private bool _Applicable;
        private string _ToolTipText;
        /// <summary>
        /// Set by the Value setter while the device is online. Nothing in this class resets it to
        /// false after construction; that happens only through the public WritePending setter.
        /// </summary>
        private bool _WritePending;
        /// <summary>
        /// These five fields snapshot the constructor's range, decimals, units and treatment. They
        /// stay fixed when UpdateVariableMembers replaces the live values, so the two sets can be
        /// compared.
        /// </summary>
        private int _DefaultMin;
        private int _DefaultMax;
        private int _DefaultDecimalPlaces;
        private UnitsType _DefaultUnits;
        private TreatAsType _DefaultTreatAs;

        /// <summary>
        /// Label tables indexed directly by a raw value: entry 0 is shown for 0, entry 1 for 1, and
        /// so on. Reordering or inserting entries therefore changes what every existing value
        /// displays. GetUnits selects one table per units code.
        /// </summary>
        readonly string[] AB = { "A", "B" };
        readonly string[] AccelDecel = { "ACCEL", "DECEL" };
        readonly string[] AfbTfbEfb = { "ARMATURE", "TACHOMETER", "ENCODER", "TACH-JOG IN ARM", "ENCODER-JOG IN ARM" };
        readonly string[] AutoOn = { "AUTO", "ON" };
        readonly string[] Auto5060 = { "AUTO", "50 HZ", "60 HZ" };
        readonly string[] ABCDJogLocal = { "REF A-D", "JOG REF", "LOCAL REF" };
        /// <summary>
        /// The raw value is an index, not the rate itself: raw 2 displays as 9600 and raw 7 as
        /// 115200.
        /// </summary>
        readonly string[] BaudRate = { "2400", "4800", "9600", "19200", "38400", "57600", "76800", "115200" };
        readonly string[] ClassicalLinear = { "CLASSICAL", "LINEAR" };
        readonly string[] ControllerAction = { "ERR=SP-FB", "ERR=FB-SP" };
        readonly string[] DcAc = { "DC", "AC" };
        readonly string[] DiameterSelect = { "NONE", "EXTERNAL", "ROLL REVOLUTIONS", "LINE REVOLUTIONS", "LINE/ROLL" };
        readonly string[] DisabledEnabled = { "DISABLED", "ENABLED" };
        readonly string[] DownUpAuto = { "DOWN", "UP", "AUTO" };
        readonly string[] DownUpQuadQuadInv = { "DOWN", "UP", "QUAD", "QUAD INVERT" };
        /// <summary>
        /// Both drive families share one index space, with the EP2 block first and the EP4 block
        /// after it. Each block starts with its NO CTID entry and is padded with UNDEFINED entries,
        /// so one raw number selects both family and model.
        /// </summary>
        readonly string[] DriveModelNum_EP = {  "EP2 NO CTID", "EP2020-000", "EP2040-000", "EP2060-000","EP2075-000", "EP2100-000", "EP2125-000",
                "EP2150-000", "EP2200-000", "EP2250-000", "EP2300-000", "EP2400-000", "EP2500-000", "EP2600-000", "EP2700-000", "EP2 UNDEFINED",
                "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED",
                "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED", "EP2 UNDEFINED",
                "EP2 UNDEFINED", "EP4 NO CTID", "EP4020-000", "EP4040-000", "EP4060-000", "EP4075-000", "EP4100-000", "EP4125-000", "EP4150-000",
                "EP4200-000", "EP4250-000", "EP4300-000", "EP4400-000", "EP4500-000", "EP4600-000", "EP4700-000", "EP4 UNDEFINED", "EP4 UNDEFINED",
                "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED",
                "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED", "EP4 UNDEFINED"};
        /// <summary>
        /// Only two entries, so any raw value above 1 is shown as the invalid text.
        /// </summary>
        readonly string[] DriveModelNum_TP = { "TPR902-000", "TPR905-000" };
        readonly string[] DriveStatus = { "STOP", "RUN", "RAMP STOP", "JOG", "RAMP STOP", "JOG DELAY", "QUICK STOP",
                "COAST STOP", "E-STOP", "DB STOP", "POWER UP", "SAFE START", "START DELAY", "FAULT", "QUICK STOP 2"};
        readonly string[] EepromFaultCodes = { "NO FAULT", "READ FAULT", "WRITE FAULT" };
        readonly string[] EncoderType = { "QUADRATURE", "PULSE & DIR", "PULSE" };
        readonly string[] FalseTrue = { "FALSE", "TRUE" };
        readonly string[] FreqCountEncoder = { "FREQ", "COUNTER", "ENCODER" };
        readonly string[] FreqDig = { "FREQ OUT", "DIGITAL OUT" };
        readonly string[] FreqSonic = { "FREQ INPUT", "SONIC INPUT" };
        readonly string[] FwdRev = { "FWD", "REV" };
        readonly string[] InertiaStatus = { "DECELERATING", "AT SPEED", "ACCELERATING" };
        readonly string[] InvalidValid = { "INVALID", "VALID" }; 
        /// <summary>
        /// A single-entry table returned as InvalidValue[0] by every range check in GetUnits, and
        /// for socket status codes that have no label.
        /// </summary>
        readonly string[] InvalidValue = { "INVALID VALUE!" };
        readonly string[] LocalModes = { "LOCAL SS/LOCAL REF", "LOCAL SS/REMOTE REF", "REMOTE SS/LOCAL REF" };
        /// <summary>
        /// Matches LT_LogicGateModes up to index 18. Here A / B sits at index 19 ahead of FILTER,
        /// while the LT table puts it last at 23, so the same raw value can name different modes on
        /// the two device types.
        /// </summary>
        readonly string[] Pro_LogicGateModes = {"A AND B", "A NAND B", "A OR B", "A NOR B", "A XOR B", "A NXOR B", "NOT A",
                "A > B?", "A >= B?", "A < B?", "A <= B?", "A EQUALS B?", "A NOT EQUAL B?", "|A|", "-|A|", "-A", "A + B",
                "A - B", "A * B", "A / B", "FILTER", "SR FLIP FLOP", "POS EDGE LATCH", "NEG EDGE LATCH" };
        /// <summary>
        /// Same labels as Pro_LogicGateModes but with A / B moved to the end; FILTER is index 19
        /// here.
        /// </summary>
        readonly string[] LT_LogicGateModes = { "A AND B", "A NAND B", "A OR B", "A NOR B", "A XOR B", "A NXOR B", "NOT A",
                "A > B?", "A >= B?", "A < B?", "A <= B?", "A EQUALS B?", "A NOT EQUAL B?", "|A|", "-|A|", "-A", "A + B",
                "A - B", "A * B", "FILTER", "SR FLIP FLOP", "POS EDGE LATCH", "NEG EDGE LATCH", "A / B" };
        readonly string[] ManualAuto = { "MANUAL", "AUTO" };
        readonly string[] MomMain = { "MOMENTARY", "MAINTAINED RUN/DIR", "MAINTAINED RUNF/RUNR" };
        readonly string[] NoneABC = { "NONE", "A", "B", "C" };
        readonly string[] NoneOddEven = { "NONE", "ODD", "EVEN" };
        readonly string[] NormStepAux = { "NORMAL", "STEP", "AUX" };
        readonly string[] NoYes = { "NO", "YES" };
        readonly string[] OfflineOnline = { "OFFLINE", "ONLINE" };
		/// <summary>
		/// Raw 0 is OFF and raw 1 is ON; any other value is out of range for this table.
		/// </summary>
		readonly string[] OffOn = { "OFF", "ON" };
        readonly string[] OpenLoopClosedLoop = { "OPEN LOOP", "CLOSED LOOP" };
        readonly string[] PosNeg = { "POSITIVE", "NEGATIVE" };
        readonly string[] ProgramRunMode = { "PROGRAM", "RUN" };
        /// <summary>
        /// Two entries, so only raw 0 and 1 have labels.
        /// </summary>
        readonly string[] ModelType = { "NON-REGENERATIVE", "REGENERATIVE" };
        readonly string[] ResetSource = { "EXTERNAL", "WATCHDOG", "SOFTWARE" };
        readonly string[] StandardAdvanced = { "STANDARD", "ADVANCED" };
        readonly string[] StartMode = { "SAFE START DISABLED", "SAFE START ENABLED" };
        readonly string[] StopBits = { "1 STOP BIT", "2 STOP BITS" };
        readonly string[] StopMode = { "RAMP STOP", "QUICK STOP", "COAST STOP", "DYNAMIC BRAKE STOP" };
        /// <summary>
        /// These numeric labels are kept as strings so the selections go through the same index
        /// lookup as text choices. TachJ1 holds only two choices.
        /// </summary>
        readonly string[] TachJ1 = { "0", "100" };
        readonly string[] TachJ2 = { "10", "20", "30", "40", "50", "60", "70", "80", "90", "100" };
        readonly string[] TachJ3 = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        /// <summary>
        /// Seven timer modes, indexes 0 to 6, in the order the raw codes use.
        /// </summary>
        readonly string[] TimerModes = { "ON DELAY", "OFF DELAY", "ONE SHOT", "ONE SHOT (RETRIG)", "SINGLE CYCLE", "REPEAT CYCLE", "REPEAT CYCLE (DELAYED)" };
        readonly string[] TimerStatus = { "STOPPED", "TIMING" };
        readonly string[] UnipolarBipolar = { "UNIPOLAR", "BIPOLAR" };
        readonly string[] VelExtTorq = { "VELOCITY", "CONSTANT HP (CROSSOVER)", "TORQUE" };
        readonly string[] VelTorq = { "VELOCITY", "TORQUE" };
        readonly string[] VoltageCurrent = { "VOLTAGE", "CURRENT" };
        readonly string[] TimeoutAction = { "NONE", "ALARM", "FAULT" };
        readonly string[] ErrorOk = { "ERROR", "OK" };
        /// <summary>
        /// Index 0 means no option board fitted, and the remaining entries name boards by part
        /// number.
        /// </summary>
        readonly string[] EpOptionID = { "NOT INSTALLED", "C14279-000", "C14279-001", "C14521-000", "C14521-001", "C14521-002", "C14521-003" };
        /// <summary>
        /// Index 0 means no board. Index 1 is UNDEFINED, so part numbers start at index 2 here,
        /// unlike EpOptionID.
        /// </summary>
        readonly string[] TpOptionID = { "NOT INSTALLED", "UNDEFINED", "C14757-000", "C14757-001", "RS232 CHK OUT" };
        readonly string[] BrakeDelayModes = { "TIMER", "SPEED", "EITHER", "BOTH" };
        readonly string[] BrakeMode = { "E-STOP", "OFF", "STALL", "INITIAL RUN", "INITIAL AUTO RUN", "MANUAL RUN", "AUTO RUN", "STOP DELAY" };
        /// <summary>
        /// Holds the same two words as ClassicalLinear in reverse order, so raw 0 is LINEAR here
        /// and CLASSICAL there.
        /// </summary>
        readonly string[] LinearClassical = { "LINEAR", "CLASSICAL" };
        readonly string[] OffResetPreset = { "OFF", "RESET", "PRESET" };
        readonly string[] StaticDhcp = { "STATIC", "DHCP" };
        /// <summary>
        /// Six status words, raw 0 to 5. Raw 0 reads FAILED rather than a neutral state.
        /// </summary>
        readonly string[] DhcpStatus = { "FAILED", "RUNNING", "ASSIGNED", "CHANGED", "LEASED", "STOPPED" };
        /// <summary>
        /// Index 0 is UNDEFINED, so raw 1 means one stop bit here, while StopBits maps raw 0 to one
        /// stop bit.
        /// </summary>
        readonly string[] LTStopBits = { "UNDEFINED", "1 STOP BIT", "2 STOP BITS" };
		/// <summary>
		/// Raw 0 marks an empty slot. The other entries name processing blocks in the order of
		/// their raw codes, which is not grouped by kind; for example, internal links 21 to 30
		/// follow START STOP LOGIC.
		/// </summary>
		readonly string[] LtProcOrderBlocks = { "--EMPTY--", "APPLICATION CALCULATORS", "PID 1", "LENGTH CALCULATOR", "REF SELECT 1", "REF SELECT 2",
                 "SUM 1", "SUM 2", "THRESHOLD 1", "THRESHOLD 2", "THRESHOLD 3", "THRESHOLD 4", "SWITCH 1", "SWITCH 2", "SWITCH 3", "SWITCH 4",
                 "TIMER 1", "TIMER 2", "TIMER 3", "TIMER 4", "INTERNAL LINK 1", "INTERNAL LINK 2", "INTERNAL LINK 3", "INTERNAL LINK 4", "INTERNAL LINK 5",
                 "INTERNAL LINK 6", "INTERNAL LINK 7", "INTERNAL LINK 8", "INTERNAL LINK 9", "INTERNAL LINK 10", "INTERNAL LINK 11", "INTERNAL LINK 12", 
				 "INTERNAL LINK 13", "INTERNAL LINK 14", "INTERNAL LINK 15", "INTERNAL LINK 16", "INTERNAL LINK 17", "INTERNAL LINK 18", "INTERNAL LINK 19",
                 "INTERNAL LINK 20", "TURRET LOGIC", "LOGIC GATE 1", "LOGIC GATE 2", "LOGIC GATE 3", "LOGIC GATE 4", "PID 2", "BRAKE LOGIC", "START STOP LOGIC",
                 "INTERNAL LINK 21", "INTERNAL LINK 22", "INTERNAL LINK 23", "INTERNAL LINK 24", "INTERNAL LINK 25", "INTERNAL LINK 26", "INTERNAL LINK 27", 
				 "INTERNAL LINK 28", "INTERNAL LINK 29", "INTERNAL LINK 30" };
		
        /// <summary>
        /// Copies every argument straight into its field and starts the value at the preset. It
        /// marks the parameter applicable, with no back-track link and no pending write, and
        /// records the range, decimals, units and treatment as defaults. No event fires and no
        /// argument is checked, so a preset outside Min..Max is kept as given.
        /// </summary>
        public clsParameter(IObribexDevice ParentDevice, int Index, int RegAddr, string Tag, string GroupBlock, string FullName, string KeypadName,
            int Min, int Max, int Preset, int DP, AccessType Access, TreatAsType TreatAs, bool Calibration, bool Reserved, VisibilityType Visibility,
            InhibitSrcDestType InhibitSrcDest, UnitsType Units, bool Parent, bool Child, bool InhibitWrite, string TooltipText)
        {
            //Performance at the expense of readability: avoid calling property set methods from the constructor
            _ParentDevice = ParentDevice;
            _Index = Index;
            _RegisterAddress = RegAddr;
            _Tag = Tag;
            // An empty GroupBlock falls back to the first two characters of the tag, so tag "AB12"
            // gives "AB". In that case Tag must have at least two characters, or Substring throws.
            // A null GroupBlock does not equal "" and is stored as null.
            if (GroupBlock == "")
            {
                _GroupBlock = _Tag.Substring(0, 2);
            }
            else
            {
                _GroupBlock = GroupBlock;
            }
            _FullName = FullName;
            _KeypadName = KeypadName;
            _Min = Min;
            _Max = Max;
            _Preset = Preset;
            _DecimalPlaces = DP;
            _Access = Access;
            _TreatAs = TreatAs;
            _Calibration = Calibration;
            _Reserved = Reserved;
            _Visibility = Visibility;
            _InhibitSrcDest = InhibitSrcDest;
            _Units = Units;
            _Parent = Parent;
            _Child = Child;
            // Starting at the preset means the formatted value shows the preset until an update
            // stores something else.
            _Value = _Preset;
            _BackTrackLinkTag = "";
            _InhibitWrite = InhibitWrite;
            _ToolTipText = TooltipText;
            _WritePending = false;
            // Taken after the live fields are assigned, so at construction each default equals its
            // live counterpart.
            _DefaultMin= _Min;
            _DefaultMax = _Max;
            _DefaultDecimalPlaces = _DecimalPlaces;
            _DefaultUnits = _Units;
            _DefaultTreatAs = _TreatAs;
            // New parameters count as applicable, and the first assignment of false is what raises
            // ApplicableChanged.
            _Applicable = true;
        }//New

        public string FullName { get { return _FullName; } }
        public string KeypadName { get { return _KeypadName; } }
        public string Tag{ get { return _Tag; } }
        /// <summary>
        /// Read-only after construction, including the fallback taken from the tag.
        /// </summary>
        public string GroupBlock { get { return _GroupBlock; } }
        /// <summary>
        /// Set by the Value setter while the device is online. A background UpdateWithoutEvent call will not
        /// overwrite _Value while this is true, so a user edit is not lost to a stale poll before
        /// the write completes.
        /// </summary>
        public bool WritePending { get { return _WritePending; } set { _WritePending = value; } }
        /// <summary>
        /// Reading returns the raw stored value. Writing is ignored for read-only parameters and
        /// otherwise accepts any integer, with no check against Min or Max.
        /// </summary>
        public int Value
        {
            get { return _Value; }
            set
            {
                bool bValueChangedByUser = false;
				// Only RO blocks the write; RW and the access level displayed as ICR both accept
				// it.
				if (_Access!=AccessType.RO)
				{
					// The comparison is made before Update runs, because Update overwrites _Value
					// and the values would then always be equal.
					if (value!=_Value)
					{
						bValueChangedByUser = true;
					}

					// The edit is marked pending before the value is stored, so a background
					// UpdateWithoutEvent that runs later leaves it in place. The flag is set even
					// when the assigned value equals the old one.
					if (_ParentDevice.Online)
					{
						_WritePending = true;
					}
					// Update stores a differing value and raises ValueUpdated, so ValueUpdated
					// always reaches handlers before ValueChangedByUser.
					Update(value);
                    if (bValueChangedByUser)
                    {
                        // Copying the event into a local before the null check means a handler
                        // removed on another thread between the check and the call cannot cause a
                        // null invocation.
                        ValueChangedByUserEventHandler VCBU = ValueChangedByUser;
                        if (VCBU != null)
                        {
                            // Example: with _Value 10, assigning 25 on an RW parameter while
                            // online sets WritePending, stores 25, and raises ValueUpdated(tag,
                            // 25) and then ValueChangedByUser(address, 25).
                            VCBU(_RegisterAddress, _Value);
                        }
                    }
                }
            }
        }//Value
        /// <summary>
        /// Holds the tag this parameter links back to. The setter stores and announces any value,
        /// including a repeat or null, without comparing it to the old one.
        /// </summary>
        public string BackTrackLinkTag
        {
            get { return _BackTrackLinkTag; }
            set
            {
                _BackTrackLinkTag = value;
                // The same local-copy pattern as the other events, so a concurrent unsubscribe
                // cannot leave a null delegate to call.
                var BT = BackTrackLinkChanged;
                if (BT != null)
                {
                    BT(_Tag, _BackTrackLinkTag);
                }
            }
        }//BacktackLinkTag
        /// <summary>
        /// A foreground update stores a differing value whatever WritePending says and then raises
        /// ValueUpdated. An equal value does nothing and raises no event.
        /// </summary>
        public void Update(int value)
        {
            if (UpdateWithoutEvent(value, false))
            {
                FireValueUpdatedEvent();
            }
        }
		
        /// <summary>
        /// Raises ValueUpdated on demand for callers that used UpdateWithoutEvent. It always
        /// reports the stored _Value, not the value most recently passed in.
        /// </summary>
        public void FireValueUpdatedEvent()
        {
            ValueUpdatedEventHandler VU = ValueUpdated;
            if (VU != null)
            {
                VU(_Tag, _Value);
            }
        }

        /// <summary>
        /// Returns true whenever value differs from the stored one, whether or not it was stored.
        /// Storing is skipped only for a background call while WritePending is set. Example: with
        /// _Value 10 and WritePending true, a background call with 12 returns true and _Value stays
        /// 10, while a foreground call with 12 stores 12.
        /// </summary>
        public bool UpdateWithoutEvent(int value, bool BackgroundThread)
        {
            if (value != _Value)
            {
                // A foreground caller always stores; a background caller is held off only while a
                // user write is pending.
                if (!BackgroundThread || (BackgroundThread && !WritePending))
                {
                    _Value = value;
                }
                return true;
            }
            return false;
        }
        public string ToolTipText { get { return _ToolTipText; } }
        /// <summary>
        /// All four formatted properties go through the current decimal places and units, so their
        /// text changes after UpdateVariableMembers. For a non-numeric parameter, FormattedPreset,
        /// FormattedMin and FormattedMax show table labels as well.
        /// </summary>
        public string FormattedValue { get { return FormatNumericValue(_Value); } }
        public string FormattedPreset { get { return FormatNumericValue(_Preset); } }
        public string FormattedMin { get { return FormatNumericValue(_Min); } }
        public string FormattedMax { get { return FormatNumericValue(_Max); } }
		
        /// <summary>
        /// Turns a raw integer into text using this parameter's own units and decimal places, not
        /// the defaults. GetUnits does all label and suffix work; this method only adds the digits
        /// and the point.
        /// </summary>
        private string FormatNumericValue(int value)
        {
            //*******************************************************
            //Format non-numeric values
            //*******************************************************
            if ((_Units & UnitsType.NonNumeric) != 0)
            {
                return GetUnits(_Units, value);
            }
            //*******************************************************
            //Format numeric values
            //*******************************************************
            else
            {
                //Insert decimal point where required and append selected units
                string s;
                // Zero-pads to one digit more than the decimal places, so at least one digit sits
                // left of the point. With 2 places, raw 5 becomes "005" and then "0.05", and raw
                // 1234 becomes "1234" and then "12.34". Any other count uses plain "D" with no
                // padding.
                switch (_DecimalPlaces)
                {
                    case 1:
                        s = "D2";
                        break;
                    case 2:
                        s = "D3";
                        break;
                    case 3:
                        s = "D4";
                        break;
                    case 4:
                        s = "D5";
                        break;
                    default:
                        s = "D";
                        break;
                }
                // The padding does not count the minus sign: -5 with 1 place formats as "-05" and
                // then "-0.5".
                string buf = value.ToString(s);
                if (_DecimalPlaces > 0)
                {
                    // The point is inserted DecimalPlaces characters from the right end of the
                    // padded digits.
                    buf = buf.Insert(buf.Length - _DecimalPlaces, ".");
                }
                // The suffix from GetUnits ignores the value for unit codes. Codes it does not
                // list return an empty string, which leaves the bare number.
                return buf + GetUnits(_Units, value);
            }

        }//FormatNumericValue()
        /// <summary>
        /// Replaces the live range, decimals, units and treatment and leaves the Default fields
        /// untouched. It then pulls _Value into the new range and raises ValueUpdated even if
        /// nothing changed. Example: _Value 150 with a new Max of 100 becomes 100, followed by
        /// ValueUpdated(tag, 100). The clamp sets no WritePending and raises no ValueChangedByUser.
        /// </summary>
        public void UpdateVariableMembers(int Min, int Max, int DecimalPlaces, UnitsType Units, TreatAsType TreatAs)
        {
            _Min = Min;
            _Max = Max;
            _DecimalPlaces = DecimalPlaces;
            _Units = Units;
            _TreatAs = TreatAs;
            // Max is tested first, and Min only when the value is not above Max.
            if (_Value > _Max)
            {
                _Value = _Max;
            }
            else if (_Value < _Min)
            {
                _Value = _Min;
            }
            // Raised whether or not the clamp moved the value, so handlers that read
            // FormattedValue pick up the new decimals and units.
            if (ValueUpdated != null)
            {
                ValueUpdated(_Tag, _Value);
            }

        }//UpdateVariableMembers()

        public int Min { get { return _Min; } }
        public int Max { get { return _Max; } }
        public int Preset { get { return _Preset; } }
        public int DecimalPlaces { get { return _DecimalPlaces; } }
        public AccessType Access { get { return _Access; } }
        /// <summary>
        /// Any access level other than RW and RO is shown as ICR.
        /// </summary>
        public string FormattedAccess { get { if (_Access == AccessType.RW) { return "RW"; } else if (_Access == AccessType.RO) { return "RO"; } else { return "ICR"; } } }//FormattedAccess()
        public TreatAsType TreatAs { get { return _TreatAs; } }
        public bool Calibration { get { return _Calibration; } }
        /// <summary>
        /// The setter raises ApplicableChanged only on an actual change; assigning the current
        /// state does nothing.
        /// </summary>
        public bool Applicable
        {
            get { return _Applicable; }
            set
            {
                if (_Applicable != value)
                {
                    _Applicable = value;
                    var AC = ApplicableChanged;
                    if (AC != null)
                    {
                        AC(_Tag, value);
                    }
                }
            }
        }//Applicable
        public bool Reserved { get { return _Reserved; } }
        /// <summary>
        /// The setter raises VisibilityChanged only on an actual change; assigning the current
        /// visibility does nothing.
        /// </summary>
        public VisibilityType Visibility
        {
            get { return _Visibility; }
            set
            {
                if (_Visibility != value)
                {
                    _Visibility = value;
                    var VC = VisibilityChanged;
                    if (VC != null)
                    {
                        VC(_Tag, value);
                    }
                }
            }
        }//Visibility
        public InhibitSrcDestType InhibitSrcDest { get { return _InhibitSrcDest; } }
        public UnitsType Units { get { return _Units; } }
        public bool Parent { get { return _Parent; } }
        public bool Child { get { return _Child; } }
        public bool InhibitWrite { get { return _InhibitWrite; } }
        public int RegisterAddress { get { return _RegisterAddress; } }
        /// <summary>
        /// These are constructor-time values. Comparing them with Min, Max, DecimalPlaces, Units
        /// and TreatAs shows whether UpdateVariableMembers has changed the live ones.
        /// </summary>
        public int DefaultMin { get { return _DefaultMin; } }
        public int DefaultMax { get { return _DefaultMax; } }
        public int DefaultDecimalPlaces { get { return _DefaultDecimalPlaces; } }
        public UnitsType DefaultUnits { get { return _DefaultUnits; } }
        public TreatAsType DefaultTreatAs { get { return _DefaultTreatAs; } }

        /// <summary>
        /// None of these events is raised from the constructor, so handlers attached afterwards see
        /// only later changes.
        /// </summary>
        public event ValueUpdatedEventHandler ValueUpdated;
        public event ValueChangedByUserEventHandler ValueChangedByUser;
        public event BackTrackLinkChangedEventHandler BackTrackLinkChanged;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event ApplicableChangedEventHandler ApplicableChanged;

        /// <summary>
        /// Public, and works on any units code passed in, not only this parameter's own. Table
        /// codes check the value against GetUpperBound(0), the last valid index, and return the
        /// invalid text for anything outside it. Unit codes ignore the value, a few codes decode
        /// sparse numbers or enum members, and any unlisted code gives an empty string.
        /// </summary>
        public string GetUnits(UnitsType UnitsCode, int Value)
        {
            switch (UnitsCode)
            {
                // Example: OffOn has upper bound 1, so 0 gives OFF, 1 gives ON, and 2 or -1 give
                // "INVALID VALUE!".
                case UnitsType.OFF_ON:
                    if ((Value < 0) || (Value > OffOn.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return OffOn[Value];
                    }
                case UnitsType.DOWN_UP_AUTO:
                    if ((Value < 0) || (Value > DownUpAuto.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DownUpAuto[Value];
                    }
				case UnitsType.DOWN_UP_QUAD_QUADINV:
                    if ((Value < 0) || (Value > DownUpQuadQuadInv.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DownUpQuadQuadInv[Value];
                    }
                case UnitsType.FALSE_TRUE:
                    if ((Value < 0) || (Value > FalseTrue.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return FalseTrue[Value];
                    }
                case UnitsType.NO_YES:
                    if ((Value < 0) || (Value > NoYes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return NoYes[Value];
                    }
                case UnitsType.OL_CL:
                    if ((Value < 0) || (Value > OpenLoopClosedLoop.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return OpenLoopClosedLoop[Value];
                    }
                case UnitsType.VOLT_CUR:
                    if ((Value < 0) || (Value > VoltageCurrent.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return VoltageCurrent[Value];
                    }
                case UnitsType.UNI_BI:
                    if ((Value < 0) || (Value > UnipolarBipolar.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return UnipolarBipolar[Value];
                    }
                case UnitsType.NORM_STEP:
                    if ((Value < 0) || (Value > NormStepAux.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return NormStepAux[Value];
                    }
                case UnitsType.A_B:
                    if ((Value < 0) || (Value > AB.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return AB[Value];
                    }
                case UnitsType.ACCEL_DECEL:
                    if ((Value < 0) || (Value > AccelDecel.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return AccelDecel[Value];
                    }
                case UnitsType.NONE_A_B_C:
                    if ((Value < 0) || (Value > NoneABC.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return NoneABC[Value];
                    }
                case UnitsType.FREQ_DIG:
                    if ((Value < 0) || (Value > FreqDig.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return FreqDig[Value];
                    }
                case UnitsType.AFB_TFB_EFB:
                    if ((Value < 0) || (Value > AfbTfbEfb.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return AfbTfbEfb[Value];
                    }
                case UnitsType.MOM_MAIN:
                    if ((Value < 0) || (Value > MomMain.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return MomMain[Value];
                    }
                case UnitsType.POS_NEG:
                    if ((Value < 0) || (Value > PosNeg.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return PosNeg[Value];
                    }
                case UnitsType.AUTO_ON:
                    if ((Value < 0) || (Value > AutoOn.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return AutoOn[Value];
                    }
                case UnitsType.AUTO_50_60:
                    if ((Value < 0) || (Value > Auto5060.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return Auto5060[Value];
                    }
                case UnitsType.DC_AC:
                    if ((Value < 0) || (Value > DcAc.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DcAc[Value];
                    }
                case UnitsType.STOPMODE:
                    if ((Value < 0) || (Value > StopMode.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return StopMode[Value];
                    }
                case UnitsType.STARTMODE:
                    if ((Value < 0) || (Value > StartMode.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return StartMode[Value];
                    }
                case UnitsType.DRIVESTATUS:
                    if ((Value < 0) || (Value > DriveStatus.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DriveStatus[Value];
                    }
                // The index picks a rate label; raw 8 or more falls outside the eight entries and
                // reads as invalid.
                case UnitsType.BAUD_RATE:
                    if ((Value < 0) || (Value > BaudRate.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return BaudRate[Value];
                    }
                // Raw 0 is one stop bit here, unlike LT_STOP_BITS where raw 0 is UNDEFINED.
                case UnitsType.STOPBIT:
                    if ((Value < 0) || (Value > StopBits.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return StopBits[Value];
                    }
                case UnitsType.NONE_ODD_EVEN:
                    if ((Value < 0) || (Value > NoneOddEven.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return NoneOddEven[Value];
                    }
                case UnitsType.FREQ_SONIC:
                    if ((Value < 0) || (Value > FreqSonic.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return FreqSonic[Value];
                    }
                case UnitsType.DISABLED_ENABLED:
                    if ((Value < 0) || (Value > DisabledEnabled.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DisabledEnabled[Value];
                    }
                case UnitsType.STANDARD_ADVANCED:
                    if ((Value < 0) || (Value > StandardAdvanced.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return StandardAdvanced[Value];
                    }
                // One index covers both drive families. Values past the last EP4 entry are invalid
                // rather than wrapping to another family.
                case UnitsType.DRIVE_MODEL_NUM_EP:
                    if ((Value < 0) || (Value > DriveModelNum_EP.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DriveModelNum_EP[Value];
                    }
                case UnitsType.DRIVE_MODEL_NUM_TP:
                    if ((Value < 0) || (Value > DriveModelNum_TP.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DriveModelNum_TP[Value];
                    }
                case UnitsType.ABCD_JOG_LOCAL:
                    if ((Value < 0) || (Value > ABCDJogLocal.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return ABCDJogLocal[Value];
                    }
                case UnitsType.LOCAL_MODES:
                    if ((Value < 0) || (Value > LocalModes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return LocalModes[Value];
                    }
                case UnitsType.FWD_REV:
                    if ((Value < 0) || (Value > FwdRev.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return FwdRev[Value];
                    }
                // PRO and LT logic gate codes use different tables whose A / B position differs,
                // so the units code, not the raw value alone, decides the label.
                case UnitsType.PRO_LG_MODE:
                    if ((Value < 0) || (Value > Pro_LogicGateModes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return Pro_LogicGateModes[Value];
                    }
                case UnitsType.TIMER_MODES:
                    if ((Value < 0) || (Value > TimerModes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return TimerModes[Value];
                    }
                case UnitsType.TIMER_STATUS:
                    if ((Value < 0) || (Value > TimerStatus.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return TimerStatus[Value];
                    }
                case UnitsType.OFFLINE_ONLINE:
                    if ((Value < 0) || (Value > OfflineOnline.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return OfflineOnline[Value];
                    }
                case UnitsType.MODEL_TYPE:
                    if ((Value < 0) || (Value > ModelType.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return ModelType[Value];
                    }
                case UnitsType.INVALID_VALID:
                    if ((Value < 0) || (Value > ModelType.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return InvalidValid[Value];
                    }
                case UnitsType.CLASSICAL_LINEAR:
                    if ((Value < 0) || (Value > ClassicalLinear.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return ClassicalLinear[Value];
                    }

                case UnitsType.DIAMETER_SELECT:
                    if ((Value < 0) || (Value > DiameterSelect.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return DiameterSelect[Value];
                    }
                case UnitsType.INERTIA_STATUS:
                    if ((Value < 0) || (Value > InertiaStatus.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return InertiaStatus[Value];
                    }
                case UnitsType.ENCODER_TYPE:
                    if ((Value < 0) || (Value > EncoderType.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return EncoderType[Value];
                    }
                case UnitsType.EEPROM_FAULT_CODES:
                    if ((Value < 0) || (Value > EepromFaultCodes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return EepromFaultCodes[Value];
                    }

                case UnitsType.RESET_SOURCES:
                    if ((Value < 0) || (Value > ResetSource.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return ResetSource[Value];
                    }
                case UnitsType.TACH_J1:
                    if ((Value < 0) || (Value > TachJ1.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return TachJ1[Value];
                    }
                case UnitsType.TACH_J2:
                    if ((Value < 0) || (Value > TachJ2.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return TachJ2[Value];
                    }
                case UnitsType.TACH_J3:
                    if ((Value < 0) || (Value > TachJ3.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return TachJ3[Value];
                    }
                case UnitsType.VEL_EXT_TORQ: //Velocity/ConstantHP/Torque
                    if ((Value < 0) || (Value > VelExtTorq.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return VelExtTorq[Value];
                    }
                case UnitsType.TIMEOUT_ACTION:
                    if ((Value < 0) || (Value > TimeoutAction.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return TimeoutAction[Value];
                    }
                case UnitsType.ERROR_OK:
                    if ((Value < 0) || (Value > ErrorOk.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return ErrorOk[Value];
                    }
                case UnitsType.EP_OPTION_BOARD:
                    if ((Value < 0) || (Value > EpOptionID.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return EpOptionID[Value];
                    }
                case UnitsType.TP_OPTION_BOARD:
                    if ((Value < 0) || (Value > TpOptionID.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return TpOptionID[Value];
                    }
                case UnitsType.MANUAL_AUTO:
                    if ((Value < 0) || (Value > ManualAuto.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return ManualAuto[Value];
                    }
                case UnitsType.CONTROLLER_ACTION:
                    if ((Value < 0) || (Value > ControllerAction.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return ControllerAction[Value];
                    }
                case UnitsType.BRAKE_DELAY_MODES:
                    if ((Value < 0) || (Value > BrakeDelayModes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return BrakeDelayModes[Value];
                    }
                case UnitsType.BRAKE_MODE:
                    if ((Value < 0) || (Value > BrakeMode.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return BrakeMode[Value];
                    }
                case UnitsType.LINEAR_CLASSICAL:
                    if ((Value < 0) || (Value > LinearClassical.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return LinearClassical[Value];
                    }
                case UnitsType.OFF_RESET_PRESET:
                    if ((Value < 0) || (Value > OffResetPreset.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return OffResetPreset[Value];
                    }
                case UnitsType.STATIC_DHCP:
                    if ((Value < 0) || (Value > StaticDhcp.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return StaticDhcp[Value];
                    }
                case UnitsType.DHCP_STATUS:
                    if ((Value < 0) || (Value > DhcpStatus.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {

                        return DhcpStatus[Value];
                    }
                // Raw 0 shows UNDEFINED here, and raw 1 and 2 give one or two stop bits.
                case UnitsType.LT_STOP_BITS:
                if ((Value < 0) || (Value > LTStopBits.GetUpperBound(0)))
                {
                    return InvalidValue[0];
                }
                else
                {
                    return LTStopBits[Value];
                }

                // Raw 0 reads --EMPTY--; block names start at raw 1.
                case UnitsType.LT_PROC_ORDER_BLOCKS:
                    if ((Value < 0) || (Value > LtProcOrderBlocks.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return LtProcOrderBlocks[Value];
                    }
                case UnitsType.LT_LG_MODE:
                    if ((Value < 0) || (Value > LT_LogicGateModes.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return LT_LogicGateModes[Value];
                    }
                case UnitsType.PROGRAM_RUN_MODE:
                    if ((Value < 0) || (Value > ProgramRunMode.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return ProgramRunMode[Value];
                    }
                // These codes are sparse, so a switch replaces the table lookup. 0, 19 to 24, 26
                // to 29, 34 and 66 have labels, and everything else, including 25, shows the
                // invalid text.
                case UnitsType.SOCKET_STATUS:
                    switch (Value)
                    {
                        case 0:
                            return "CLOSED";
                        case 19:
                            return "INIT";
                        case 20:
                            return "LISTEN";
                        case 21:
                            return "SYN-SENT";
                        case 22:
                            return "SYN-RVCD";
                        case 23:
                            return "ESTABLISHED";
                        case 24:
                            return "WAIT";
                        case 26:
                            return "CLOSING";
                        case 27:
                            return "TIME-WAIT";
                        case 28:
                            return "CLOSE-WAIT";
                        case 29:
                            return "LAST-ACK";
                        case 34:
                            return "UPD";
                        case 66:
                            return "MACRAW";
                        default:
                            return InvalidValue[0];
                    }

                case UnitsType.FREQ_COUNT_ENCODER:
                    if ((Value < 0) || (Value > FreqCountEncoder.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return FreqCountEncoder[Value];
                    }
                case UnitsType.VEL_TORQ:
                    if ((Value < 0) || (Value > VelTorq.GetUpperBound(0)))
                    {
                        return InvalidValue[0];
                    }
                    else
                    {
                        return VelTorq[Value];
                    }
                // The raw value is cast to FaultCodes without a range check. Any value not named
                // in the switch, including one that is not a defined member, reads NONE rather
                // than the invalid text.
                case UnitsType.FAULT_DESC:
                    switch ((FaultCodes)Value)
                    {
                        case FaultCodes.fltcodeFIELD_LOSS:
                            return "FIELD LOSS";
                        case FaultCodes.fltcodeFEEDBACK_LOSS:
                            return "FEEDBACK LOSS";
                        case FaultCodes.fltcodeARM_OV:
                            return "ARMATURE OVERVOLTAGE";
                        case FaultCodes.fltcodeOVERSPEED:
                            return "MOTOR OVER SPEED";
                        case FaultCodes.fltcodeARM_OC:
                            return "ARMATURE OVERCURRENT";
                        case FaultCodes.fltcodeHS_OT:
                            return "HEATSINK OVERTEMP";
                        case FaultCodes.fltcodePHASE_LOSS:
                            return "PHASE LOSS";
                        case FaultCodes.fltcodeCTID_ERROR:
                            return "CT ID ERROR";
                        case FaultCodes.fltcodeTHERMISTOR_OPEN:
                            return "THERMISTOR OPEN";
                        case FaultCodes.fltcodeEXT_FAULT:
                            return "EXTERNAL FAULT";
                        case FaultCodes.fltcodeFIELD_OV:
                            return "FIELD OVERVOLTAGE";
                        case FaultCodes.fltcodeFIELD_OC:
                            return "FIELD OVERCURRENT";
                        case FaultCodes.fltcodeKEYPAD_DIS:
                            return "KEYPAD DISCONNECT";
                        case FaultCodes.fltcodeEEPROM_READ_FAULT:
                            return "EEPROM READ FAULT";
                        case FaultCodes.fltcodeEEPROM_WRITE_FAULT:
                            return "EEPROM WRITE FAULT";
                        case FaultCodes.fltcodeCROSSOVER_FB:
                            return "FB CONFIG FAULT";
                        case FaultCodes.fltcodeCROSSOVER_OL:
                            return "OL CONFIG FAULT";
                        case FaultCodes.fltcodeIO_PORT_A0:
                            return "IO PORT A0 FAULT";
                        case FaultCodes.fltcodeIO_PORT_A1:
                            return "IO PORT A1 FAULT";
                        case FaultCodes.fltcodeIO_PORT_B0:
                            return "IO PORT B0 FAULT";
                        case FaultCodes.fltcodeMOTOR_DATA:
                            return "INVALID MOTOR DATA";
                        default:
                            return "NONE";
                    }
                // Same pattern as the fault codes: only four alarm members have text, and every
                // other value, defined or not, reads NONE.
                case UnitsType.ALARM_DESC:
                    switch ((AlarmCodes)Value)
                    {
                        case AlarmCodes.almFIELD_OV:
                            return "FIELD OVER VOLTAGE";
                        case AlarmCodes.almFIELD_OC:
                            return "FIELD OVER CURRENT";
                        case AlarmCodes.almFOLDBACK:
                            return "ARM CURRENT FOLDBACK";
                        case AlarmCodes.almEEPROM_WRITE:
                            return "EEPROM WRITE ERROR";
                        default:
                            return "NONE";
                    }
                // Both tag codes defer to the parent device's CalculateTag and return whatever it
                // produces for the raw value.
                case UnitsType.SRC_TAG:
                case UnitsType.DEST_TAG:
                    return _ParentDevice.CalculateTag(Value);
                // Uppercase hex with at least four digits: 255 gives "0x00FF", and -1 gives
                // "0xFFFFFFFF" because X4 sets only a minimum width.
                case UnitsType.BASE16:
                    return "0x" + Value.ToString("X4");
                // No padding is added: 5 gives "101", and a negative value gives its full 32-bit
                // two's-complement pattern.
                case UnitsType.BASE2:
                    return Convert.ToString(Value, 2);
                // Unit codes ignore Value. RPM, MINS and SECS carry a leading space and the others
                // attach directly, so with no decimal places 1500 reads "1500 RPM" while 50 reads
                // "50%".
                case UnitsType.PERCENT:
                    return "%";
                case UnitsType.HZ:
                    return "HZ";
                case UnitsType.AMPS:
                    return "A";
                case UnitsType.RPM:
                    return " RPM";
                case UnitsType.VOLTS:
                    return "V";
                case UnitsType.CENTIGRADE:
                    return "°C";
                case UnitsType.MINS:
                    return " MINS";
                case UnitsType.SECS:
                    return " SECS";
                // Returns a double-quote character as the inch mark after the digits.
                case UnitsType.INCHES:
                    return "\"";
                // Codes not listed add nothing, so a numeric parameter with such units is shown as
                // the bare number.
                default:
                    return "";
            }//select case

        }//GetUnits()
    }//clsParameter
}//namespace nsBelraTra
