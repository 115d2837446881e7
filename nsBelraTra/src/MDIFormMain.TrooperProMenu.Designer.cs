using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace nsBelraTra
{
    public partial class MDIFormMain : Form
    {
        #region --------------------- Form Control Declarations -----------------------

        /// <summary>
        /// Must run last, since it resumes layout and ends init for the strips.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIFormMain));
            this.tpLApplicationsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpL1AuxPIDLoopToolStripMenuItem,
                this.tpL2DiameterCalculatorToolStripMenuItem,
                this.tpL3RollSpeedCalculatorToolStripMenuItem,
                this.tpL4TaperTensionCalculatorToolStripMenuItem,
                this.tpL5TorqueCalculatorCTCWToolStripMenuItem,
                this.tpL6MOPMotorOperatedPotToolStripMenuItem,
                this.tpL7TorqueTaperCalculatorToolStripMenuItem,
                this.toolStripSeparator67,
                this.tpLAllToolStripMenuItem});
            this.tpLApplicationsToolStripMenuItem.Name = "tpLApplicationsToolStripMenuItem";
            this.tpLApplicationsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpLApplicationsToolStripMenuItem.Text = "&L: Applications";
            // 
            // tpL1AuxPIDLoopToolStripMenuItem
            // 
            this.tpL1AuxPIDLoopToolStripMenuItem.Name = "tpL1AuxPIDLoopToolStripMenuItem";
            this.tpL1AuxPIDLoopToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL1AuxPIDLoopToolStripMenuItem.Tag = "1";
            this.tpL1AuxPIDLoopToolStripMenuItem.Text = "L&1: Aux PID Loop";
            this.tpL1AuxPIDLoopToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // tpL2DiameterCalculatorToolStripMenuItem
            // 
            this.tpL2DiameterCalculatorToolStripMenuItem.Name = "tpL2DiameterCalculatorToolStripMenuItem";
            this.tpL2DiameterCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL2DiameterCalculatorToolStripMenuItem.Tag = "2";
            this.tpL2DiameterCalculatorToolStripMenuItem.Text = "L&2: Diameter Calculator";
            this.tpL2DiameterCalculatorToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // tpL3RollSpeedCalculatorToolStripMenuItem
            // 
            this.tpL3RollSpeedCalculatorToolStripMenuItem.Name = "tpL3RollSpeedCalculatorToolStripMenuItem";
            this.tpL3RollSpeedCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL3RollSpeedCalculatorToolStripMenuItem.Tag = "3";
            this.tpL3RollSpeedCalculatorToolStripMenuItem.Text = "L&3: Roll Speed Calculator";
            this.tpL3RollSpeedCalculatorToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // tpL4TaperTensionCalculatorToolStripMenuItem
            // 
            this.tpL4TaperTensionCalculatorToolStripMenuItem.Name = "tpL4TaperTensionCalculatorToolStripMenuItem";
            this.tpL4TaperTensionCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL4TaperTensionCalculatorToolStripMenuItem.Tag = "4";
            this.tpL4TaperTensionCalculatorToolStripMenuItem.Text = "L&4: Taper Tension Calculator";
            this.tpL4TaperTensionCalculatorToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // tpL5TorqueCalculatorCTCWToolStripMenuItem
            // 
            this.tpL5TorqueCalculatorCTCWToolStripMenuItem.Name = "tpL5TorqueCalculatorCTCWToolStripMenuItem";
            this.tpL5TorqueCalculatorCTCWToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL5TorqueCalculatorCTCWToolStripMenuItem.Tag = "5";
            this.tpL5TorqueCalculatorCTCWToolStripMenuItem.Text = "L&5: Torque (CTCW) Calculator";
            this.tpL5TorqueCalculatorCTCWToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // tpL6MOPMotorOperatedPotToolStripMenuItem
            // 
            this.tpL6MOPMotorOperatedPotToolStripMenuItem.Name = "tpL6MOPMotorOperatedPotToolStripMenuItem";
            this.tpL6MOPMotorOperatedPotToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL6MOPMotorOperatedPotToolStripMenuItem.Tag = "6";
            this.tpL6MOPMotorOperatedPotToolStripMenuItem.Text = "L&6: MOP (Motor Operated Pot)";
            this.tpL6MOPMotorOperatedPotToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // tpL7TorqueTaperCalculatorToolStripMenuItem
            // 
            this.tpL7TorqueTaperCalculatorToolStripMenuItem.Name = "tpL7TorqueTaperCalculatorToolStripMenuItem";
            this.tpL7TorqueTaperCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpL7TorqueTaperCalculatorToolStripMenuItem.Tag = "7";
            this.tpL7TorqueTaperCalculatorToolStripMenuItem.Text = "L&7: Torque/Taper Calculator";
            this.tpL7TorqueTaperCalculatorToolStripMenuItem.Click += new EventHandler(tpLApplicationsToolStripMenuItem_Click);
            // 
            // toolStripSeparator67
            // 
            this.toolStripSeparator67.Name = "toolStripSeparator67";
            this.toolStripSeparator67.Size = new System.Drawing.Size(233, 6);
            // 
            // tpLAllToolStripMenuItem
            // 
            this.tpLAllToolStripMenuItem.Name = "tpLAllToolStripMenuItem";
            this.tpLAllToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.tpLAllToolStripMenuItem.Text = "L: &All";        //Applications
            this.tpLAllToolStripMenuItem.Click += new EventHandler(tpLAllToolStripMenuItem_Click);
            // 
            // tpMThresholdsToolStripMenuItem
            // 
            this.tpMThresholdsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpM1Threshold1ToolStripMenuItem,
                this.tpM2Threshold2ToolStripMenuItem,
                this.tpM3Threshold3ToolStripMenuItem,
                this.tpM4Threshold4ToolStripMenuItem,
                this.tpM5Threshold5ToolStripMenuItem,
                this.tpM6Threshold6ToolStripMenuItem,
                this.toolStripSeparator54,
                this.tpMAllToolStripMenuItem});
            this.tpMThresholdsToolStripMenuItem.Name = "tpMThresholdsToolStripMenuItem";
            this.tpMThresholdsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpMThresholdsToolStripMenuItem.Text = "&M: Thresholds";
            // 
            // tpM1Threshold1ToolStripMenuItem
            // 
            this.tpM1Threshold1ToolStripMenuItem.Name = "tpM1Threshold1ToolStripMenuItem";
            this.tpM1Threshold1ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpM1Threshold1ToolStripMenuItem.Tag = "1";
            this.tpM1Threshold1ToolStripMenuItem.Text = "M&1: Threshold 1";
            this.tpM1Threshold1ToolStripMenuItem.Click += new EventHandler(tpMThresholdToolStripMenuItem_Click);
            // 
            // tpM2Threshold2ToolStripMenuItem
            // 
            this.tpM2Threshold2ToolStripMenuItem.Name = "tpM2Threshold2ToolStripMenuItem";
            this.tpM2Threshold2ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpM2Threshold2ToolStripMenuItem.Tag = "2";
            this.tpM2Threshold2ToolStripMenuItem.Text = "M&2: Threshold 2";
            this.tpM2Threshold2ToolStripMenuItem.Click += new EventHandler(tpMThresholdToolStripMenuItem_Click);
            // 
            // tpM3Threshold3ToolStripMenuItem
            // 
            this.tpM3Threshold3ToolStripMenuItem.Name = "tpM3Threshold3ToolStripMenuItem";
            this.tpM3Threshold3ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpM3Threshold3ToolStripMenuItem.Tag = "3";
            this.tpM3Threshold3ToolStripMenuItem.Text = "M&3: Threshold 3";
            this.tpM3Threshold3ToolStripMenuItem.Click += new EventHandler(tpMThresholdToolStripMenuItem_Click);
            // 
            // tpM4Threshold4ToolStripMenuItem
            // 
            this.tpM4Threshold4ToolStripMenuItem.Name = "tpM4Threshold4ToolStripMenuItem";
            this.tpM4Threshold4ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpM4Threshold4ToolStripMenuItem.Tag = "4";
            this.tpM4Threshold4ToolStripMenuItem.Text = "M&4: Threshold 4";
            this.tpM4Threshold4ToolStripMenuItem.Click += new EventHandler(tpMThresholdToolStripMenuItem_Click);
            // 
            // tpM5Threshold5ToolStripMenuItem
            // 
            this.tpM5Threshold5ToolStripMenuItem.Name = "tpM5Threshold5ToolStripMenuItem";
            this.tpM5Threshold5ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpM5Threshold5ToolStripMenuItem.Tag = "5";
            this.tpM5Threshold5ToolStripMenuItem.Text = "M&5: Threshold 5";
            this.tpM5Threshold5ToolStripMenuItem.Click += new EventHandler(tpMThresholdToolStripMenuItem_Click);
            // 
            // tpM6Threshold6ToolStripMenuItem
            // 
            this.tpM6Threshold6ToolStripMenuItem.Name = "tpM6Threshold6ToolStripMenuItem";
            this.tpM6Threshold6ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpM6Threshold6ToolStripMenuItem.Tag = "6";
            this.tpM6Threshold6ToolStripMenuItem.Text = "M&6: Threshold 6";
            this.tpM6Threshold6ToolStripMenuItem.Click += new EventHandler(tpMThresholdToolStripMenuItem_Click);
            // 
            // toolStripSeparator54
            // 
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            this.toolStripSeparator54.Size = new System.Drawing.Size(155, 6);
            // 
            // tpMAllToolStripMenuItem
            // 
            this.tpMAllToolStripMenuItem.Name = "tpMAllToolStripMenuItem";
            this.tpMAllToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tpMAllToolStripMenuItem.Text = "M: &All";         // Thresholds
            this.tpMAllToolStripMenuItem.Click += new EventHandler(tpMAllToolStripMenuItem_Click);
            // 
            // tpNTimersToolStripMenuItem
            // 
            this.tpNTimersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpN1Timer1ToolStripMenuItem,
                this.tpN2Timer2ToolStripMenuItem,
                this.tpN3Timer3ToolStripMenuItem,
                this.tpN4Timer4ToolStripMenuItem,
                this.tpN5Timer5ToolStripMenuItem,
                this.tpN6Timer6ToolStripMenuItem,
                this.toolStripSeparator55,
                this.tpNAllToolStripMenuItem});
            this.tpNTimersToolStripMenuItem.Name = "tpNTimersToolStripMenuItem";
            this.tpNTimersToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpNTimersToolStripMenuItem.Text = "&N: Timers";
            // 
            // tpN1Timer1ToolStripMenuItem
            // 
            this.tpN1Timer1ToolStripMenuItem.Name = "tpN1Timer1ToolStripMenuItem";
            this.tpN1Timer1ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpN1Timer1ToolStripMenuItem.Tag = "1";
            this.tpN1Timer1ToolStripMenuItem.Text = "N&1:Timer 1";
            this.tpN1Timer1ToolStripMenuItem.Click += new EventHandler(tpNTimerToolStripMenuItem_Click);
            // 
            // tpN2Timer2ToolStripMenuItem
            // 
            this.tpN2Timer2ToolStripMenuItem.Name = "tpN2Timer2ToolStripMenuItem";
            this.tpN2Timer2ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpN2Timer2ToolStripMenuItem.Tag = "2";
            this.tpN2Timer2ToolStripMenuItem.Text = "N&2:Timer 2";
            this.tpN2Timer2ToolStripMenuItem.Click += new EventHandler(tpNTimerToolStripMenuItem_Click);
            // 
            // tpN3Timer3ToolStripMenuItem
            // 
            this.tpN3Timer3ToolStripMenuItem.Name = "tpN3Timer3ToolStripMenuItem";
            this.tpN3Timer3ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpN3Timer3ToolStripMenuItem.Tag = "3";
            this.tpN3Timer3ToolStripMenuItem.Text = "N&3:Timer 3";
            this.tpN3Timer3ToolStripMenuItem.Click += new EventHandler(tpNTimerToolStripMenuItem_Click);
            // 
            // tpN4Timer4ToolStripMenuItem
            // 
            this.tpN4Timer4ToolStripMenuItem.Name = "tpN4Timer4ToolStripMenuItem";
            this.tpN4Timer4ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpN4Timer4ToolStripMenuItem.Tag = "4";
            this.tpN4Timer4ToolStripMenuItem.Text = "N&4:Timer 4";
            this.tpN4Timer4ToolStripMenuItem.Click += new EventHandler(tpNTimerToolStripMenuItem_Click);
            // 
            // tpN5Timer5ToolStripMenuItem
            // 
            this.tpN5Timer5ToolStripMenuItem.Name = "tpN5Timer5ToolStripMenuItem";
            this.tpN5Timer5ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpN5Timer5ToolStripMenuItem.Tag = "5";
            this.tpN5Timer5ToolStripMenuItem.Text = "N&5:Timer 5";
            this.tpN5Timer5ToolStripMenuItem.Click += new EventHandler(tpNTimerToolStripMenuItem_Click);
            // 
            // tpN6Timer6ToolStripMenuItem
            // 
            this.tpN6Timer6ToolStripMenuItem.Name = "tpN6Timer6ToolStripMenuItem";
            this.tpN6Timer6ToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpN6Timer6ToolStripMenuItem.Tag = "6";
            this.tpN6Timer6ToolStripMenuItem.Text = "N&6:Timer 6";
            this.tpN6Timer6ToolStripMenuItem.Click += new EventHandler(tpNTimerToolStripMenuItem_Click);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            this.toolStripSeparator55.Size = new System.Drawing.Size(128, 6);
            // 
            // tpNAllToolStripMenuItem
            // 
            this.tpNAllToolStripMenuItem.Name = "tpNAllToolStripMenuItem";
            this.tpNAllToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.tpNAllToolStripMenuItem.Text = "N: &All";           // Timers
            this.tpNAllToolStripMenuItem.Click += new EventHandler(tpNAllToolStripMenuItem_Click);
            // 
            // tpOLogicGatesToolStripMenuItem
            // 
            this.tpOLogicGatesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpO1LogicGate1ToolStripMenuItem,
                this.tpO2LogicGate2ToolStripMenuItem,
                this.tpO3LogicGate3ToolStripMenuItem,
                this.tpO4LogicGate4ToolStripMenuItem,
                this.tpO5LogicGate5ToolStripMenuItem,
                this.tpO6LogicGate6ToolStripMenuItem,
                this.toolStripSeparator56,
                this.tpOAllToolStripMenuItem});
            this.tpOLogicGatesToolStripMenuItem.Name = "tpOLogicGatesToolStripMenuItem";
            this.tpOLogicGatesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpOLogicGatesToolStripMenuItem.Text = "&O: Logic Gates";
            // 
            // tpO1LogicGate1ToolStripMenuItem
            // 
            this.tpO1LogicGate1ToolStripMenuItem.Name = "tpO1LogicGate1ToolStripMenuItem";
            this.tpO1LogicGate1ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpO1LogicGate1ToolStripMenuItem.Tag = "1";
            this.tpO1LogicGate1ToolStripMenuItem.Text = "O&1: Logic Gate 1";
            this.tpO1LogicGate1ToolStripMenuItem.Click += new EventHandler(tpOLogicGateToolStripMenuItem_Click);
            // 
            // tpO2LogicGate2ToolStripMenuItem
            // 
            this.tpO2LogicGate2ToolStripMenuItem.Name = "tpO2LogicGate2ToolStripMenuItem";
            this.tpO2LogicGate2ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpO2LogicGate2ToolStripMenuItem.Tag = "2";
            this.tpO2LogicGate2ToolStripMenuItem.Text = "O&2: Logic Gate 2";
            this.tpO2LogicGate2ToolStripMenuItem.Click += new EventHandler(tpOLogicGateToolStripMenuItem_Click);
            // 
            // tpO3LogicGate3ToolStripMenuItem
            // 
            this.tpO3LogicGate3ToolStripMenuItem.Name = "tpO3LogicGate3ToolStripMenuItem";
            this.tpO3LogicGate3ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpO3LogicGate3ToolStripMenuItem.Tag = "3";
            this.tpO3LogicGate3ToolStripMenuItem.Text = "O&3: Logic Gate 3";
            this.tpO3LogicGate3ToolStripMenuItem.Click += new EventHandler(tpOLogicGateToolStripMenuItem_Click);
            // 
            // tpO4LogicGate4ToolStripMenuItem
            // 
            this.tpO4LogicGate4ToolStripMenuItem.Name = "tpO4LogicGate4ToolStripMenuItem";
            this.tpO4LogicGate4ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpO4LogicGate4ToolStripMenuItem.Tag = "4";
            this.tpO4LogicGate4ToolStripMenuItem.Text = "O&4: Logic Gate 4";
            this.tpO4LogicGate4ToolStripMenuItem.Click += new EventHandler(tpOLogicGateToolStripMenuItem_Click);
            // 
            // tpO5LogicGate5ToolStripMenuItem
            // 
            this.tpO5LogicGate5ToolStripMenuItem.Name = "tpO5LogicGate5ToolStripMenuItem";
            this.tpO5LogicGate5ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpO5LogicGate5ToolStripMenuItem.Tag = "5";
            this.tpO5LogicGate5ToolStripMenuItem.Text = "O&5: Logic Gate 5";
            this.tpO5LogicGate5ToolStripMenuItem.Click += new EventHandler(tpOLogicGateToolStripMenuItem_Click);
            // 
            // tpO6LogicGate6ToolStripMenuItem
            // 
            this.tpO6LogicGate6ToolStripMenuItem.Name = "tpO6LogicGate6ToolStripMenuItem";
            this.tpO6LogicGate6ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpO6LogicGate6ToolStripMenuItem.Tag = "6";
            this.tpO6LogicGate6ToolStripMenuItem.Text = "O&6: Logic Gate 6";
            this.tpO6LogicGate6ToolStripMenuItem.Click += new EventHandler(tpOLogicGateToolStripMenuItem_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            this.toolStripSeparator56.Size = new System.Drawing.Size(157, 6);
            // 
            // tpOAllToolStripMenuItem
            // 
            this.tpOAllToolStripMenuItem.Name = "tpOAllToolStripMenuItem";
            this.tpOAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpOAllToolStripMenuItem.Text = "O: &All";        //Logic Gates
            this.tpOAllToolStripMenuItem.Click += new EventHandler(tpOAllToolStripMenuItem_Click);
            // 
            // tpPSwitchesToolStripMenuItem
            // 
            this.tpPSwitchesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpP1Switch1ToolStripMenuItem,
                this.tpP2Switch2ToolStripMenuItem,
                this.tpP3Switch3ToolStripMenuItem,
                this.tpP4Switch4ToolStripMenuItem,
                this.tpP5Switch5ToolStripMenuItem,
                this.tpP6Switch6ToolStripMenuItem,
                this.toolStripSeparator57,
                this.tpPAllToolStripMenuItem});
            this.tpPSwitchesToolStripMenuItem.Name = "tpPSwitchesToolStripMenuItem";
            this.tpPSwitchesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpPSwitchesToolStripMenuItem.Text = "&P: Switches";
            // 
            // tpP1Switch1ToolStripMenuItem
            // 
            this.tpP1Switch1ToolStripMenuItem.Name = "tpP1Switch1ToolStripMenuItem";
            this.tpP1Switch1ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpP1Switch1ToolStripMenuItem.Tag = "1";
            this.tpP1Switch1ToolStripMenuItem.Text = "P&1: Switch 1";
            this.tpP1Switch1ToolStripMenuItem.Click += new EventHandler(tpPSwitchToolStripMenuItem_Click);
            // 
            // tpP2Switch2ToolStripMenuItem
            // 
            this.tpP2Switch2ToolStripMenuItem.Name = "tpP2Switch2ToolStripMenuItem";
            this.tpP2Switch2ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpP2Switch2ToolStripMenuItem.Tag = "2";
            this.tpP2Switch2ToolStripMenuItem.Text = "P&2: Switch 2";
            this.tpP2Switch2ToolStripMenuItem.Click += new EventHandler(tpPSwitchToolStripMenuItem_Click);
            // 
            // tpP3Switch3ToolStripMenuItem
            // 
            this.tpP3Switch3ToolStripMenuItem.Name = "tpP3Switch3ToolStripMenuItem";
            this.tpP3Switch3ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpP3Switch3ToolStripMenuItem.Tag = "3";
            this.tpP3Switch3ToolStripMenuItem.Text = "P&3: Switch 3";
            this.tpP3Switch3ToolStripMenuItem.Click += new EventHandler(tpPSwitchToolStripMenuItem_Click);
            // 
            // tpP4Switch4ToolStripMenuItem
            // 
            this.tpP4Switch4ToolStripMenuItem.Name = "tpP4Switch4ToolStripMenuItem";
            this.tpP4Switch4ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpP4Switch4ToolStripMenuItem.Tag = "4";
            this.tpP4Switch4ToolStripMenuItem.Text = "P&4: Switch 4";
            this.tpP4Switch4ToolStripMenuItem.Click += new EventHandler(tpPSwitchToolStripMenuItem_Click);
            // 
            // tpP5Switch5ToolStripMenuItem
            // 
            this.tpP5Switch5ToolStripMenuItem.Name = "tpP5Switch5ToolStripMenuItem";
            this.tpP5Switch5ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpP5Switch5ToolStripMenuItem.Tag = "5";
            this.tpP5Switch5ToolStripMenuItem.Text = "P&5: Switch 5";
            this.tpP5Switch5ToolStripMenuItem.Click += new EventHandler(tpPSwitchToolStripMenuItem_Click);
            // 
            // tpP6Switch6ToolStripMenuItem
            // 
            this.tpP6Switch6ToolStripMenuItem.Name = "tpP6Switch6ToolStripMenuItem";
            this.tpP6Switch6ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpP6Switch6ToolStripMenuItem.Tag = "6";
            this.tpP6Switch6ToolStripMenuItem.Text = "P&6: Switch 6";
            this.tpP6Switch6ToolStripMenuItem.Click += new EventHandler(tpPSwitchToolStripMenuItem_Click);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            this.toolStripSeparator57.Size = new System.Drawing.Size(134, 6);
            // 
            // tpPAllToolStripMenuItem
            // 
            this.tpPAllToolStripMenuItem.Name = "tpPAllToolStripMenuItem";
            this.tpPAllToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.tpPAllToolStripMenuItem.Text = "P: &All";       // Switches
            this.tpPAllToolStripMenuItem.Click += new EventHandler(tpPAllToolStripMenuItem_Click);
            // 
            // tpQInternalLinksToolStripMenuItem
            // 
            this.tpQInternalLinksToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpQ1InternalLinkGroup1ToolStripMenuItem,
                this.tpQ2InternalLinkGroup2ToolStripMenuItem,
                this.tpQ3InternalLinkGroup3ToolStripMenuItem,
                this.toolStripSeparator58,
                this.tpQAllToolStripMenuItem});
            this.tpQInternalLinksToolStripMenuItem.Name = "tpQInternalLinksToolStripMenuItem";
            this.tpQInternalLinksToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpQInternalLinksToolStripMenuItem.Text = "&Q: Internal Links";
            // 
            // tpQ1InternalLinkGroup1ToolStripMenuItem
            // 
            this.tpQ1InternalLinkGroup1ToolStripMenuItem.Name = "tpQ1InternalLinkGroup1ToolStripMenuItem";
            this.tpQ1InternalLinkGroup1ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tpQ1InternalLinkGroup1ToolStripMenuItem.Tag = "1";
            this.tpQ1InternalLinkGroup1ToolStripMenuItem.Text = "Q&1: Internal Links (Group 1)";
            this.tpQ1InternalLinkGroup1ToolStripMenuItem.Click += new EventHandler(tpQInternalLinkGroupToolStripMenuItem_Click);
            // 
            // tpQ2InternalLinkGroup2ToolStripMenuItem
            // 
            this.tpQ2InternalLinkGroup2ToolStripMenuItem.Name = "tpQ2InternalLinkGroup2ToolStripMenuItem";
            this.tpQ2InternalLinkGroup2ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tpQ2InternalLinkGroup2ToolStripMenuItem.Tag = "2";
            this.tpQ2InternalLinkGroup2ToolStripMenuItem.Text = "Q&2: Internal Links (Group 2)";
            this.tpQ2InternalLinkGroup2ToolStripMenuItem.Click += new EventHandler(tpQInternalLinkGroupToolStripMenuItem_Click);
            // 
            // tpQ3InternalLinkGroup3ToolStripMenuItem
            // 
            this.tpQ3InternalLinkGroup3ToolStripMenuItem.Name = "tpQ3InternalLinkGroup3ToolStripMenuItem";
            this.tpQ3InternalLinkGroup3ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tpQ3InternalLinkGroup3ToolStripMenuItem.Tag = "3";
            this.tpQ3InternalLinkGroup3ToolStripMenuItem.Text = "Q&3: Internal Links (Group 3)";
            this.tpQ3InternalLinkGroup3ToolStripMenuItem.Click += new EventHandler(tpQInternalLinkGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            this.toolStripSeparator58.Size = new System.Drawing.Size(215, 6);
            // 
            // tpQAllToolStripMenuItem
            // 
            this.tpQAllToolStripMenuItem.Name = "tpQAllToolStripMenuItem";
            this.tpQAllToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tpQAllToolStripMenuItem.Text = "Q: &All";     // Internal Links
            this.tpQAllToolStripMenuItem.Click += new EventHandler(tpQAllToolStripMenuItem_Click);
            // 
            // tpRCommunicationsToolStripMenuItem
            // 
            this.tpRCommunicationsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpR1PortAUSBToolStripMenuItem,
                this.tpR2PortBOptionToolStripMenuItem,
                this.toolStripSeparator59,
                this.tpRAllToolStripMenuItem});
            this.tpRCommunicationsToolStripMenuItem.Name = "tpRCommunicationsToolStripMenuItem";
            this.tpRCommunicationsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpRCommunicationsToolStripMenuItem.Text = "&R: Communications";
            // 
            // tpR1PortAUSBToolStripMenuItem
            // 
            this.tpR1PortAUSBToolStripMenuItem.Name = "tpR1PortAUSBToolStripMenuItem";
            this.tpR1PortAUSBToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.tpR1PortAUSBToolStripMenuItem.Tag = "1";
            this.tpR1PortAUSBToolStripMenuItem.Text = "R&1: Port A (USB)";
            this.tpR1PortAUSBToolStripMenuItem.Click += new EventHandler(tpR1PortAUSBToolStripMenuItem_Click);
            // 
            // tpR2PortBOptionToolStripMenuItem
            // 
            this.tpR2PortBOptionToolStripMenuItem.Name = "tpR2PortBOptionToolStripMenuItem";
            this.tpR2PortBOptionToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.tpR2PortBOptionToolStripMenuItem.Tag = "2";
            this.tpR2PortBOptionToolStripMenuItem.Text = "R&2: Port B (Option)";
            this.tpR2PortBOptionToolStripMenuItem.Click += new EventHandler(tpR2PortBOptionToolStripMenuItem_Click);
            // 
            // toolStripSeparator59
            // 
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            this.toolStripSeparator59.Size = new System.Drawing.Size(170, 6);
            // 
            // tpRAllToolStripMenuItem
            // 
            this.tpRAllToolStripMenuItem.Name = "tpRAllToolStripMenuItem";
            this.tpRAllToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.tpRAllToolStripMenuItem.Text = "R: &All";    // Communications
            this.tpRAllToolStripMenuItem.Click += new EventHandler(tpRAllToolStripMenuItem_Click);
            // 
            // tpSZeroSpeedToolStripMenuItem
            // 
            this.tpSZeroSpeedToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpS1ZeroSpeedToolStripMenuItem});
            this.tpSZeroSpeedToolStripMenuItem.Name = "tpSZeroSpeedToolStripMenuItem";
            this.tpSZeroSpeedToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpSZeroSpeedToolStripMenuItem.Text = "&S: Zero Speed";
            // 
            // tpS1ZeroSpeedToolStripMenuItem
            // 
            this.tpS1ZeroSpeedToolStripMenuItem.Name = "tpS1ZeroSpeedToolStripMenuItem";
            this.tpS1ZeroSpeedToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.tpS1ZeroSpeedToolStripMenuItem.Text = "S&1: Zero Speed";
            this.tpS1ZeroSpeedToolStripMenuItem.Click += new EventHandler(tpS1ZeroSpeedToolStripMenuItem_Click);
            // 
            // tpTSystemToolStripMenuItem
            // 
            this.tpTSystemToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpT1SystemStatusToolStripMenuItem,
                this.tpT2SystemOptionsToolStripMenuItem,
                this.toolStripSeparator62,
                this.tpTAllToolStripMenuItem});
            this.tpTSystemToolStripMenuItem.Name = "tpTSystemToolStripMenuItem";
            this.tpTSystemToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpTSystemToolStripMenuItem.Text = "&T: System";
            // 
            // tpT1SystemStatusToolStripMenuItem
            // 
            this.tpT1SystemStatusToolStripMenuItem.Name = "tpT1SystemStatusToolStripMenuItem";
            this.tpT1SystemStatusToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.tpT1SystemStatusToolStripMenuItem.Text = "T&1: System Status";
            this.tpT1SystemStatusToolStripMenuItem.Click += new EventHandler(tpT1SystemStatusToolStripMenuItem_Click);
            // 
            // tpT2SystemOptionsToolStripMenuItem
            // 
            this.tpT2SystemOptionsToolStripMenuItem.Name = "tpT2SystemOptionsToolStripMenuItem";
            this.tpT2SystemOptionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.tpT2SystemOptionsToolStripMenuItem.Text = "T&2: System Options";
            this.tpT2SystemOptionsToolStripMenuItem.Click += new EventHandler(tpT2SystemOptionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator62
            // 
            this.toolStripSeparator62.Name = "toolStripSeparator62";
            this.toolStripSeparator62.Size = new System.Drawing.Size(172, 6);
            // 
            // tpTAllToolStripMenuItem
            // 
            this.tpTAllToolStripMenuItem.Name = "tpTAllToolStripMenuItem";
            this.tpTAllToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.tpTAllToolStripMenuItem.Text = "T: &All";
            this.tpTAllToolStripMenuItem.Click += new EventHandler(tpTAllToolStripMenuItem_Click);
            // 
            // tpUAuxiliaryToolStripMenuItem
            // 
            this.tpUAuxiliaryToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tpU1AuxiliaryToolStripMenuItem});
            this.tpUAuxiliaryToolStripMenuItem.Name = "tpUAuxiliaryToolStripMenuItem";
            this.tpUAuxiliaryToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpUAuxiliaryToolStripMenuItem.Text = "&U: Auxiliary";
            // 
            // tpU1AuxiliaryToolStripMenuItem
            // 
            this.tpU1AuxiliaryToolStripMenuItem.Name = "tpU1AuxiliaryToolStripMenuItem";
            this.tpU1AuxiliaryToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.tpU1AuxiliaryToolStripMenuItem.Text = "U&1: Auxiliary";
            this.tpU1AuxiliaryToolStripMenuItem.Click += new EventHandler(tpU1AuxiliaryToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.onlineToolStripMenuItem,
                this.commStatisticsToolStripMenuItem,
                this.oscilloscopeToolStripMenuItem,
                this.toolStripSeparator24,
                this.windowsDeviceManagerToolStripMenuItem1,
                this.driverInstallationToolToolStripMenuItem1,
                this.upgradeFirmwareToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // onlineToolStripMenuItem
            // 
            this.onlineToolStripMenuItem.Name = "onlineToolStripMenuItem";
            this.onlineToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.onlineToolStripMenuItem.Text = "&Online";
            this.onlineToolStripMenuItem.CheckedChanged += new EventHandler(onlineToolStripMenuItem_CheckedChanged);
            this.onlineToolStripMenuItem.Click += new EventHandler(onlineToolStripMenuItem_Click);
            // 
            // commStatisticsToolStripMenuItem
            // 
            this.commStatisticsToolStripMenuItem.Name = "commStatisticsToolStripMenuItem";
            this.commStatisticsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.commStatisticsToolStripMenuItem.Text = "&Comm Statistics...";
            this.commStatisticsToolStripMenuItem.Click += new EventHandler(commStatisticsToolStripMenuItem_Click);
            // 
            // oscilloscopeToolStripMenuItem
            // 
            this.oscilloscopeToolStripMenuItem.Name = "oscilloscopeToolStripMenuItem";
            this.oscilloscopeToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.oscilloscopeToolStripMenuItem.Text = "Oscilloscope...";
            this.oscilloscopeToolStripMenuItem.Click += new EventHandler(oscilloscopeToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(208, 6);
            // 
            // windowsDeviceManagerToolStripMenuItem1
            // 
            this.windowsDeviceManagerToolStripMenuItem1.Image = global::nsBelraTra.Properties.Resources.windows;
            this.windowsDeviceManagerToolStripMenuItem1.Name = "windowsDeviceManagerToolStripMenuItem1";
            this.windowsDeviceManagerToolStripMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.windowsDeviceManagerToolStripMenuItem1.Text = "&Windows Device Manager";
            this.windowsDeviceManagerToolStripMenuItem1.Click += new EventHandler(windowsDeviceManagerToolStripMenuItem1_Click);
            // 
            // driverInstallationToolToolStripMenuItem1
            // 
            this.driverInstallationToolToolStripMenuItem1.Image = global::nsBelraTra.Properties.Resources.tool;
            this.driverInstallationToolToolStripMenuItem1.Name = "driverInstallationToolToolStripMenuItem1";
            this.driverInstallationToolToolStripMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.driverInstallationToolToolStripMenuItem1.Text = "&Driver Installation Tool";
            this.driverInstallationToolToolStripMenuItem1.Click += new EventHandler(driverInstallationToolToolStripMenuItem1_Click);
            // 
            // upgradeFirmwareToolStripMenuItem
            // 
            this.upgradeFirmwareToolStripMenuItem.Name = "upgradeFirmwareToolStripMenuItem";
            this.upgradeFirmwareToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.upgradeFirmwareToolStripMenuItem.Text = "Upgrade Firmware";
            this.upgradeFirmwareToolStripMenuItem.Click += new EventHandler(upgradeFirmwareToolStripMenuItem_Click);
            // 
            // WindowToolStripMenuItem
            // 
            this.WindowToolStripMenuItem.Checked = true;
            this.WindowToolStripMenuItem.CheckState = CheckState.Checked;
            this.WindowToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.closeAllToolStripMenuItem,
                this.arrangeToolStripMenuItem});
            this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
            this.WindowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.WindowToolStripMenuItem.Text = "&Window";
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.Close_Square;
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.closeAllToolStripMenuItem.Text = "&Close All";
            this.closeAllToolStripMenuItem.Click += new EventHandler(closeAllToolStripMenuItem_Click);
            // 
            // arrangeToolStripMenuItem
            // 
            this.arrangeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.cascadeToolStripMenuItem1,
                this.tileHorizontallyToolStripMenuItem1,
                this.tileVerticallyToolStripMenuItem1});
            this.arrangeToolStripMenuItem.Name = "arrangeToolStripMenuItem";
            this.arrangeToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.arrangeToolStripMenuItem.Text = "&Arrange";
            // 
            // cascadeToolStripMenuItem1
            // 
            this.cascadeToolStripMenuItem1.Name = "cascadeToolStripMenuItem1";
            this.cascadeToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.cascadeToolStripMenuItem1.Text = "&Cascade";
            this.cascadeToolStripMenuItem1.Click += new EventHandler(cascadeToolStripMenuItem1_Click);
            // 
            // tileHorizontallyToolStripMenuItem1
            // 
            this.tileHorizontallyToolStripMenuItem1.Name = "tileHorizontallyToolStripMenuItem1";
            this.tileHorizontallyToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.tileHorizontallyToolStripMenuItem1.Text = "Tile &Horizontally";
            this.tileHorizontallyToolStripMenuItem1.Click += new EventHandler(tileHorizontallyToolStripMenuItem1_Click);
            // 
            // tileVerticallyToolStripMenuItem1
            // 
            this.tileVerticallyToolStripMenuItem1.Name = "tileVerticallyToolStripMenuItem1";
            this.tileVerticallyToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.tileVerticallyToolStripMenuItem1.Text = "Tile &Vertically";
            this.tileVerticallyToolStripMenuItem1.Click += new EventHandler(tileVerticallyToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.aboutToolStripMenuItem,
                this.DeviceManualToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.Info;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new EventHandler(aboutToolStripMenuItem_Click);
            // 
            // DeviceManualToolStripMenuItem
            // 
            this.DeviceManualToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.book_open;
            this.DeviceManualToolStripMenuItem.Name = "DeviceManualToolStripMenuItem";
            this.DeviceManualToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.DeviceManualToolStripMenuItem.Text = "&Device Manual";
            this.DeviceManualToolStripMenuItem.Click += new EventHandler(DeviceManualToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.ImageScalingSize = new Size(32, 32);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripOnlineLabel,
                this.toolStripDeviceNameLabel,
                this.toolStripModelNumberLabel,
                this.toolStripSoftwareFirmwareVersionLabel,
                this.toolStripCommStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 720);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1013, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripOnlineLabel
            // 
            this.toolStripOnlineLabel.AutoSize = false;
            this.toolStripOnlineLabel.Name = "toolStripOnlineLabel";
            this.toolStripOnlineLabel.Size = new System.Drawing.Size(150, 17);
            this.toolStripOnlineLabel.Text = "Offline";
            this.toolStripOnlineLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripDeviceNameLabel
            // 
            this.toolStripDeviceNameLabel.AutoSize = false;
            this.toolStripDeviceNameLabel.Name = "toolStripDeviceNameLabel";
            this.toolStripDeviceNameLabel.Size = new System.Drawing.Size(170, 17);
            this.toolStripDeviceNameLabel.Text = "Device:";
            this.toolStripDeviceNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripModelNumberLabel
            // 
            this.toolStripModelNumberLabel.AutoSize = false;
            this.toolStripModelNumberLabel.Name = "toolStripModelNumberLabel";
            this.toolStripModelNumberLabel.Size = new System.Drawing.Size(170, 17);
            this.toolStripModelNumberLabel.Text = "Model:";
            this.toolStripModelNumberLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripSoftwareFirmwareVersionLabel
            // 
            this.toolStripSoftwareFirmwareVersionLabel.AutoSize = false;
            this.toolStripSoftwareFirmwareVersionLabel.Name = "toolStripSoftwareFirmwareVersionLabel";
            this.toolStripSoftwareFirmwareVersionLabel.Size = new System.Drawing.Size(170, 17);
            this.toolStripSoftwareFirmwareVersionLabel.Text = "Project Version:";
            this.toolStripSoftwareFirmwareVersionLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.toolStripSoftwareFirmwareVersionLabel.ToolTipText = "Software Firmware Version";
            // 
            // toolStripCommStatusLabel
            // 
            this.toolStripCommStatusLabel.Name = "toolStripCommStatusLabel";
            this.toolStripCommStatusLabel.Size = new System.Drawing.Size(442, 17);
            this.toolStripCommStatusLabel.Spring = true;
            this.toolStripCommStatusLabel.Text = "Comm Status:";
            this.toolStripCommStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonOnline,
                this.toolStripButtonOffline,
                this.toolStripSeparator4,
                this.toolStripButtonFaultReset});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1013, 53);
            this.toolStripMain.TabIndex = 7;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripButtonOnline
            // 
            this.toolStripButtonOnline.AutoSize = false;
            this.toolStripButtonOnline.Image = global::nsBelraTra.Properties.Resources.Play_Normal_icon;
            this.toolStripButtonOnline.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonOnline.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonOnline.Name = "toolStripButtonOnline";
            this.toolStripButtonOnline.Size = new System.Drawing.Size(50, 50);
            this.toolStripButtonOnline.Text = "Online";
            this.toolStripButtonOnline.TextAlign = ContentAlignment.BottomCenter;
            this.toolStripButtonOnline.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonOnline.Click += new EventHandler(toolStripButtonOnline_Click);
            // 
            // toolStripButtonOffline
            // 
            this.toolStripButtonOffline.AutoSize = false;
            this.toolStripButtonOffline.Image = global::nsBelraTra.Properties.Resources.Stop_Normal_Red_icon;
            this.toolStripButtonOffline.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonOffline.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonOffline.Name = "toolStripButtonOffline";
            this.toolStripButtonOffline.Size = new System.Drawing.Size(50, 50);
            this.toolStripButtonOffline.Text = "Offline";
            this.toolStripButtonOffline.TextAlign = ContentAlignment.BottomCenter;
            this.toolStripButtonOffline.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonOffline.Click += new EventHandler(toolStripButtonOffline_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 53);
            // 
            // toolStripButtonFaultReset
            // 
            this.toolStripButtonFaultReset.Image = global::nsBelraTra.Properties.Resources.Sign_Restart_icon;
            this.toolStripButtonFaultReset.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonFaultReset.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFaultReset.Name = "toolStripButtonFaultReset";
            this.toolStripButtonFaultReset.Size = new System.Drawing.Size(68, 50);
            this.toolStripButtonFaultReset.Text = "Fault Reset";
            this.toolStripButtonFaultReset.TextAlign = ContentAlignment.BottomCenter;
            this.toolStripButtonFaultReset.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonFaultReset.Click += new EventHandler(FaultResetToolStripMenuItem_Click);
            // 
            // pictureBoxOnline
            // 
            this.pictureBoxOnline.AccessibleName = "chimply.com";
            this.pictureBoxOnline.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pictureBoxOnline.Image = ((Image)(resources.GetObject("pictureBoxOnline.Image")));
            this.pictureBoxOnline.Location = new System.Drawing.Point(50, 725);
            this.pictureBoxOnline.Name = "pictureBoxOnline";
            this.pictureBoxOnline.Size = new System.Drawing.Size(68, 13);
            this.pictureBoxOnline.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxOnline.TabIndex = 5;
            this.pictureBoxOnline.TabStop = false;
            // 
            // mbEthernetCtl
            // 
            this.mbEthernetCtl.ConnectTimeout = 1000;
            this.mbEthernetCtl.Mode = WSMBT.Mode.TCP_IP;
            this.mbEthernetCtl.ResponseTimeout = 1000;
            // 
            // MDIFormMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 742);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.pictureBoxOnline);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MDIFormMain";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "BelraTra";
            this.FormClosing += new FormClosingEventHandler(this.MDIFormMain_FormClosing);
            this.Load += new EventHandler(this.MDIFormMain_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOnline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
