/*
 * Declares the state of the main MDI window: a Windows Forms timer, a public ObribexDevice field
 * of type IObribexDevice, a comm-statistics object, a checkout flag, the designer container, and
 * the menu, toolbar, status strip and file dialog controls. Only SerialStatistics and
 * InCheckoutMode have initializers, which run before any constructor body, so every other
 * reference field is null until assigned. The menu fields fall into three parameter families
 * marked by the prefixes "ep", "Lt" and "tp", each split into lettered, numbered groups. Both
 * System.Timers and System.Windows.Forms declare a Timer class and both are imported, so the timer
 * field has to name System.Windows.Forms.Timer in full; a bare Timer would not compile.
 */
using LineShape;
using OvalShape;
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using WSMBT;

namespace nsBelraTra
{
	public partial class MDIFormMain : System.Windows.Forms.Form
	{
        /*   * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
        *                                   Timers
        ///////////////////////////////////////////////////////////////////////////////////////*/
		//Forms timer.
		private System.Windows.Forms.Timer MDIFormLoadedTimer;

        //Make device objects.
        public IObribexDevice ObribexDevice;

		//Comm statistic variables.
		clsCommStatistics SerialStatistics = new clsCommStatistics();

		//Checkout flag.
		bool InCheckoutMode = false;

		//Designer components.
		private IContainer components;
		/// <summary>
		/// Menu items, separators and status labels below are designer fields of this partial
		/// class, so renaming one means renaming every reference to it in the other parts of the
		/// class as well.
		/// </summary>
		private MenuStrip menuStripMain;
		/// <summary>
		/// Field declaration order has no effect on layout. Menus and items appear in the order of
		/// the Items and DropDownItems collections they are added to, so reordering these lines
		/// moves nothing on screen.
		/// </summary>
		private ToolStripMenuItem WindowToolStripMenuItem;
		private ToolStripMenuItem EliteProToolStripMenuItem;
		/// <summary>
		/// A ToolStripMenuItem shows a submenu only once its DropDownItems collection has entries;
		/// a group field with none shows as a plain clickable entry.
		/// </summary>
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		/// <summary>
		/// The lettered "ep" groups are scattered through the declarations; for example,
		/// epFMotorDataToolStripMenuItem sits well above epF1MotorDataToolStripMenuItem.
		/// </summary>
		private ToolStripMenuItem epParametersToolStripMenuItem;
		private ToolStripMenuItem communicationsToolStripMenuItem;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem onlineToolStripMenuItem;
		/// <summary>
		/// The status strip and its labels show the online state, communication status, device
		/// name, model number and software/firmware version.
		/// </summary>
		private StatusStrip statusStrip1;
		/// <summary>
		/// A PictureBox is a Control, not a ToolStripItem, so it cannot go into statusStrip1.Items
		/// directly; it needs a ToolStripControlHost or a place on the form itself.
		/// </summary>
		private PictureBox pictureBoxOnline;
		private ToolStripStatusLabel toolStripOnlineLabel;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		/// <summary>
		/// The seven digital-input fields all carry "Input1" and differ only in the trailing digit
		/// 1 to 7. Only that suffix separates them: epBDigitalInput1ToolStripMenuItem3 and ...Item5
		/// share everything before the final digit.
		/// </summary>
		private ToolStripMenuItem epBDigitalInputsToolStripMenuItem;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem1;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem2;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem3;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem4;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem5;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem6;
		private ToolStripMenuItem epBDigitalInput1ToolStripMenuItem7;
		/// <summary>
		/// The "ep" analog inputs carry their number twice, as in epC3AnalogInput3, and run from C1
		/// to C5. The "Lt" family declares C1 to C4, and the "tp" family C1 and C2.
		/// </summary>
		private ToolStripMenuItem epCAnalogInputsToolStripMenuItem;
		private ToolStripMenuItem epC1AnalogInput1ToolStripMenuItem;
		private ToolStripMenuItem epC2AnalogInput2ToolStripMenuItem;
		private ToolStripMenuItem epC3AnalogInput3ToolStripMenuItem;
		private ToolStripMenuItem epC4AnalogInput4ToolStripMenuItem;
		private ToolStripMenuItem epC5AnalogInput5ToolStripMenuItem;
		/// <summary>
		/// epB8FrequencyInputToolStripMenuItem belongs to group B by its letter but is declared
		/// after the C items.
		/// </summary>
		private ToolStripMenuItem epB8FrequencyInputToolStripMenuItem;
		/// <summary>
		/// Open, Save and Save As are declared here, while New and Close are declared further up,
		/// next to About.
		/// </summary>
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		/// <summary>
		/// A ToolStripSeparator draws a divider and raises no click. Its number only keeps the
		/// field name unique: C# rejects two fields with one name, and all parts of a partial class
		/// share the same set of members.
		/// </summary>
		private ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// The save and open dialogs back the File menu's Save, Save As and Open items.
		/// </summary>
		private SaveFileDialog saveFileDialog1;
		/// <summary>
		/// The chosen path is in FileName once ShowDialog returns DialogResult.OK.
		/// </summary>
		private OpenFileDialog openFileDialog1;
		private ToolStripStatusLabel toolStripCommStatusLabel;
		private ToolStripStatusLabel toolStripDeviceNameLabel;
		/// <summary>
		/// The "ep" F group is split. epFMotorData and epF2TachometerData are declared here, while
		/// epF1MotorData, epF3EncoderData, the separator and epFAll come much later.
		/// </summary>
		private ToolStripMenuItem epFMotorDataToolStripMenuItem;
		private ToolStripMenuItem epF2TachometerDataToolStripMenuItem;
		/// <summary>
		/// Each drive family has its own checkout item: this one for the "ep" menu, with
		/// "ltCheckout" and "tpCheckout" further down.
		/// </summary>
		private ToolStripMenuItem epCheckoutToolStripMenuItem;
		/// <summary>
		/// Opens the view of the counters kept in SerialStatistics.
		/// </summary>
		private ToolStripMenuItem commStatisticsToolStripMenuItem;
		/// <summary>
		/// The only ToolStripButton fields declared are toolStripButtonOnline,
		/// toolStripButtonOffline and toolStripButtonFaultReset.
		/// </summary>
		private ToolStrip toolStripMain;
		/// <summary>
		/// The Online and Offline toolbar buttons sit beside matching menu entries, so both sets
		/// need to stay in step when the connection state changes.
		/// </summary>
		private ToolStripButton toolStripButtonOnline;
		private ToolStripButton toolStripButtonOffline;
		/// <summary>
		/// Each family has a save item: epSaveDriveToolStripMenuItem here, and
		/// ltSaveToolStripMenuItem and tpSaveDriveToolStripMenuItem later. The "lt" one begins in
		/// lowercase, unlike the "Lt" parameter items.
		/// </summary>
		private ToolStripMenuItem epSaveDriveToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem toolbarToolStripMenuItem;
		/// <summary>
		/// toolStripSeparator3 is declared before toolStripSeparator2, so separator numbers give no
		/// clue to position or declaration order.
		/// </summary>
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// Fault reset appears both as this menu item and as toolStripButtonFaultReset, and the
		/// "tp" menu has its own tpFaultResetToolStripMenuItem.
		/// </summary>
		private ToolStripMenuItem epFaultResetToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton toolStripButtonFaultReset;
		/// <summary>
		/// The version and model labels are declared here, apart from the online, comm-status and
		/// device-name labels earlier in the status strip group.
		/// </summary>
		private ToolStripStatusLabel toolStripSoftwareFirmwareVersionLabel;
		private ToolStripStatusLabel toolStripModelNumberLabel;
		/// <summary>
		/// Within each "ep" letter group, the items ending in "All" follow a separator and sit
		/// after the numbered pages of that group.
		/// </summary>
		private ToolStripMenuItem epBxAllToolStripMenuItem;
		/// <summary>
		/// The B entry is spelled "Bx" and the C entry is not. Both must be written exactly as
		/// declared, and epCAll is declared here, far from its own C items.
		/// </summary>
		private ToolStripMenuItem epCAllToolStripMenuItem;
		/// <summary>
		/// The Window menu holds Close All and the Arrange submenu with Cascade, Tile Horizontally
		/// and Tile Vertically, which act on the MDI child windows.
		/// </summary>
		private ToolStripMenuItem closeAllToolStripMenuItem;
		/// <summary>
		/// The arrange items end in "1" only to keep their names unique. In Windows Forms, an MDI
		/// parent arranges its children through LayoutMdi with MdiLayout.Cascade, TileHorizontal or
		/// TileVertical.
		/// </summary>
		private ToolStripMenuItem arrangeToolStripMenuItem;
		private ToolStripMenuItem cascadeToolStripMenuItem1;
		private ToolStripMenuItem tileHorizontallyToolStripMenuItem1;
		private ToolStripMenuItem tileVerticallyToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		/// <summary>
		/// epAOptionsToolStripMenuItem heads group A, but its only declared child,
		/// epA1OptionsToolStripMenuItem, comes much later, beside the S and U items.
		/// </summary>
		private ToolStripMenuItem epAOptionsToolStripMenuItem;
		/// <summary>
		/// The "ep" D group declares relay outputs 1 to 3 and the D4 frequency digital output here;
		/// D5, the aux LED output, follows after the F items.
		/// </summary>
		private ToolStripMenuItem epDRelayOutputsToolStripMenuItem;
		private ToolStripMenuItem epD1RelayOutput1ToolStripMenuItem;
		private ToolStripMenuItem epD2RelayOutput2ToolStripMenuItem;
		private ToolStripMenuItem epD3RelayOutput3ToolStripMenuItem;
		private ToolStripMenuItem epD4FreqDigitalOutputToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem epDAllToolStripMenuItem;
		/// <summary>
		/// The E group's entry is spelled epEallToolStripMenuItem, with a lowercase "all". C# is
		/// case-sensitive, so a reference written as epEAllToolStripMenuItem would not resolve to
		/// this field.
		/// </summary>
		private ToolStripMenuItem epEAnalogOutputsToolStripMenuItem;
		private ToolStripMenuItem epE1AnalogOutput1ToolStripMenuItem;
		private ToolStripMenuItem epE2AnalogOutput2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem epEallToolStripMenuItem;
		/// <summary>
		/// epF1MotorData and epF3EncoderData complete the F group, whose F2 item is declared
		/// earlier.
		/// </summary>
		private ToolStripMenuItem epF1MotorDataToolStripMenuItem;
		private ToolStripMenuItem epF3EncoderDataToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem epFAllToolStripMenuItem;
		/// <summary>
		/// epD5AuxLEDOutputToolStripMenuItem is declared after the F items, although its letter
		/// places it in group D.
		/// </summary>
		private ToolStripMenuItem epD5AuxLEDOutputToolStripMenuItem;
		/// <summary>
		/// epUAuxiliaryToolStripMenuItem heads group U; its one item,
		/// epU1AuxiliaryToolStripMenuItem, is declared later, right after epA1Options.
		/// </summary>
		private ToolStripMenuItem epUAuxiliaryToolStripMenuItem;
		/// <summary>
		/// The "ep" G group declares three loop items: current, velocity and field. The "tp" G
		/// group declares only current and velocity.
		/// </summary>
		private ToolStripMenuItem epGControlLoopsToolStripMenuItem;
		private ToolStripMenuItem epG1CurrentLoopToolStripMenuItem;
		private ToolStripMenuItem epG2VelocityLoopToolStripMenuItem;
		private ToolStripMenuItem epG3FieldLoopToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem epGAllToolStripMenuItem;
		/// <summary>
		/// The "ep" and "tp" H groups both declare remote and local logic items, while the "Lt" H
		/// group declares a single start/stop logic item.
		/// </summary>
		private ToolStripMenuItem epHStartStopLogicToolStripMenuItem;
		private ToolStripMenuItem epH1RemoteLogicToolStripMenuItem;
		private ToolStripMenuItem epH2LocalLogicToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem epHAllToolStripMenuItem;
		private ToolStripMenuItem epISetpointsToolStripMenuItem;
		private ToolStripMenuItem epI1SetpointsToolStripMenuItem;
		private ToolStripMenuItem epI2SetpointSumToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem epIAllToolStripMenuItem;
		private ToolStripMenuItem epJRampToolStripMenuItem;
		private ToolStripMenuItem epJ1Ramp1ToolStripMenuItem;
		private ToolStripMenuItem epJ2Ramp2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem epJAllToolStripMenuItem;
		/// <summary>
		/// The "ep" K group has four fault items: options, status, log and capture. The "tp" K
		/// group declares the same four.
		/// </summary>
		private ToolStripMenuItem epKFaultLogicToolStripMenuItem;
		private ToolStripMenuItem epK1FaultOptionsToolStripMenuItem;
		private ToolStripMenuItem epK2FaultStatusToolStripMenuItem;
		private ToolStripMenuItem epK3FaultLogToolStripMenuItem;
		private ToolStripMenuItem epK4FaultCaptureToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem epKAllToolStripMenuItem;
		/// <summary>
		/// epLApplicationsToolStripMenuItem heads group L. Items L1 to L5 and the All entry come
		/// later, L6 after the tool entries, and L7 beside the change-model items near the end.
		/// </summary>
		private ToolStripMenuItem epLApplicationsToolStripMenuItem;
		/// <summary>
		/// The "ep" M group declares Threshold1 to Threshold6 here, and ThresholdLatch7 and
		/// ThresholdLatch8 later with their own separator, eight items in all. The "Lt" M group
		/// declares four and the "tp" M group six.
		/// </summary>
		private ToolStripMenuItem epMThresholdsToolStripMenuItem;
		private ToolStripMenuItem epM1Threshold1ToolStripMenuItem;
		private ToolStripMenuItem epM2Threshold2ToolStripMenuItem;
		private ToolStripMenuItem epM3Threshold3ToolStripMenuItem;
		private ToolStripMenuItem epM4Threshold4ToolStripMenuItem;
		private ToolStripMenuItem epM5Threshold5ToolStripMenuItem;
		private ToolStripMenuItem epM6Threshold6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem epMAllToolStripMenuItem;
		/// <summary>
		/// "ep" and "tp" both declare timers N1 to N6, while "Lt" declares N1 to N4. The same six,
		/// six and four split holds for logic gates O and for switches P, where "Lt" adds two
		/// reference select items.
		/// </summary>
		private ToolStripMenuItem epNTimersToolStripMenuItem;
		private ToolStripMenuItem epN1Timer1ToolStripMenuItem;
		private ToolStripMenuItem epN2Timer2ToolStripMenuItem;
		private ToolStripMenuItem epN3Timer3ToolStripMenuItem;
		private ToolStripMenuItem epN4Timer4ToolStripMenuItem;
		private ToolStripMenuItem epN5Timer5ToolStripMenuItem;
		private ToolStripMenuItem epN6Timer6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem epNAllToolStripMenuItem;
		private ToolStripMenuItem epOLogicGatesToolStripMenuItem;
		private ToolStripMenuItem epO1LogicGate1ToolStripMenuItem;
		private ToolStripMenuItem epO2LogicGate2ToolStripMenuItem;
		private ToolStripMenuItem epO3LogicGate3ToolStripMenuItem;
		private ToolStripMenuItem epO4LogicGate4ToolStripMenuItem;
		private ToolStripMenuItem epO5LogicGate5ToolStripMenuItem;
		private ToolStripMenuItem epO6LogicGate6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem epOAllToolStripMenuItem;
		private ToolStripMenuItem epPSwitchesToolStripMenuItem;
		private ToolStripMenuItem epP1Switch1ToolStripMenuItem;
		private ToolStripMenuItem epP2Switch2ToolStripMenuItem;
		private ToolStripMenuItem epP3Switch3ToolStripMenuItem;
		private ToolStripMenuItem epP4Switch4ToolStripMenuItem;
		private ToolStripMenuItem epP5Switch5ToolStripMenuItem;
		private ToolStripMenuItem epP6Switch6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem epPAllToolStripMenuItem;
		/// <summary>
		/// epQ3 is spelled InternalLinksGroup3, in the plural, unlike the InternalLinkGroup of Q1
		/// and Q2. The "tp" Q group uses the singular for all three.
		/// </summary>
		private ToolStripMenuItem epQInternalLinksToolStripMenuItem;
		private ToolStripMenuItem epQ1InternalLinkGroup1ToolStripMenuItem;
		private ToolStripMenuItem epQ2InternalLinkGroup2ToolStripMenuItem;
		private ToolStripMenuItem epQ3InternalLinksGroup3ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripMenuItem epQAllToolStripMenuItem;
		/// <summary>
		/// The "ep" R group declares three port items. The "tp" R group declares two, and the "Lt"
		/// r group four, named ComA to ComD.
		/// </summary>
		private ToolStripMenuItem epRCommunicationsToolStripMenuItem;
		private ToolStripMenuItem epR1PortAUSBToolStripMenuItem;
		private ToolStripMenuItem epR2PortBKeypadToolStripMenuItem;
		private ToolStripMenuItem epR3PortC422485ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStripMenuItem epRAllToolStripMenuItem;
		/// <summary>
		/// Group S has one item and no separator or All entry, as in the "tp" family.
		/// </summary>
		private ToolStripMenuItem epSZeroSpeedToolStripMenuItem;
		private ToolStripMenuItem epS1ZeroSpeedToolStripMenuItem;
		/// <summary>
		/// epA1Options and epU1Auxiliary are the only children of groups A and U, and they are
		/// declared here, apart from their parent fields.
		/// </summary>
		private ToolStripMenuItem epA1OptionsToolStripMenuItem;
		private ToolStripMenuItem epU1AuxiliaryToolStripMenuItem;
		/// <summary>
		/// The "ep" T group declares system status and system options plus a separator and All
		/// entry; the "tp" T group repeats the same pair.
		/// </summary>
		private ToolStripMenuItem epTSystemToolStripMenuItem;
		private ToolStripMenuItem epT1SystemStatusToolStripMenuItem;
		private ToolStripMenuItem epT2SystemOptionsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator21;
		private ToolStripMenuItem epTAllToolStripMenuItem;
		private ToolStripMenuItem epM7ThresholdLatch7ToolStripMenuItem;
		private ToolStripMenuItem epM8ThresholdLatch8ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator22;
		/// <summary>
		/// L1 to L5 are declared here, epL6MOPMotorOperatedPot after the tool items and
		/// epL7TorqueTaperCalculator near the end, so the L group is split three ways.
		/// </summary>
		private ToolStripMenuItem epL1AuxPIDLoopToolStripMenuItem;
		private ToolStripMenuItem epL2DiameterCalculatorToolStripMenuItem;
		private ToolStripMenuItem epL3RollSpeedCalculatorToolStripMenuItem;
		private ToolStripMenuItem epL4TaperTensionCalculatorToolStripMenuItem;
		private ToolStripMenuItem epL5TorqueCalculatorCTCWToolStripMenuItem;
		private ToolStripMenuItem epLAllToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator23;
		/// <summary>
		/// The device selection, Device Manager, driver installation, manual and firmware upgrade
		/// items are tool and help entries, not tied to one drive family.
		/// </summary>
		private ToolStripMenuItem deviceSelectionToolStripMenuItem;
		/// <summary>
		/// These two tool items end in "1" only to keep their names unique.
		/// </summary>
		private ToolStripMenuItem windowsDeviceManagerToolStripMenuItem1;
		private ToolStripMenuItem driverInstallationToolToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator24;
		private ToolStripMenuItem DeviceManualToolStripMenuItem;
		private ToolStripMenuItem upgradeFirmwareToolStripMenuItem;
		private ToolStripMenuItem epL6MOPMotorOperatedPotToolStripMenuItem;
		/// <summary>
		/// Items from here on with the "Lt" prefix form the second drive family's parameter menu,
		/// grouped by letter the same way as the "ep" items.
		/// </summary>
		private ToolStripMenuItem CortexLTToolStripMenuItem;
		private ToolStripMenuItem CortexLTV2parametersToolStripMenuItem;
		/// <summary>
		/// Modbus TCP control used for Ethernet connections; serial connections go through the
		/// WSMBS library.
		/// </summary>
		private WSMBTControl mbEthernetCtl;
		/// <summary>
		/// The "Lt" U group declares U1 aux and U2 general here. Its All entry,
		/// LtUAllToolStripMenuItem, is declared later, after separators 33 and 34.
		/// </summary>
		private ToolStripMenuItem LtUAuxToolStripMenuItem;
		private ToolStripMenuItem LtU1AuxToolStripMenuItem;
		private ToolStripMenuItem LtU2GeneralToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator25;
		/// <summary>
		/// LtB5DigitalInput5 is declared before LtB1 to LtB4. The "Lt" B group has five digital
		/// inputs and two frequency inputs, B6 and B7, while the "ep" and "tp" B groups each have
		/// one frequency input.
		/// </summary>
		private ToolStripMenuItem LtBDigitalInputsToolStripMenuItem;
		private ToolStripMenuItem LtB5DigitalInput5ToolStripMenuItem;
		private ToolStripMenuItem LtB1DigitalInput1ToolStripMenuItem;
		private ToolStripMenuItem LtB2DigitalInput2ToolStripMenuItem;
		private ToolStripMenuItem LtB3DigitalInput3ToolStripMenuItem;
		private ToolStripMenuItem LtB4DigitalInput4ToolStripMenuItem;
		private ToolStripMenuItem LtB6FrequencyInput1ToolStripMenuItem;
		private ToolStripMenuItem LtB7FrequencyInput2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator26;
		private ToolStripMenuItem LtBAllToolStripMenuItem;
		private ToolStripMenuItem LtAOptionsToolStripMenuItem;
		private ToolStripMenuItem LtA1OptionsToolStripMenuItem;
		private ToolStripMenuItem LtCAnalogInputsToolStripMenuItem;
		private ToolStripMenuItem LtC1AnalogInput1ToolStripMenuItem;
		private ToolStripMenuItem LtC2AnalogInput2ToolStripMenuItem;
		private ToolStripMenuItem LtC3AnalogInput3ToolStripMenuItem;
		private ToolStripMenuItem LtC4AnalogInput4ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator27;
		private ToolStripMenuItem LtCAllToolStripMenuItem;
		/// <summary>
		/// In the "Lt" D group, the separator and LtDAll are declared between D2 and D3. D3 and D4
		/// are frequency digital outputs and D5 and D6 are LED items, a layout unlike the "ep" D
		/// group.
		/// </summary>
		private ToolStripMenuItem LtDDigitalOutputsToolStripMenuItem;
		private ToolStripMenuItem LtD1RelayOutput1ToolStripMenuItem;
		private ToolStripMenuItem LtD2RelayOutput2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator28;
		private ToolStripMenuItem LtDAllToolStripMenuItem;
		private ToolStripMenuItem LtD3FreqDigitalOutput1ToolStripMenuItem;
		private ToolStripMenuItem LtD4FreqDigitalOutput2ToolStripMenuItem;
		private ToolStripMenuItem LtD5RunLEDToolStripMenuItem;
		private ToolStripMenuItem LtD6AlarmFaultLEDToolStripMenuItem;
		private ToolStripMenuItem LtEAnalogOutputsToolStripMenuItem;
		private ToolStripMenuItem LtE1AnalogOutput1ToolStripMenuItem;
		private ToolStripMenuItem LtE2AnalogOutput2ToolStripMenuItem;
		private ToolStripMenuItem LtEAllToolStripMenuItem;
		/// <summary>
		/// LtH1StartStopLogic is the only "Lt" H item, and no All entry is declared for that group.
		/// </summary>
		private ToolStripMenuItem LtHStartStopLogicToolStripMenuItem;
		private ToolStripMenuItem LtH1StartStopLogicToolStripMenuItem;
		private ToolStripMenuItem LtJRampsToolStripMenuItem;
		private ToolStripMenuItem LtJ1Ramp1ToolStripMenuItem;
		private ToolStripMenuItem LtJ2Ramp2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator29;
		private ToolStripMenuItem LtJAllToolStripMenuItem;
		/// <summary>
		/// The "Lt" L group declares nine items, from the L1 length calculator to the L9 brake, and
		/// LtLAll is declared before toolStripSeparator30.
		/// </summary>
		private ToolStripMenuItem LtLApplicationsToolStripMenuItem;
		private ToolStripMenuItem LtL1LengthCalculatorToolStripMenuItem;
		private ToolStripMenuItem LtL2DiameterCalculatorToolStripMenuItem;
		private ToolStripMenuItem LtL3RollSpeedCalculatorToolStripMenuItem;
		private ToolStripMenuItem LtL4TaperTensionCalculatorToolStripMenuItem;
		private ToolStripMenuItem LtL5TorqueCTCWCalculatorToolStripMenuItem;
		private ToolStripMenuItem LtL6PIDLoop1ToolStripMenuItem;
		private ToolStripMenuItem LtL7PIDLoop2ToolStripMenuItem;
		private ToolStripMenuItem LtL8TurretWinderLogicToolStripMenuItem;
		private ToolStripMenuItem LtL9BrakeToolStripMenuItem;
		private ToolStripMenuItem LtLAllToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator30;
		private ToolStripMenuItem LtMThresholdsToolStripMenuItem;
		private ToolStripMenuItem LtM1Threshold1ToolStripMenuItem;
		private ToolStripMenuItem LtM2Threshold2ToolStripMenuItem;
		private ToolStripMenuItem LtM3Threshold3ToolStripMenuItem;
		private ToolStripMenuItem LtM4Threshold4ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator31;
		private ToolStripMenuItem LtMAllToolStripMenuItem;
		private ToolStripMenuItem LtNTimersToolStripMenuItem;
		private ToolStripMenuItem LtN1Timer1ToolStripMenuItem;
		private ToolStripMenuItem LtN2Timer2ToolStripMenuItem;
		private ToolStripMenuItem LtN3Timer3ToolStripMenuItem;
		private ToolStripMenuItem LtN4Timer4ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator32;
		private ToolStripMenuItem LtNAllToolStripMenuItem;
		/// <summary>
		/// toolStripSeparator33 and toolStripSeparator34 are declared back to back, with the U
		/// group's LtUAll after them.
		/// </summary>
		private ToolStripSeparator toolStripSeparator33;
		private ToolStripSeparator toolStripSeparator34;
		private ToolStripMenuItem LtUAllToolStripMenuItem;
		private ToolStripMenuItem LtOLogicGatesToolStripMenuItem;
		private ToolStripMenuItem LtO1LogicGate1ToolStripMenuItem;
		private ToolStripMenuItem LtO2LogicGate2ToolStripMenuItem;
		private ToolStripMenuItem LtO3LogicGate3ToolStripMenuItem;
		private ToolStripMenuItem LtO4LogicGate4ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator35;
		private ToolStripMenuItem LtOAllToolStripMenuItem;
		/// <summary>
		/// In the "Lt" family, the letters p, q, r, t, y and z are lowercase in some field names;
		/// the code refers to them exactly as written.
		/// </summary>
		private ToolStripMenuItem LtpSwitchesToolStripMenuItem;
		private ToolStripMenuItem Ltp1Switch1ToolStripMenuItem;
		private ToolStripMenuItem Ltp2Switch2ToolStripMenuItem;
		private ToolStripMenuItem Ltp3Switch3ToolStripMenuItem;
		private ToolStripMenuItem Ltp4Switch4ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator36;
		/// <summary>
		/// This field has no "Lt" prefix but is the "All" entry of the "Lt" switches group.
		/// </summary>
		private ToolStripMenuItem pAllToolStripMenuItem1;
		/// <summary>
		/// Ltq1 is spelled InternalLinks with no "Group", while Ltq2 and Ltq3 include "Group";
		/// references must match each spelling.
		/// </summary>
		private ToolStripMenuItem LtqInternalLinksToolStripMenuItem;
		private ToolStripMenuItem Ltq1InternalLinksToolStripMenuItem;
		private ToolStripMenuItem Ltq2InternalLinksGroup2ToolStripMenuItem;
		private ToolStripMenuItem Ltq3InternalLinksGroup3ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator37;
		private ToolStripMenuItem LtqAllToolStripMenuItem;
		private ToolStripMenuItem LtrCommunicationsToolStripMenuItem;
		private ToolStripMenuItem Ltr1ComAToolStripMenuItem;
		private ToolStripMenuItem Ltr2ComBToolStripMenuItem;
		private ToolStripMenuItem Ltr3ComCToolStripMenuItem;
		private ToolStripMenuItem Ltr4ComDToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator38;
		private ToolStripMenuItem LtrAllToolStripMenuItem;
		/// <summary>
		/// The group field LttSystem has a lowercase "t", but its item LtT1System has an uppercase
		/// "T", so each must be written in its own casing.
		/// </summary>
		private ToolStripMenuItem LttSystemToolStripMenuItem;
		private ToolStripMenuItem LtT1SystemToolStripMenuItem;
		/// <summary>
		/// The "Lt" y group declares two sum items, a separator and LtyAll.
		/// </summary>
		private ToolStripMenuItem LtySumToolStripMenuItem;
		private ToolStripMenuItem Lty1Sum1ToolStripMenuItem;
		private ToolStripMenuItem Lty2Sum2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator39;
		private ToolStripMenuItem LtyAllToolStripMenuItem;
		/// <summary>
		/// Reference select items are filed under the "p" switches group in the "Lt" menu.
		/// </summary>
		private ToolStripMenuItem Ltp5RefSelect1ToolStripMenuItem;
		private ToolStripMenuItem Ltp6RefSelect2ToolStripMenuItem;
		/// <summary>
		/// The "Lt" z group has one item and no All entry declared.
		/// </summary>
		private ToolStripMenuItem LtzProcessingOrderToolStripMenuItem;
		private ToolStripMenuItem Ltz1ProcessingOrderToolStripMenuItem;
		/// <summary>
		/// Separators 40 to 46 are declared in one run, so their fields give no hint of which group
		/// each one divides.
		/// </summary>
		private ToolStripSeparator toolStripSeparator40;
		private ToolStripSeparator toolStripSeparator41;
		private ToolStripSeparator toolStripSeparator42;
		private ToolStripSeparator toolStripSeparator43;
		private ToolStripSeparator toolStripSeparator44;
		private ToolStripSeparator toolStripSeparator45;
		private ToolStripSeparator toolStripSeparator46;
		/// <summary>
		/// Notes and Oscilloscope are tool entries that open their own views.
		/// </summary>
		private ToolStripMenuItem notesToolStripMenuItem;
		/// <summary>
		/// ltCheckout and ltSave begin with a lowercase "lt", which C# treats as a different
		/// spelling from "Lt".
		/// </summary>
		private ToolStripSeparator toolStripSeparator47;
		private ToolStripMenuItem ltCheckoutToolStripMenuItem;
		private ToolStripMenuItem ltSaveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator48;
		private ToolStripMenuItem oscilloscopeToolStripMenuItem;
		/// <summary>
		/// The "k" faults items are declared between the "Lt" tools and the "tp" menu; their family
		/// cannot be told from the name alone.
		/// </summary>
		private ToolStripMenuItem kFaultsToolStripMenuItem;
		private ToolStripMenuItem k1FaultsToolStripMenuItem;
		/// <summary>
		/// epQuickStatus carries the "ep" prefix but is declared among the second family's tool
		/// fields.
		/// </summary>
		private ToolStripMenuItem epQuickStatusToolStripMenuItem;
		/// <summary>
		/// LTapplicationBuilderWizard uses an uppercase "LT", as does LTChangeModelVersion. "Lt",
		/// "lt" and "LT" are three distinct spellings, and references must match each one.
		/// </summary>
		private ToolStripMenuItem LTapplicationBuilderWizardToolStripMenuItem;
		/// <summary>
		/// Items from here on with the "tp" prefix form the third drive family's parameter menu,
		/// grouped by letter like the other two families.
		/// </summary>
		private ToolStripMenuItem TrooperProToolStripMenuItem;
		private ToolStripMenuItem tpParametersToolStripMenuItem;
		private ToolStripMenuItem tpA1OptionsToolStripMenuItem;
		/// <summary>
		/// This item has no "tp" prefix but is declared among the "tp" options items.
		/// </summary>
		private ToolStripMenuItem a1OptionsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator49;
		/// <summary>
		/// The "tp" B group field has no prefix. Its five digital-input items carry no number in
		/// the middle of the name and differ only in the suffix 1 to 5; tpB6FrequencyInput and
		/// tpBxAll follow them.
		/// </summary>
		private ToolStripMenuItem bDigitalInputsToolStripMenuItem;
		private ToolStripMenuItem tpBDigitalInputToolStripMenuItem1;
		private ToolStripMenuItem tpBDigitalInputToolStripMenuItem2;
		private ToolStripMenuItem tpBDigitalInputToolStripMenuItem3;
		private ToolStripMenuItem tpBDigitalInputToolStripMenuItem4;
		private ToolStripMenuItem tpBDigitalInputToolStripMenuItem5;
		private ToolStripMenuItem tpB6FrequencyInputToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator50;
		private ToolStripMenuItem tpBxAllToolStripMenuItem;
		private ToolStripMenuItem tpCAnalogInputsToolStripMenuItem;
		private ToolStripMenuItem tpC1AnalogInput1ToolStripMenuItem;
		private ToolStripMenuItem tpC2AnalogInput2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator51;
		private ToolStripMenuItem tpCAllToolStripMenuItem;
		/// <summary>
		/// tpDAll is declared before toolStripSeparator52. The "tp" D group declares two relay
		/// outputs, against the "ep" D group's three relays plus two other outputs.
		/// </summary>
		private ToolStripMenuItem tpDRelayOutputsToolStripMenuItem;
		private ToolStripMenuItem tpD1RelayOutput1ToolStripMenuItem;
		private ToolStripMenuItem tpD2RelayOutput2ToolStripMenuItem;
		private ToolStripMenuItem tpDAllToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator52;
		/// <summary>
		/// This group field is named with a bare "t" prefix but holds the "tp" analog outputs.
		/// </summary>
		private ToolStripMenuItem tAnalogOutputsToolStripMenuItem;
		private ToolStripMenuItem tpE1AnalogOutput1ToolStripMenuItem;
		private ToolStripMenuItem tpE2AnalogOutput2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator53;
		private ToolStripMenuItem tpEAllToolStripMenuItem;
		private ToolStripMenuItem tpFMotorDataToolStripMenuItem;
		private ToolStripMenuItem tpF1MotorDataToolStripMenuItem;
		/// <summary>
		/// tpM6Threshold6 is declared ahead of tpM1 to tpM5.
		/// </summary>
		private ToolStripMenuItem tpMThresholdsToolStripMenuItem;
		private ToolStripMenuItem tpM6Threshold6ToolStripMenuItem;
		private ToolStripMenuItem tpM1Threshold1ToolStripMenuItem;
		private ToolStripMenuItem tpM2Threshold2ToolStripMenuItem;
		private ToolStripMenuItem tpM3Threshold3ToolStripMenuItem;
		private ToolStripMenuItem tpM4Threshold4ToolStripMenuItem;
		private ToolStripMenuItem tpM5Threshold5ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator54;
		private ToolStripMenuItem tpMAllToolStripMenuItem;
		private ToolStripMenuItem tpNTimersToolStripMenuItem;
		private ToolStripMenuItem tpN1Timer1ToolStripMenuItem;
		private ToolStripMenuItem tpN2Timer2ToolStripMenuItem;
		private ToolStripMenuItem tpN3Timer3ToolStripMenuItem;
		private ToolStripMenuItem tpN4Timer4ToolStripMenuItem;
		private ToolStripMenuItem tpN5Timer5ToolStripMenuItem;
		private ToolStripMenuItem tpN6Timer6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator55;
		private ToolStripMenuItem tpNAllToolStripMenuItem;
		private ToolStripMenuItem tpOLogicGatesToolStripMenuItem;
		private ToolStripMenuItem tpO1LogicGate1ToolStripMenuItem;
		private ToolStripMenuItem tpO2LogicGate2ToolStripMenuItem;
		private ToolStripMenuItem tpO3LogicGate3ToolStripMenuItem;
		private ToolStripMenuItem tpO4LogicGate4ToolStripMenuItem;
		private ToolStripMenuItem tpO5LogicGate5ToolStripMenuItem;
		private ToolStripMenuItem tpO6LogicGate6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator56;
		private ToolStripMenuItem tpOAllToolStripMenuItem;
		private ToolStripMenuItem tpPSwitchesToolStripMenuItem;
		private ToolStripMenuItem tpP1Switch1ToolStripMenuItem;
		private ToolStripMenuItem tpP2Switch2ToolStripMenuItem;
		private ToolStripMenuItem tpP3Switch3ToolStripMenuItem;
		private ToolStripMenuItem tpP4Switch4ToolStripMenuItem;
		private ToolStripMenuItem tpP5Switch5ToolStripMenuItem;
		private ToolStripMenuItem tpP6Switch6ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator57;
		private ToolStripMenuItem tpPAllToolStripMenuItem;
		private ToolStripMenuItem tpQInternalLinksToolStripMenuItem;
		private ToolStripMenuItem tpQ1InternalLinkGroup1ToolStripMenuItem;
		private ToolStripMenuItem tpQ2InternalLinkGroup2ToolStripMenuItem;
		private ToolStripMenuItem tpQ3InternalLinkGroup3ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator58;
		private ToolStripMenuItem tpQAllToolStripMenuItem;
		private ToolStripMenuItem tpRCommunicationsToolStripMenuItem;
		private ToolStripMenuItem tpR1PortAUSBToolStripMenuItem;
		private ToolStripMenuItem tpR2PortBOptionToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator59;
		private ToolStripMenuItem tpRAllToolStripMenuItem;
		private ToolStripMenuItem tpSZeroSpeedToolStripMenuItem;
		private ToolStripMenuItem tpS1ZeroSpeedToolStripMenuItem;
		private ToolStripMenuItem tpHStartStopLogicToolStripMenuItem;
		private ToolStripMenuItem tpH1RemoteLogicToolStripMenuItem;
		private ToolStripMenuItem tpH2LocalLogicToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator60;
		/// <summary>
		/// "hAll" is the "All" entry of the "tp" start/stop logic group despite lacking the prefix.
		/// </summary>
		private ToolStripMenuItem hAllToolStripMenuItem;
		private ToolStripMenuItem tpISetpointsToolStripMenuItem;
		private ToolStripMenuItem tpI1SetpointsToolStripMenuItem;
		private ToolStripMenuItem tpI2SetpointSumToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator61;
		private ToolStripMenuItem tpIAllToolStripMenuItem;
		private ToolStripMenuItem tpTSystemToolStripMenuItem;
		private ToolStripMenuItem tpT1SystemStatusToolStripMenuItem;
		private ToolStripMenuItem tpT2SystemOptionsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator62;
		private ToolStripMenuItem tpTAllToolStripMenuItem;
		private ToolStripMenuItem tpUAuxiliaryToolStripMenuItem;
		private ToolStripMenuItem tpU1AuxiliaryToolStripMenuItem;
		private ToolStripMenuItem tpJRampToolStripMenuItem;
		private ToolStripMenuItem tpJ1Ramp1ToolStripMenuItem;
		private ToolStripMenuItem tpJ2Ramp2ToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator63;
		private ToolStripMenuItem tpJAllToolStripMenuItem;
		private ToolStripMenuItem tpKFaultLogicToolStripMenuItem;
		private ToolStripMenuItem tpK1FaultOptionsToolStripMenuItem;
		private ToolStripMenuItem tpK2FaultStatusToolStripMenuItem;
		private ToolStripMenuItem tpK3FaultLogToolStripMenuItem;
		private ToolStripMenuItem tpK4FaultCaptureToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator64;
		private ToolStripMenuItem tpKAllToolStripMenuItem;
		/// <summary>
		/// tpSaveDrive, toolStripSeparator65 and tpFaultReset are declared together, between the K
		/// and G groups.
		/// </summary>
		private ToolStripMenuItem tpSaveDriveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator65;
		private ToolStripMenuItem tpFaultResetToolStripMenuItem;
		private ToolStripMenuItem tpGControlLoopsToolStripMenuItem;
		private ToolStripMenuItem tpG1CurrentLoopToolStripMenuItem;
		private ToolStripMenuItem tpG2VelocityLoopToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator66;
		private ToolStripMenuItem tpGAllToolStripMenuItem;
		/// <summary>
		/// tpL1 to tpL6 match epL1 to epL6 in name. tpL7TorqueTaperCalculator is declared after
		/// tpCheckout, and epL7 sits among the change-model items.
		/// </summary>
		private ToolStripMenuItem tpLApplicationsToolStripMenuItem;
		private ToolStripMenuItem tpL1AuxPIDLoopToolStripMenuItem;
		private ToolStripMenuItem tpL2DiameterCalculatorToolStripMenuItem;
		private ToolStripMenuItem tpL3RollSpeedCalculatorToolStripMenuItem;
		private ToolStripMenuItem tpL4TaperTensionCalculatorToolStripMenuItem;
		private ToolStripMenuItem tpL5TorqueCalculatorCTCWToolStripMenuItem;
		private ToolStripMenuItem tpL6MOPMotorOperatedPotToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator67;
		private ToolStripMenuItem tpLAllToolStripMenuItem;
		private ToolStripMenuItem tpCheckoutToolStripMenuItem;
		private ToolStripMenuItem tpL7TorqueTaperCalculatorToolStripMenuItem;
		/// <summary>
		/// Each family has a Change Model Version item: this one for "ep", followed by the ones for
		/// "tp" and "LT".
		/// </summary>
		private ToolStripMenuItem epChangeModelVersionToolStripMenuItem;
		/// <summary>
		/// epL7TorqueTaperCalculator is declared between the "ep" and "tp" change-model items, not
		/// with the rest of the "ep" L group.
		/// </summary>
		private ToolStripMenuItem epL7TorqueTaperCalculatorToolStripMenuItem;
		private ToolStripMenuItem tpChangeModelVersionToolStripMenuItem;
		private ToolStripMenuItem LTChangeModelVersionToolStripMenuItem;
	}
}
