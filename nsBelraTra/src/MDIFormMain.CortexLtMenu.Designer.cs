using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Threading;
using System.Resources;
using System.Management;
using System.Data.Sql;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Principal;
using Microsoft.Win32;

namespace nsBelraTra {
    public partial class MDIFormMain : Form {

        /// <summary>
        /// Entries sharing one Click handler are told apart only by their Tag string; "All" entries
        /// have no Tag.
        /// </summary>
        private void InitializeComponentPart3()
        {
            LtD1RelayOutput1ToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            LtD1RelayOutput1ToolStripMenuItem.Tag = (object)"1";
            LtD1RelayOutput1ToolStripMenuItem.Text = "D&1: Relay Output 1";
            LtD1RelayOutput1ToolStripMenuItem.Click += new System.EventHandler(this.LtDDigitalOutputToolStripMenuItem_Click);
            // 
            // LtD2RelayOutput2ToolStripMenuItem
            // 
            this.LtD2RelayOutput2ToolStripMenuItem.Name = "LtD2RelayOutput2ToolStripMenuItem";
            this.LtD2RelayOutput2ToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.LtD2RelayOutput2ToolStripMenuItem.Tag = "2";
            this.LtD2RelayOutput2ToolStripMenuItem.Text = "D&2: Relay Output 2";
            this.LtD2RelayOutput2ToolStripMenuItem.Click += new System.EventHandler(this.LtDDigitalOutputToolStripMenuItem_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(203, 6);
            // 
            // LtD3FreqDigitalOutput1ToolStripMenuItem
            // 
            this.LtD3FreqDigitalOutput1ToolStripMenuItem.Name = "LtD3FreqDigitalOutput1ToolStripMenuItem";
            this.LtD3FreqDigitalOutput1ToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.LtD3FreqDigitalOutput1ToolStripMenuItem.Tag = "3";
            this.LtD3FreqDigitalOutput1ToolStripMenuItem.Text = "D&3: Freq/Digital Output 1";
            this.LtD3FreqDigitalOutput1ToolStripMenuItem.Click += new System.EventHandler(this.LtDDigitalOutputToolStripMenuItem_Click);
            // 
            // LtD4FreqDigitalOutput2ToolStripMenuItem
            // 
            this.LtD4FreqDigitalOutput2ToolStripMenuItem.Name = "LtD4FreqDigitalOutput2ToolStripMenuItem";
            this.LtD4FreqDigitalOutput2ToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.LtD4FreqDigitalOutput2ToolStripMenuItem.Tag = "4";
            this.LtD4FreqDigitalOutput2ToolStripMenuItem.Text = "D&4: Freq/Digital Output 2";
            this.LtD4FreqDigitalOutput2ToolStripMenuItem.Click += new System.EventHandler(this.LtDDigitalOutputToolStripMenuItem_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(203, 6);
            // 
            // LtD5RunLEDToolStripMenuItem
            // 
            this.LtD5RunLEDToolStripMenuItem.Name = "LtD5RunLEDToolStripMenuItem";
            this.LtD5RunLEDToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.LtD5RunLEDToolStripMenuItem.Tag = "5";
            this.LtD5RunLEDToolStripMenuItem.Text = "D&5: A LED";
            this.LtD5RunLEDToolStripMenuItem.Click += new System.EventHandler(this.LtDDigitalOutputToolStripMenuItem_Click);
            // 
            // LtD6AlarmFaultLEDToolStripMenuItem
            // 
            this.LtD6AlarmFaultLEDToolStripMenuItem.Name = "LtD6AlarmFaultLEDToolStripMenuItem";
            this.LtD6AlarmFaultLEDToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.LtD6AlarmFaultLEDToolStripMenuItem.Tag = "6";
            this.LtD6AlarmFaultLEDToolStripMenuItem.Text = "D&6: B LED";
            this.LtD6AlarmFaultLEDToolStripMenuItem.Click += new System.EventHandler(this.LtDDigitalOutputToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(203, 6);
            // 
            // LtDAllToolStripMenuItem
            // 
            this.LtDAllToolStripMenuItem.Name = "LtDAllToolStripMenuItem";
            this.LtDAllToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.LtDAllToolStripMenuItem.Text = "&D: All";
            this.LtDAllToolStripMenuItem.Click += new System.EventHandler(this.LtDAllToolStripMenuItem_Click);
            // 
            // LtEAnalogOutputsToolStripMenuItem
            // 
            this.LtEAnalogOutputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtE1AnalogOutput1ToolStripMenuItem,
            this.LtE2AnalogOutput2ToolStripMenuItem,
            this.toolStripSeparator33,
            this.LtEAllToolStripMenuItem});
            this.LtEAnalogOutputsToolStripMenuItem.Name = "LtEAnalogOutputsToolStripMenuItem";
            this.LtEAnalogOutputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtEAnalogOutputsToolStripMenuItem.Text = "&E: Analog Outputs";
            // 
            // LtE1AnalogOutput1ToolStripMenuItem
            // 
            this.LtE1AnalogOutput1ToolStripMenuItem.Name = "LtE1AnalogOutput1ToolStripMenuItem";
            this.LtE1AnalogOutput1ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LtE1AnalogOutput1ToolStripMenuItem.Tag = "1";
            this.LtE1AnalogOutput1ToolStripMenuItem.Text = "E&1: Analog Output 1";
            this.LtE1AnalogOutput1ToolStripMenuItem.Click += new System.EventHandler(this.LtEAnalogOutputToolStripMenuItem_Click);
            // 
            // LtE2AnalogOutput2ToolStripMenuItem
            // 
            this.LtE2AnalogOutput2ToolStripMenuItem.Name = "LtE2AnalogOutput2ToolStripMenuItem";
            this.LtE2AnalogOutput2ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LtE2AnalogOutput2ToolStripMenuItem.Tag = "2";
            this.LtE2AnalogOutput2ToolStripMenuItem.Text = "E&2: Analog Output 2";
            this.LtE2AnalogOutput2ToolStripMenuItem.Click += new System.EventHandler(this.LtEAnalogOutputToolStripMenuItem_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(177, 6);
            // 
            // LtEAllToolStripMenuItem
            // 
            this.LtEAllToolStripMenuItem.Name = "LtEAllToolStripMenuItem";
            this.LtEAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LtEAllToolStripMenuItem.Text = "E: &All";
            this.LtEAllToolStripMenuItem.Click += new System.EventHandler(this.LtEAllToolStripMenuItem_Click);
            // 
            // LtHStartStopLogicToolStripMenuItem
            // 
            this.LtHStartStopLogicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtH1StartStopLogicToolStripMenuItem});
            this.LtHStartStopLogicToolStripMenuItem.Name = "LtHStartStopLogicToolStripMenuItem";
            this.LtHStartStopLogicToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtHStartStopLogicToolStripMenuItem.Text = "&H: Start/Stop Loic";
            // 
            // LtH1StartStopLogicToolStripMenuItem
            // 
            this.LtH1StartStopLogicToolStripMenuItem.Name = "LtH1StartStopLogicToolStripMenuItem";
            this.LtH1StartStopLogicToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LtH1StartStopLogicToolStripMenuItem.Text = "H&1: Start/Stop Logic";
            this.LtH1StartStopLogicToolStripMenuItem.Click += new System.EventHandler(this.LtH1StartStopLogicToolStripMenuItem_Click);
            // 
            // LtJRampsToolStripMenuItem
            // 
            this.LtJRampsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtJ1Ramp1ToolStripMenuItem,
            this.LtJ2Ramp2ToolStripMenuItem,
            this.toolStripSeparator29,
            this.LtJAllToolStripMenuItem});
            this.LtJRampsToolStripMenuItem.Name = "LtJRampsToolStripMenuItem";
            this.LtJRampsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtJRampsToolStripMenuItem.Text = "&J: Ramps";
            // 
            // LtJ1Ramp1ToolStripMenuItem
            // 
            this.LtJ1Ramp1ToolStripMenuItem.Name = "LtJ1Ramp1ToolStripMenuItem";
            this.LtJ1Ramp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.LtJ1Ramp1ToolStripMenuItem.Tag = "1";
            this.LtJ1Ramp1ToolStripMenuItem.Text = "J&1: Ramp 1";
            this.LtJ1Ramp1ToolStripMenuItem.Click += new System.EventHandler(this.LtJRampToolStripMenuItem_Click);
            // 
            // LtJ2Ramp2ToolStripMenuItem
            // 
            this.LtJ2Ramp2ToolStripMenuItem.Name = "LtJ2Ramp2ToolStripMenuItem";
            this.LtJ2Ramp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.LtJ2Ramp2ToolStripMenuItem.Tag = "2";
            this.LtJ2Ramp2ToolStripMenuItem.Text = "J&2: Ramp 2";
            this.LtJ2Ramp2ToolStripMenuItem.Click += new System.EventHandler(this.LtJRampToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(127, 6);
            // 
            // LtJAllToolStripMenuItem
            // 
            this.LtJAllToolStripMenuItem.Name = "LtJAllToolStripMenuItem";
            this.LtJAllToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.LtJAllToolStripMenuItem.Text = "J: &All";
            this.LtJAllToolStripMenuItem.Click += new System.EventHandler(this.LtJAllToolStripMenuItem_Click);
            // 
            // kFaultsToolStripMenuItem
            // 
            this.kFaultsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.k1FaultsToolStripMenuItem});
            this.kFaultsToolStripMenuItem.Name = "kFaultsToolStripMenuItem";
            this.kFaultsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.kFaultsToolStripMenuItem.Text = "&K: Faults";
            // 
            // k1FaultsToolStripMenuItem
            // 
            this.k1FaultsToolStripMenuItem.Name = "k1FaultsToolStripMenuItem";
            this.k1FaultsToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.k1FaultsToolStripMenuItem.Text = "K&1: Faults";
            this.k1FaultsToolStripMenuItem.Click += new System.EventHandler(this.ltK1FaultsToolStripMenuItem_Click);
            // 
            // LtLApplicationsToolStripMenuItem
            // 
            this.LtLApplicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtL1LengthCalculatorToolStripMenuItem,
            this.LtL2DiameterCalculatorToolStripMenuItem,
            this.LtL3RollSpeedCalculatorToolStripMenuItem,
            this.LtL4TaperTensionCalculatorToolStripMenuItem,
            this.LtL5TorqueCTCWCalculatorToolStripMenuItem,
            this.LtL6PIDLoop1ToolStripMenuItem,
            this.LtL7PIDLoop2ToolStripMenuItem,
            this.LtL8TurretWinderLogicToolStripMenuItem,
            this.LtL9BrakeToolStripMenuItem,
            this.toolStripSeparator30,
            this.LtLAllToolStripMenuItem});
            this.LtLApplicationsToolStripMenuItem.Name = "LtLApplicationsToolStripMenuItem";
            this.LtLApplicationsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtLApplicationsToolStripMenuItem.Text = "&L: Applications";
            // 
            // LtL1LengthCalculatorToolStripMenuItem
            // 
            this.LtL1LengthCalculatorToolStripMenuItem.Name = "LtL1LengthCalculatorToolStripMenuItem";
            this.LtL1LengthCalculatorToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL1LengthCalculatorToolStripMenuItem.Tag = "1";
            this.LtL1LengthCalculatorToolStripMenuItem.Text = "L&1: Length Calculator";
            this.LtL1LengthCalculatorToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL2DiameterCalculatorToolStripMenuItem
            // 
            this.LtL2DiameterCalculatorToolStripMenuItem.Name = "LtL2DiameterCalculatorToolStripMenuItem";
            this.LtL2DiameterCalculatorToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL2DiameterCalculatorToolStripMenuItem.Tag = "2";
            this.LtL2DiameterCalculatorToolStripMenuItem.Text = "L&2: Diameter Calculator";
            this.LtL2DiameterCalculatorToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL3RollSpeedCalculatorToolStripMenuItem
            // 
            this.LtL3RollSpeedCalculatorToolStripMenuItem.Name = "LtL3RollSpeedCalculatorToolStripMenuItem";
            this.LtL3RollSpeedCalculatorToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL3RollSpeedCalculatorToolStripMenuItem.Tag = "3";
            this.LtL3RollSpeedCalculatorToolStripMenuItem.Text = "L&3: Roll Speed Calculator";
            this.LtL3RollSpeedCalculatorToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL4TaperTensionCalculatorToolStripMenuItem
            // 
            this.LtL4TaperTensionCalculatorToolStripMenuItem.Name = "LtL4TaperTensionCalculatorToolStripMenuItem";
            this.LtL4TaperTensionCalculatorToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL4TaperTensionCalculatorToolStripMenuItem.Tag = "4";
            this.LtL4TaperTensionCalculatorToolStripMenuItem.Text = "L&4: Taper Tension Calculator";
            this.LtL4TaperTensionCalculatorToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL5TorqueCTCWCalculatorToolStripMenuItem
            // 
            this.LtL5TorqueCTCWCalculatorToolStripMenuItem.Name = "LtL5TorqueCTCWCalculatorToolStripMenuItem";
            this.LtL5TorqueCTCWCalculatorToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL5TorqueCTCWCalculatorToolStripMenuItem.Tag = "5";
            this.LtL5TorqueCTCWCalculatorToolStripMenuItem.Text = "L&5: Torque (CTCW) Calculator";
            this.LtL5TorqueCTCWCalculatorToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL6PIDLoop1ToolStripMenuItem
            // 
            this.LtL6PIDLoop1ToolStripMenuItem.Name = "LtL6PIDLoop1ToolStripMenuItem";
            this.LtL6PIDLoop1ToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL6PIDLoop1ToolStripMenuItem.Tag = "6";
            this.LtL6PIDLoop1ToolStripMenuItem.Text = "L&6: PID Loop 1";
            this.LtL6PIDLoop1ToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL7PIDLoop2ToolStripMenuItem
            // 
            this.LtL7PIDLoop2ToolStripMenuItem.Name = "LtL7PIDLoop2ToolStripMenuItem";
            this.LtL7PIDLoop2ToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL7PIDLoop2ToolStripMenuItem.Tag = "7";
            this.LtL7PIDLoop2ToolStripMenuItem.Text = "L&7: PID Loop 2";
            this.LtL7PIDLoop2ToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL8TurretWinderLogicToolStripMenuItem
            // 
            this.LtL8TurretWinderLogicToolStripMenuItem.Name = "LtL8TurretWinderLogicToolStripMenuItem";
            this.LtL8TurretWinderLogicToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL8TurretWinderLogicToolStripMenuItem.Tag = "8";
            this.LtL8TurretWinderLogicToolStripMenuItem.Text = "L&8: Turret Winder Logic";
            this.LtL8TurretWinderLogicToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // LtL9BrakeToolStripMenuItem
            // 
            this.LtL9BrakeToolStripMenuItem.Name = "LtL9BrakeToolStripMenuItem";
            this.LtL9BrakeToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtL9BrakeToolStripMenuItem.Tag = "9";
            this.LtL9BrakeToolStripMenuItem.Text = "L&9: Brake Letoff Logic";
            this.LtL9BrakeToolStripMenuItem.Click += new System.EventHandler(this.LtLToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(225, 6);
            // 
            // LtLAllToolStripMenuItem
            // 
            this.LtLAllToolStripMenuItem.Name = "LtLAllToolStripMenuItem";
            this.LtLAllToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.LtLAllToolStripMenuItem.Text = "L: &All";
            this.LtLAllToolStripMenuItem.Click += new System.EventHandler(this.LtLAllToolStripMenuItem_Click);
            // 
            // LtMThresholdsToolStripMenuItem
            // 
            this.LtMThresholdsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtM1Threshold1ToolStripMenuItem,
            this.LtM2Threshold2ToolStripMenuItem,
            this.LtM3Threshold3ToolStripMenuItem,
            this.LtM4Threshold4ToolStripMenuItem,
            this.toolStripSeparator31,
            this.LtMAllToolStripMenuItem});
            this.LtMThresholdsToolStripMenuItem.Name = "LtMThresholdsToolStripMenuItem";
            this.LtMThresholdsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtMThresholdsToolStripMenuItem.Text = "&M: Thresholds";
            // 
            // LtM1Threshold1ToolStripMenuItem
            // 
            this.LtM1Threshold1ToolStripMenuItem.Name = "LtM1Threshold1ToolStripMenuItem";
            this.LtM1Threshold1ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.LtM1Threshold1ToolStripMenuItem.Tag = "1";
            this.LtM1Threshold1ToolStripMenuItem.Text = "M&1: Threshold 1";
            this.LtM1Threshold1ToolStripMenuItem.Click += new System.EventHandler(this.LtMThresholdToolStripMenuItem_Click);
            // 
            // LtM2Threshold2ToolStripMenuItem
            // 
            this.LtM2Threshold2ToolStripMenuItem.Name = "LtM2Threshold2ToolStripMenuItem";
            this.LtM2Threshold2ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.LtM2Threshold2ToolStripMenuItem.Tag = "2";
            this.LtM2Threshold2ToolStripMenuItem.Text = "M&2: Threshold 2";
            this.LtM2Threshold2ToolStripMenuItem.Click += new System.EventHandler(this.LtMThresholdToolStripMenuItem_Click);
            // 
            // LtM3Threshold3ToolStripMenuItem
            // 
            this.LtM3Threshold3ToolStripMenuItem.Name = "LtM3Threshold3ToolStripMenuItem";
            this.LtM3Threshold3ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.LtM3Threshold3ToolStripMenuItem.Tag = "3";
            this.LtM3Threshold3ToolStripMenuItem.Text = "M&3: Threshold 3";
            this.LtM3Threshold3ToolStripMenuItem.Click += new System.EventHandler(this.LtMThresholdToolStripMenuItem_Click);
            // 
            // LtM4Threshold4ToolStripMenuItem
            // 
            this.LtM4Threshold4ToolStripMenuItem.Name = "LtM4Threshold4ToolStripMenuItem";
            this.LtM4Threshold4ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.LtM4Threshold4ToolStripMenuItem.Tag = "4";
            this.LtM4Threshold4ToolStripMenuItem.Text = "M&4: Threshold 4";
            this.LtM4Threshold4ToolStripMenuItem.Click += new System.EventHandler(this.LtMThresholdToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(155, 6);
            // 
            // LtMAllToolStripMenuItem
            // 
            this.LtMAllToolStripMenuItem.Name = "LtMAllToolStripMenuItem";
            this.LtMAllToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.LtMAllToolStripMenuItem.Text = "M: &All";
            this.LtMAllToolStripMenuItem.Click += new System.EventHandler(this.LtMAllToolStripMenuItem_Click);
            // 
            // LtNTimersToolStripMenuItem
            // 
            this.LtNTimersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtN1Timer1ToolStripMenuItem,
            this.LtN2Timer2ToolStripMenuItem,
            this.LtN3Timer3ToolStripMenuItem,
            this.LtN4Timer4ToolStripMenuItem,
            this.toolStripSeparator32,
            this.LtNAllToolStripMenuItem});
            this.LtNTimersToolStripMenuItem.Name = "LtNTimersToolStripMenuItem";
            this.LtNTimersToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtNTimersToolStripMenuItem.Text = "&N: Timers";
            // 
            // LtN1Timer1ToolStripMenuItem
            // 
            this.LtN1Timer1ToolStripMenuItem.Name = "LtN1Timer1ToolStripMenuItem";
            this.LtN1Timer1ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.LtN1Timer1ToolStripMenuItem.Tag = "1";
            this.LtN1Timer1ToolStripMenuItem.Text = "N&1: Timer 1";
            this.LtN1Timer1ToolStripMenuItem.Click += new System.EventHandler(this.LtNTimerToolStripMenuItem_Click);
            // 
            // LtN2Timer2ToolStripMenuItem
            // 
            this.LtN2Timer2ToolStripMenuItem.Name = "LtN2Timer2ToolStripMenuItem";
            this.LtN2Timer2ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.LtN2Timer2ToolStripMenuItem.Tag = "2";
            this.LtN2Timer2ToolStripMenuItem.Text = "N&2: Timer 2";
            this.LtN2Timer2ToolStripMenuItem.Click += new System.EventHandler(this.LtNTimerToolStripMenuItem_Click);
            // 
            // LtN3Timer3ToolStripMenuItem
            // 
            this.LtN3Timer3ToolStripMenuItem.Name = "LtN3Timer3ToolStripMenuItem";
            this.LtN3Timer3ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.LtN3Timer3ToolStripMenuItem.Tag = "3";
            this.LtN3Timer3ToolStripMenuItem.Text = "N&3: Timer 3";
            this.LtN3Timer3ToolStripMenuItem.Click += new System.EventHandler(this.LtNTimerToolStripMenuItem_Click);
            // 
            // LtN4Timer4ToolStripMenuItem
            // 
            this.LtN4Timer4ToolStripMenuItem.Name = "LtN4Timer4ToolStripMenuItem";
            this.LtN4Timer4ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.LtN4Timer4ToolStripMenuItem.Tag = "4";
            this.LtN4Timer4ToolStripMenuItem.Text = "N&4: Timer 4";
            this.LtN4Timer4ToolStripMenuItem.Click += new System.EventHandler(this.LtNTimerToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(131, 6);
            // 
            // LtNAllToolStripMenuItem
            // 
            this.LtNAllToolStripMenuItem.Name = "LtNAllToolStripMenuItem";
            this.LtNAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.LtNAllToolStripMenuItem.Text = "N: &All";
            this.LtNAllToolStripMenuItem.Click += new System.EventHandler(this.LtNAllToolStripMenuItem_Click);
            // 
            // LtOLogicGatesToolStripMenuItem
            // 
            this.LtOLogicGatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtO1LogicGate1ToolStripMenuItem,
            this.LtO2LogicGate2ToolStripMenuItem,
            this.LtO3LogicGate3ToolStripMenuItem,
            this.LtO4LogicGate4ToolStripMenuItem,
            this.toolStripSeparator35,
            this.LtOAllToolStripMenuItem});
            this.LtOLogicGatesToolStripMenuItem.Name = "LtOLogicGatesToolStripMenuItem";
            this.LtOLogicGatesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtOLogicGatesToolStripMenuItem.Text = "&O: Logic Gates";
            // 
            // LtO1LogicGate1ToolStripMenuItem
            // 
            this.LtO1LogicGate1ToolStripMenuItem.Name = "LtO1LogicGate1ToolStripMenuItem";
            this.LtO1LogicGate1ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.LtO1LogicGate1ToolStripMenuItem.Tag = "1";
            this.LtO1LogicGate1ToolStripMenuItem.Text = "O&1: Logic Gate 1";
            this.LtO1LogicGate1ToolStripMenuItem.Click += new System.EventHandler(this.LtOLogicGateToolStripMenuItem_Click);
            // 
            // LtO2LogicGate2ToolStripMenuItem
            // 
            this.LtO2LogicGate2ToolStripMenuItem.Name = "LtO2LogicGate2ToolStripMenuItem";
            this.LtO2LogicGate2ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.LtO2LogicGate2ToolStripMenuItem.Tag = "2";
            this.LtO2LogicGate2ToolStripMenuItem.Text = "O&2: Logic Gate 2";
            this.LtO2LogicGate2ToolStripMenuItem.Click += new System.EventHandler(this.LtOLogicGateToolStripMenuItem_Click);
            // 
            // LtO3LogicGate3ToolStripMenuItem
            // 
            this.LtO3LogicGate3ToolStripMenuItem.Name = "LtO3LogicGate3ToolStripMenuItem";
            this.LtO3LogicGate3ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.LtO3LogicGate3ToolStripMenuItem.Tag = "3";
            this.LtO3LogicGate3ToolStripMenuItem.Text = "O&3: Logic Gate 3";
            this.LtO3LogicGate3ToolStripMenuItem.Click += new System.EventHandler(this.LtOLogicGateToolStripMenuItem_Click);
            // 
            // LtO4LogicGate4ToolStripMenuItem
            // 
            this.LtO4LogicGate4ToolStripMenuItem.Name = "LtO4LogicGate4ToolStripMenuItem";
            this.LtO4LogicGate4ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.LtO4LogicGate4ToolStripMenuItem.Tag = "4";
            this.LtO4LogicGate4ToolStripMenuItem.Text = "O&4: Logic Gate 4";
            this.LtO4LogicGate4ToolStripMenuItem.Click += new System.EventHandler(this.LtOLogicGateToolStripMenuItem_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(157, 6);
            // 
            // LtOAllToolStripMenuItem
            // 
            this.LtOAllToolStripMenuItem.Name = "LtOAllToolStripMenuItem";
            this.LtOAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.LtOAllToolStripMenuItem.Text = "O: &All";
            this.LtOAllToolStripMenuItem.Click += new System.EventHandler(this.LtOAllToolStripMenuItem_Click);
            // 
            // LtpSwitchesToolStripMenuItem
            // 
            this.LtpSwitchesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ltp1Switch1ToolStripMenuItem,
            this.Ltp2Switch2ToolStripMenuItem,
            this.Ltp3Switch3ToolStripMenuItem,
            this.Ltp4Switch4ToolStripMenuItem,
            this.toolStripSeparator43,
            this.Ltp5RefSelect1ToolStripMenuItem,
            this.Ltp6RefSelect2ToolStripMenuItem,
            this.toolStripSeparator36,
            this.pAllToolStripMenuItem1});
            this.LtpSwitchesToolStripMenuItem.Name = "LtpSwitchesToolStripMenuItem";
            this.LtpSwitchesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtpSwitchesToolStripMenuItem.Text = "&P: Switches";
            // 
            // Ltp1Switch1ToolStripMenuItem
            // 
            this.Ltp1Switch1ToolStripMenuItem.Name = "Ltp1Switch1ToolStripMenuItem";
            this.Ltp1Switch1ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.Ltp1Switch1ToolStripMenuItem.Tag = "1";
            this.Ltp1Switch1ToolStripMenuItem.Text = "P&1: Switch 1";
            this.Ltp1Switch1ToolStripMenuItem.Click += new System.EventHandler(this.LtpSwitchToolStripMenuItem_Click);
            // 
            // Ltp2Switch2ToolStripMenuItem
            // 
            this.Ltp2Switch2ToolStripMenuItem.Name = "Ltp2Switch2ToolStripMenuItem";
            this.Ltp2Switch2ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.Ltp2Switch2ToolStripMenuItem.Tag = "2";
            this.Ltp2Switch2ToolStripMenuItem.Text = "P&2: Switch 2";
            this.Ltp2Switch2ToolStripMenuItem.Click += new System.EventHandler(this.LtpSwitchToolStripMenuItem_Click);
            // 
            // Ltp3Switch3ToolStripMenuItem
            // 
            this.Ltp3Switch3ToolStripMenuItem.Name = "Ltp3Switch3ToolStripMenuItem";
            this.Ltp3Switch3ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.Ltp3Switch3ToolStripMenuItem.Tag = "3";
            this.Ltp3Switch3ToolStripMenuItem.Text = "P&3: Switch 3";
            this.Ltp3Switch3ToolStripMenuItem.Click += new System.EventHandler(this.LtpSwitchToolStripMenuItem_Click);
            // 
            // Ltp4Switch4ToolStripMenuItem
            // 
            this.Ltp4Switch4ToolStripMenuItem.Name = "Ltp4Switch4ToolStripMenuItem";
            this.Ltp4Switch4ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.Ltp4Switch4ToolStripMenuItem.Tag = "4";
            this.Ltp4Switch4ToolStripMenuItem.Text = "P&4: Switch 4";
            this.Ltp4Switch4ToolStripMenuItem.Click += new System.EventHandler(this.LtpSwitchToolStripMenuItem_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(150, 6);
            // 
            // Ltp5RefSelect1ToolStripMenuItem
            // 
            this.Ltp5RefSelect1ToolStripMenuItem.Name = "Ltp5RefSelect1ToolStripMenuItem";
            this.Ltp5RefSelect1ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.Ltp5RefSelect1ToolStripMenuItem.Tag = "5";
            this.Ltp5RefSelect1ToolStripMenuItem.Text = "P&5: Ref Select 1";
            this.Ltp5RefSelect1ToolStripMenuItem.Click += new System.EventHandler(this.LtpSwitchToolStripMenuItem_Click);
            // 
            // Ltp6RefSelect2ToolStripMenuItem
            // 
            this.Ltp6RefSelect2ToolStripMenuItem.Name = "Ltp6RefSelect2ToolStripMenuItem";
            this.Ltp6RefSelect2ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.Ltp6RefSelect2ToolStripMenuItem.Tag = "6";
            this.Ltp6RefSelect2ToolStripMenuItem.Text = "P&6: Ref Select 2";
            this.Ltp6RefSelect2ToolStripMenuItem.Click += new System.EventHandler(this.LtpSwitchToolStripMenuItem_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(150, 6);
            // 
            // pAllToolStripMenuItem1
            // 
            this.pAllToolStripMenuItem1.Name = "pAllToolStripMenuItem1";
            this.pAllToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.pAllToolStripMenuItem1.Text = "P: &All";
            this.pAllToolStripMenuItem1.Click += new System.EventHandler(this.pAllToolStripMenuItem1_Click);
            // 
            // LtqInternalLinksToolStripMenuItem
            // 
            this.LtqInternalLinksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ltq1InternalLinksToolStripMenuItem,
            this.Ltq2InternalLinksGroup2ToolStripMenuItem,
            this.Ltq3InternalLinksGroup3ToolStripMenuItem,
            this.toolStripSeparator37,
            this.LtqAllToolStripMenuItem});
            this.LtqInternalLinksToolStripMenuItem.Name = "LtqInternalLinksToolStripMenuItem";
            this.LtqInternalLinksToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtqInternalLinksToolStripMenuItem.Text = "&Q: Internal Links";
            // 
            // Ltq1InternalLinksToolStripMenuItem
            // 
            this.Ltq1InternalLinksToolStripMenuItem.Name = "Ltq1InternalLinksToolStripMenuItem";
            this.Ltq1InternalLinksToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.Ltq1InternalLinksToolStripMenuItem.Tag = "1";
            this.Ltq1InternalLinksToolStripMenuItem.Text = "Q&1: Internal Links (Group 1)";
            this.Ltq1InternalLinksToolStripMenuItem.Click += new System.EventHandler(this.LtqInternalLinksToolStripMenuItem_Click);
            // 
            // Ltq2InternalLinksGroup2ToolStripMenuItem
            // 
            this.Ltq2InternalLinksGroup2ToolStripMenuItem.Name = "Ltq2InternalLinksGroup2ToolStripMenuItem";
            this.Ltq2InternalLinksGroup2ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.Ltq2InternalLinksGroup2ToolStripMenuItem.Tag = "2";
            this.Ltq2InternalLinksGroup2ToolStripMenuItem.Text = "Q&2: Internal Links (Group 2)";
            this.Ltq2InternalLinksGroup2ToolStripMenuItem.Click += new System.EventHandler(this.LtqInternalLinksToolStripMenuItem_Click);
            // 
            // Ltq3InternalLinksGroup3ToolStripMenuItem
            // 
            this.Ltq3InternalLinksGroup3ToolStripMenuItem.Name = "Ltq3InternalLinksGroup3ToolStripMenuItem";
            this.Ltq3InternalLinksGroup3ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.Ltq3InternalLinksGroup3ToolStripMenuItem.Tag = "3";
            this.Ltq3InternalLinksGroup3ToolStripMenuItem.Text = "Q&3: Internal Links (Group 3)";
            this.Ltq3InternalLinksGroup3ToolStripMenuItem.Click += new System.EventHandler(this.LtqInternalLinksToolStripMenuItem_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(215, 6);
            // 
            // LtqAllToolStripMenuItem
            // 
            this.LtqAllToolStripMenuItem.Name = "LtqAllToolStripMenuItem";
            this.LtqAllToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.LtqAllToolStripMenuItem.Text = "Q: &All";
            this.LtqAllToolStripMenuItem.Click += new System.EventHandler(this.LtqAllToolStripMenuItem_Click);
            // 
            // LtrCommunicationsToolStripMenuItem
            // 
            this.LtrCommunicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ltr1ComAToolStripMenuItem,
            this.Ltr2ComBToolStripMenuItem,
            this.Ltr3ComCToolStripMenuItem,
            this.Ltr4ComDToolStripMenuItem,
            this.toolStripSeparator38,
            this.LtrAllToolStripMenuItem});
            this.LtrCommunicationsToolStripMenuItem.Name = "LtrCommunicationsToolStripMenuItem";
            this.LtrCommunicationsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtrCommunicationsToolStripMenuItem.Text = "&R: Communications";
            // 
            // Ltr1ComAToolStripMenuItem
            // 
            this.Ltr1ComAToolStripMenuItem.Name = "Ltr1ComAToolStripMenuItem";
            this.Ltr1ComAToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.Ltr1ComAToolStripMenuItem.Tag = "1";
            this.Ltr1ComAToolStripMenuItem.Text = "R&1: Com A (422/485)";
            this.Ltr1ComAToolStripMenuItem.Click += new System.EventHandler(this.LtrComToolStripMenuItem_Click);
            // 
            // Ltr2ComBToolStripMenuItem
            // 
            this.Ltr2ComBToolStripMenuItem.Name = "Ltr2ComBToolStripMenuItem";
            this.Ltr2ComBToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.Ltr2ComBToolStripMenuItem.Tag = "2";
            this.Ltr2ComBToolStripMenuItem.Text = "R&2: Com B (Ethernet)";
            this.Ltr2ComBToolStripMenuItem.Click += new System.EventHandler(this.LtrComToolStripMenuItem_Click);
            // 
            // Ltr3ComCToolStripMenuItem
            // 
            this.Ltr3ComCToolStripMenuItem.Name = "Ltr3ComCToolStripMenuItem";
            this.Ltr3ComCToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.Ltr3ComCToolStripMenuItem.Tag = "3";
            this.Ltr3ComCToolStripMenuItem.Text = "R&3: Com C (422)";
            this.Ltr3ComCToolStripMenuItem.Click += new System.EventHandler(this.LtrComToolStripMenuItem_Click);
            // 
            // Ltr4ComDToolStripMenuItem
            // 
            this.Ltr4ComDToolStripMenuItem.Name = "Ltr4ComDToolStripMenuItem";
            this.Ltr4ComDToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.Ltr4ComDToolStripMenuItem.Tag = "4";
            this.Ltr4ComDToolStripMenuItem.Text = "R&4: Com D (USB)";
            this.Ltr4ComDToolStripMenuItem.Click += new System.EventHandler(this.LtrComToolStripMenuItem_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(181, 6);
            // 
            // LtrAllToolStripMenuItem
            // 
            this.LtrAllToolStripMenuItem.Name = "LtrAllToolStripMenuItem";
            this.LtrAllToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.LtrAllToolStripMenuItem.Text = "R: &All";
            this.LtrAllToolStripMenuItem.Click += new System.EventHandler(this.LtrAllToolStripMenuItem_Click);
            // 
            // LttSystemToolStripMenuItem
            // 
            this.LttSystemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtT1SystemToolStripMenuItem});
            this.LttSystemToolStripMenuItem.Name = "LttSystemToolStripMenuItem";
            this.LttSystemToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LttSystemToolStripMenuItem.Text = "&T: System";
            // 
            // LtT1SystemToolStripMenuItem
            // 
            this.LtT1SystemToolStripMenuItem.Name = "LtT1SystemToolStripMenuItem";
            this.LtT1SystemToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.LtT1SystemToolStripMenuItem.Text = "T&1: System";
            this.LtT1SystemToolStripMenuItem.Click += new System.EventHandler(this.LtT1SystemToolStripMenuItem_Click);
            // 
            // LtUAuxToolStripMenuItem
            // 
            this.LtUAuxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtU1AuxToolStripMenuItem,
            this.LtU2GeneralToolStripMenuItem,
            this.toolStripSeparator34,
            this.LtUAllToolStripMenuItem});
            this.LtUAuxToolStripMenuItem.Name = "LtUAuxToolStripMenuItem";
            this.LtUAuxToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtUAuxToolStripMenuItem.Text = "&U: Auxiliary";
            // 
            // LtU1AuxToolStripMenuItem
            // 
            this.LtU1AuxToolStripMenuItem.Name = "LtU1AuxToolStripMenuItem";
            this.LtU1AuxToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.LtU1AuxToolStripMenuItem.Tag = "1";
            this.LtU1AuxToolStripMenuItem.Text = "U&1: Auxiliary";
            this.LtU1AuxToolStripMenuItem.Click += new System.EventHandler(this.LtUAuxToolStripMenuItem_Click);
            // 
            // LtU2GeneralToolStripMenuItem
            // 
            this.LtU2GeneralToolStripMenuItem.Name = "LtU2GeneralToolStripMenuItem";
            this.LtU2GeneralToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.LtU2GeneralToolStripMenuItem.Tag = "2";
            this.LtU2GeneralToolStripMenuItem.Text = "U&2: General";
            this.LtU2GeneralToolStripMenuItem.Click += new System.EventHandler(this.LtUAuxToolStripMenuItem_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(137, 6);
            // 
            // LtUAllToolStripMenuItem
            // 
            this.LtUAllToolStripMenuItem.Name = "LtUAllToolStripMenuItem";
            this.LtUAllToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.LtUAllToolStripMenuItem.Text = "U: &All";
            this.LtUAllToolStripMenuItem.Click += new System.EventHandler(this.LtUAllToolStripMenuItem_Click);
            // 
            // LtySumToolStripMenuItem
            // 
            this.LtySumToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Lty1Sum1ToolStripMenuItem,
            this.Lty2Sum2ToolStripMenuItem,
            this.toolStripSeparator39,
            this.LtyAllToolStripMenuItem});
            this.LtySumToolStripMenuItem.Name = "LtySumToolStripMenuItem";
            this.LtySumToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtySumToolStripMenuItem.Text = "&Y: Sum";
            // 
            // Lty1Sum1ToolStripMenuItem
            // 
            this.Lty1Sum1ToolStripMenuItem.Name = "Lty1Sum1ToolStripMenuItem";
            this.Lty1Sum1ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.Lty1Sum1ToolStripMenuItem.Tag = "1";
            this.Lty1Sum1ToolStripMenuItem.Text = "Y&1: Sum 1";
            this.Lty1Sum1ToolStripMenuItem.Click += new System.EventHandler(this.LtySumToolStripMenuItem_Click);
            // 
            // Lty2Sum2ToolStripMenuItem
            // 
            this.Lty2Sum2ToolStripMenuItem.Name = "Lty2Sum2ToolStripMenuItem";
            this.Lty2Sum2ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.Lty2Sum2ToolStripMenuItem.Tag = "2";
            this.Lty2Sum2ToolStripMenuItem.Text = "Y&2: Sum 2";
            this.Lty2Sum2ToolStripMenuItem.Click += new System.EventHandler(this.LtySumToolStripMenuItem_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(123, 6);
            // 
            // LtyAllToolStripMenuItem
            // 
            this.LtyAllToolStripMenuItem.Name = "LtyAllToolStripMenuItem";
            this.LtyAllToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.LtyAllToolStripMenuItem.Text = "Y: &All";
            this.LtyAllToolStripMenuItem.Click += new System.EventHandler(this.LtyAllToolStripMenuItem_Click);
            // 
            // LtzProcessingOrderToolStripMenuItem
            // 
            this.LtzProcessingOrderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ltz1ProcessingOrderToolStripMenuItem});
            this.LtzProcessingOrderToolStripMenuItem.Name = "LtzProcessingOrderToolStripMenuItem";
            this.LtzProcessingOrderToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtzProcessingOrderToolStripMenuItem.Text = "&Z: Processing Order";
            // 
            // Ltz1ProcessingOrderToolStripMenuItem
            // 
            this.Ltz1ProcessingOrderToolStripMenuItem.Name = "Ltz1ProcessingOrderToolStripMenuItem";
            this.Ltz1ProcessingOrderToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.Ltz1ProcessingOrderToolStripMenuItem.Text = "Z&1: Processing Order";
            this.Ltz1ProcessingOrderToolStripMenuItem.Click += new System.EventHandler(this.Ltz1ProcessingOrderToolStripMenuItem_Click);
            // 
            // TrooperProToolStripMenuItem
            // 
            this.TrooperProToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpFaultResetToolStripMenuItem,
            this.tpSaveDriveToolStripMenuItem,
            this.toolStripSeparator65,
            this.tpCheckoutToolStripMenuItem,
            this.tpChangeModelVersionToolStripMenuItem,
            this.tpParametersToolStripMenuItem,
            this.toolStripSeparator49,
            this.tpA1OptionsToolStripMenuItem,
            this.bDigitalInputsToolStripMenuItem,
            this.tpCAnalogInputsToolStripMenuItem,
            this.tpDRelayOutputsToolStripMenuItem,
            this.tAnalogOutputsToolStripMenuItem,
            this.tpFMotorDataToolStripMenuItem,
            this.tpGControlLoopsToolStripMenuItem,
            this.tpHStartStopLogicToolStripMenuItem,
            this.tpISetpointsToolStripMenuItem,
            this.tpJRampToolStripMenuItem,
            this.tpKFaultLogicToolStripMenuItem,
            this.tpLApplicationsToolStripMenuItem,
            this.tpMThresholdsToolStripMenuItem,
            this.tpNTimersToolStripMenuItem,
            this.tpOLogicGatesToolStripMenuItem,
            this.tpPSwitchesToolStripMenuItem,
            this.tpQInternalLinksToolStripMenuItem,
            this.tpRCommunicationsToolStripMenuItem,
            this.tpSZeroSpeedToolStripMenuItem,
            this.tpTSystemToolStripMenuItem,
            this.tpUAuxiliaryToolStripMenuItem});
            this.TrooperProToolStripMenuItem.Name = "TrooperProToolStripMenuItem";
            this.TrooperProToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TrooperProToolStripMenuItem.Text = "Trooper &Pro";
            // 
            // tpFaultResetToolStripMenuItem
            // 
            this.tpFaultResetToolStripMenuItem.Enabled = false;
            this.tpFaultResetToolStripMenuItem.Name = "tpFaultResetToolStripMenuItem";
            this.tpFaultResetToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpFaultResetToolStripMenuItem.Text = "Fault Reset";
            this.tpFaultResetToolStripMenuItem.Click += new System.EventHandler(this.FaultResetToolStripMenuItem_Click);
            // 
            // tpSaveDriveToolStripMenuItem
            // 
            this.tpSaveDriveToolStripMenuItem.Enabled = false;
            this.tpSaveDriveToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.save;
            this.tpSaveDriveToolStripMenuItem.Name = "tpSaveDriveToolStripMenuItem";
            this.tpSaveDriveToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpSaveDriveToolStripMenuItem.Text = "Save";
            this.tpSaveDriveToolStripMenuItem.Click += new System.EventHandler(this.SaveDriveToolStripMenuItem_Click);
            // 
            // toolStripSeparator65
            // 
            this.toolStripSeparator65.Name = "toolStripSeparator65";
            this.toolStripSeparator65.Size = new System.Drawing.Size(201, 6);
            // 
            // tpCheckoutToolStripMenuItem
            // 
            this.tpCheckoutToolStripMenuItem.Name = "tpCheckoutToolStripMenuItem";
            this.tpCheckoutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpCheckoutToolStripMenuItem.Text = "Checkout...";
            this.tpCheckoutToolStripMenuItem.Visible = false;
            this.tpCheckoutToolStripMenuItem.Click += new System.EventHandler(this.tpCheckoutToolStripMenuItem_Click);
            // 
            // tpChangeModelVersionToolStripMenuItem
            // 
            this.tpChangeModelVersionToolStripMenuItem.Name = "tpChangeModelVersionToolStripMenuItem";
            this.tpChangeModelVersionToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpChangeModelVersionToolStripMenuItem.Text = "Change Model/Version...";
            this.tpChangeModelVersionToolStripMenuItem.Click += new System.EventHandler(this.ChangeModelVersionToolStripMenuItem_Click);
            // 
            // tpParametersToolStripMenuItem
            // 
            this.tpParametersToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.list2;
            this.tpParametersToolStripMenuItem.Name = "tpParametersToolStripMenuItem";
            this.tpParametersToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpParametersToolStripMenuItem.Text = "Parameters...";
            this.tpParametersToolStripMenuItem.Click += new System.EventHandler(this.ParametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Size = new System.Drawing.Size(201, 6);
            // 
            // tpA1OptionsToolStripMenuItem
            // 
            this.tpA1OptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.a1OptionsToolStripMenuItem});
            this.tpA1OptionsToolStripMenuItem.Name = "tpA1OptionsToolStripMenuItem";
            this.tpA1OptionsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpA1OptionsToolStripMenuItem.Text = "&A: Options";
            // 
            // a1OptionsToolStripMenuItem
            // 
            this.a1OptionsToolStripMenuItem.Name = "a1OptionsToolStripMenuItem";
            this.a1OptionsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.a1OptionsToolStripMenuItem.Text = "A&1: Options";
            this.a1OptionsToolStripMenuItem.Click += new System.EventHandler(this.tpA1OptionsToolStripMenuItem_Click);
            // 
            // bDigitalInputsToolStripMenuItem
            // 
            this.bDigitalInputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpBDigitalInputToolStripMenuItem1,
            this.tpBDigitalInputToolStripMenuItem2,
            this.tpBDigitalInputToolStripMenuItem3,
            this.tpBDigitalInputToolStripMenuItem4,
            this.tpBDigitalInputToolStripMenuItem5,
            this.tpB6FrequencyInputToolStripMenuItem,
            this.toolStripSeparator50,
            this.tpBxAllToolStripMenuItem});
            this.bDigitalInputsToolStripMenuItem.Name = "bDigitalInputsToolStripMenuItem";
            this.bDigitalInputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.bDigitalInputsToolStripMenuItem.Text = "&B: Digital Inputs";
            // 
            // tpBDigitalInputToolStripMenuItem1
            // 
            this.tpBDigitalInputToolStripMenuItem1.Name = "tpBDigitalInputToolStripMenuItem1";
            this.tpBDigitalInputToolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.tpBDigitalInputToolStripMenuItem1.Tag = "1";
            this.tpBDigitalInputToolStripMenuItem1.Text = "B&1: Digital Input 1";
            this.tpBDigitalInputToolStripMenuItem1.Click += new System.EventHandler(this.tpBdigitalInputToolStripMenuItem_Click);
            // 
            // tpBDigitalInputToolStripMenuItem2
            // 
            this.tpBDigitalInputToolStripMenuItem2.Name = "tpBDigitalInputToolStripMenuItem2";
            this.tpBDigitalInputToolStripMenuItem2.Size = new System.Drawing.Size(179, 22);
            this.tpBDigitalInputToolStripMenuItem2.Tag = "2";
            this.tpBDigitalInputToolStripMenuItem2.Text = "B&2: Digital Input 2";
            this.tpBDigitalInputToolStripMenuItem2.Click += new System.EventHandler(this.tpBdigitalInputToolStripMenuItem_Click);
            // 
            // tpBDigitalInputToolStripMenuItem3
            // 
            this.tpBDigitalInputToolStripMenuItem3.Name = "tpBDigitalInputToolStripMenuItem3";
            this.tpBDigitalInputToolStripMenuItem3.Size = new System.Drawing.Size(179, 22);
            this.tpBDigitalInputToolStripMenuItem3.Tag = "3";
            this.tpBDigitalInputToolStripMenuItem3.Text = "B&3: Digital Input 3";
            this.tpBDigitalInputToolStripMenuItem3.Click += new System.EventHandler(this.tpBdigitalInputToolStripMenuItem_Click);
            // 
            // tpBDigitalInputToolStripMenuItem4
            // 
            this.tpBDigitalInputToolStripMenuItem4.Name = "tpBDigitalInputToolStripMenuItem4";
            this.tpBDigitalInputToolStripMenuItem4.Size = new System.Drawing.Size(179, 22);
            this.tpBDigitalInputToolStripMenuItem4.Tag = "4";
            this.tpBDigitalInputToolStripMenuItem4.Text = "B&4: Digital Input 4";
            this.tpBDigitalInputToolStripMenuItem4.Click += new System.EventHandler(this.tpBdigitalInputToolStripMenuItem_Click);
            // 
            // tpBDigitalInputToolStripMenuItem5
            // 
            this.tpBDigitalInputToolStripMenuItem5.Name = "tpBDigitalInputToolStripMenuItem5";
            this.tpBDigitalInputToolStripMenuItem5.Size = new System.Drawing.Size(179, 22);
            this.tpBDigitalInputToolStripMenuItem5.Tag = "5";
            this.tpBDigitalInputToolStripMenuItem5.Text = "B&5: Digital Input 5";
            this.tpBDigitalInputToolStripMenuItem5.Click += new System.EventHandler(this.tpBdigitalInputToolStripMenuItem_Click);
            // 
            // tpB6FrequencyInputToolStripMenuItem
            // 
            this.tpB6FrequencyInputToolStripMenuItem.Name = "tpB6FrequencyInputToolStripMenuItem";
            this.tpB6FrequencyInputToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.tpB6FrequencyInputToolStripMenuItem.Text = "B&6: Frequency Input";
            this.tpB6FrequencyInputToolStripMenuItem.Click += new System.EventHandler(this.tpB6FrequencyInputToolStripMenuItem_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(176, 6);
            // 
            // tpBxAllToolStripMenuItem
            // 
            this.tpBxAllToolStripMenuItem.Name = "tpBxAllToolStripMenuItem";
            this.tpBxAllToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.tpBxAllToolStripMenuItem.Text = "B: &All";
            this.tpBxAllToolStripMenuItem.Click += new System.EventHandler(this.tpBAllToolStripMenuItem_Click);
            // 
            // tpCAnalogInputsToolStripMenuItem
            // 
            this.tpCAnalogInputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpC1AnalogInput1ToolStripMenuItem,
            this.tpC2AnalogInput2ToolStripMenuItem,
            this.toolStripSeparator51,
            this.tpCAllToolStripMenuItem});
            this.tpCAnalogInputsToolStripMenuItem.Name = "tpCAnalogInputsToolStripMenuItem";
            this.tpCAnalogInputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpCAnalogInputsToolStripMenuItem.Text = "&C: Analog Inputs";
            // 
            // tpC1AnalogInput1ToolStripMenuItem
            // 
            this.tpC1AnalogInput1ToolStripMenuItem.Name = "tpC1AnalogInput1ToolStripMenuItem";
            this.tpC1AnalogInput1ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tpC1AnalogInput1ToolStripMenuItem.Tag = "1";
            this.tpC1AnalogInput1ToolStripMenuItem.Text = "C&1: Analog Input 1";
            this.tpC1AnalogInput1ToolStripMenuItem.Click += new System.EventHandler(this.tpCAnalogInputToolStripMenuItem_Click);
            // 
            // tpC2AnalogInput2ToolStripMenuItem
            // 
            this.tpC2AnalogInput2ToolStripMenuItem.Name = "tpC2AnalogInput2ToolStripMenuItem";
            this.tpC2AnalogInput2ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tpC2AnalogInput2ToolStripMenuItem.Tag = "2";
            this.tpC2AnalogInput2ToolStripMenuItem.Text = "C&2: Analog Input 2";
            this.tpC2AnalogInput2ToolStripMenuItem.Click += new System.EventHandler(this.tpCAnalogInputToolStripMenuItem_Click);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Size = new System.Drawing.Size(169, 6);
            // 
            // tpCAllToolStripMenuItem
            // 
            this.tpCAllToolStripMenuItem.Name = "tpCAllToolStripMenuItem";
            this.tpCAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tpCAllToolStripMenuItem.Text = "C: &All";
            this.tpCAllToolStripMenuItem.Click += new System.EventHandler(this.tpCAllToolStripMenuItem_Click);
            // 
            // tpDRelayOutputsToolStripMenuItem
            // 
            this.tpDRelayOutputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpD1RelayOutput1ToolStripMenuItem,
            this.tpD2RelayOutput2ToolStripMenuItem,
            this.toolStripSeparator52,
            this.tpDAllToolStripMenuItem});
            this.tpDRelayOutputsToolStripMenuItem.Name = "tpDRelayOutputsToolStripMenuItem";
            this.tpDRelayOutputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpDRelayOutputsToolStripMenuItem.Text = "&D: Digital Outputs";
            // 
            // tpD1RelayOutput1ToolStripMenuItem
            // 
            this.tpD1RelayOutput1ToolStripMenuItem.Name = "tpD1RelayOutput1ToolStripMenuItem";
            this.tpD1RelayOutput1ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tpD1RelayOutput1ToolStripMenuItem.Tag = "1";
            this.tpD1RelayOutput1ToolStripMenuItem.Text = "D&1: Relay Output 1";
            this.tpD1RelayOutput1ToolStripMenuItem.Click += new System.EventHandler(this.tpDrelayOutputToolStripMenuItem_Click);
            // 
            // tpD2RelayOutput2ToolStripMenuItem
            // 
            this.tpD2RelayOutput2ToolStripMenuItem.Name = "tpD2RelayOutput2ToolStripMenuItem";
            this.tpD2RelayOutput2ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tpD2RelayOutput2ToolStripMenuItem.Tag = "2";
            this.tpD2RelayOutput2ToolStripMenuItem.Text = "D&2: Relay Output 2";
            this.tpD2RelayOutput2ToolStripMenuItem.Click += new System.EventHandler(this.tpDrelayOutputToolStripMenuItem_Click);
            // 
            // toolStripSeparator52
            // 
            this.toolStripSeparator52.Name = "toolStripSeparator52";
            this.toolStripSeparator52.Size = new System.Drawing.Size(169, 6);
            // 
            // tpDAllToolStripMenuItem
            // 
            this.tpDAllToolStripMenuItem.Name = "tpDAllToolStripMenuItem";
            this.tpDAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tpDAllToolStripMenuItem.Text = "D: &All";
            this.tpDAllToolStripMenuItem.Click += new System.EventHandler(this.tpDAllToolStripMenuItem_Click);
            // 
            // tAnalogOutputsToolStripMenuItem
            // 
            this.tAnalogOutputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpE1AnalogOutput1ToolStripMenuItem,
            this.tpE2AnalogOutput2ToolStripMenuItem,
            this.toolStripSeparator53,
            this.tpEAllToolStripMenuItem});
            this.tAnalogOutputsToolStripMenuItem.Name = "tAnalogOutputsToolStripMenuItem";
            this.tAnalogOutputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tAnalogOutputsToolStripMenuItem.Text = "&E: Analog Outputs";
            // 
            // tpE1AnalogOutput1ToolStripMenuItem
            // 
            this.tpE1AnalogOutput1ToolStripMenuItem.Name = "tpE1AnalogOutput1ToolStripMenuItem";
            this.tpE1AnalogOutput1ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tpE1AnalogOutput1ToolStripMenuItem.Tag = "1";
            this.tpE1AnalogOutput1ToolStripMenuItem.Text = "E&1: Analog Output 1";
            this.tpE1AnalogOutput1ToolStripMenuItem.Click += new System.EventHandler(this.tpEanalogOutputToolStripMenuItem_Click);
            // 
            // tpE2AnalogOutput2ToolStripMenuItem
            // 
            this.tpE2AnalogOutput2ToolStripMenuItem.Name = "tpE2AnalogOutput2ToolStripMenuItem";
            this.tpE2AnalogOutput2ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tpE2AnalogOutput2ToolStripMenuItem.Tag = "2";
            this.tpE2AnalogOutput2ToolStripMenuItem.Text = "E&2: Analog Output 2";
            this.tpE2AnalogOutput2ToolStripMenuItem.Click += new System.EventHandler(this.tpEanalogOutputToolStripMenuItem_Click);
            // 
            // toolStripSeparator53
            // 
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            this.toolStripSeparator53.Size = new System.Drawing.Size(177, 6);
            // 
            // tpEAllToolStripMenuItem
            // 
            this.tpEAllToolStripMenuItem.Name = "tpEAllToolStripMenuItem";
            this.tpEAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tpEAllToolStripMenuItem.Text = "E: &All";
            this.tpEAllToolStripMenuItem.Click += new System.EventHandler(this.tpEallToolStripMenuItem_Click);
            // 
            // tpFMotorDataToolStripMenuItem
            // 
            this.tpFMotorDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpF1MotorDataToolStripMenuItem});
            this.tpFMotorDataToolStripMenuItem.Name = "tpFMotorDataToolStripMenuItem";
            this.tpFMotorDataToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpFMotorDataToolStripMenuItem.Text = "&F: Motor Data";
            // 
            // tpF1MotorDataToolStripMenuItem
            // 
            this.tpF1MotorDataToolStripMenuItem.Name = "tpF1MotorDataToolStripMenuItem";
            this.tpF1MotorDataToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.tpF1MotorDataToolStripMenuItem.Text = "F1,2,3: Motor Data";
            this.tpF1MotorDataToolStripMenuItem.Click += new System.EventHandler(this.tpF1MotorDataToolStripMenuItem_Click);
            // 
            // tpGControlLoopsToolStripMenuItem
            // 
            this.tpGControlLoopsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpG1CurrentLoopToolStripMenuItem,
            this.tpG2VelocityLoopToolStripMenuItem,
            this.toolStripSeparator66,
            this.tpGAllToolStripMenuItem});
            this.tpGControlLoopsToolStripMenuItem.Name = "tpGControlLoopsToolStripMenuItem";
            this.tpGControlLoopsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpGControlLoopsToolStripMenuItem.Text = "&G: Control Loops";
            // 
            // tpG1CurrentLoopToolStripMenuItem
            // 
            this.tpG1CurrentLoopToolStripMenuItem.Name = "tpG1CurrentLoopToolStripMenuItem";
            this.tpG1CurrentLoopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.tpG1CurrentLoopToolStripMenuItem.Text = "G&1: Current Loop";
            this.tpG1CurrentLoopToolStripMenuItem.Click += new System.EventHandler(this.tpG1CurrentLoopToolStripMenuItem_Click);
            // 
            // tpG2VelocityLoopToolStripMenuItem
            // 
            this.tpG2VelocityLoopToolStripMenuItem.Name = "tpG2VelocityLoopToolStripMenuItem";
            this.tpG2VelocityLoopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.tpG2VelocityLoopToolStripMenuItem.Text = "G&2: Velocity Loop";
            this.tpG2VelocityLoopToolStripMenuItem.Click += new System.EventHandler(this.tpG2VelocityLoopToolStripMenuItem_Click);
            // 
            // toolStripSeparator66
            // 
            this.toolStripSeparator66.Name = "toolStripSeparator66";
            this.toolStripSeparator66.Size = new System.Drawing.Size(162, 6);
            // 
            // tpGAllToolStripMenuItem
            // 
            this.tpGAllToolStripMenuItem.Name = "tpGAllToolStripMenuItem";
            this.tpGAllToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.tpGAllToolStripMenuItem.Text = "G: &All";
            this.tpGAllToolStripMenuItem.Click += new System.EventHandler(this.tpGAllToolStripMenuItem_Click);
            // 
            // tpHStartStopLogicToolStripMenuItem
            // 
            this.tpHStartStopLogicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpH1RemoteLogicToolStripMenuItem,
            this.tpH2LocalLogicToolStripMenuItem,
            this.toolStripSeparator60,
            this.hAllToolStripMenuItem});
            this.tpHStartStopLogicToolStripMenuItem.Name = "tpHStartStopLogicToolStripMenuItem";
            this.tpHStartStopLogicToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpHStartStopLogicToolStripMenuItem.Text = "&H: Start Stop Logic";
            // 
            // tpH1RemoteLogicToolStripMenuItem
            // 
            this.tpH1RemoteLogicToolStripMenuItem.Name = "tpH1RemoteLogicToolStripMenuItem";
            this.tpH1RemoteLogicToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.tpH1RemoteLogicToolStripMenuItem.Text = "H&1: Start Stop Logic";
            this.tpH1RemoteLogicToolStripMenuItem.Click += new System.EventHandler(this.tpH1RemoteLogicToolStripMenuItem_Click);
            // 
            // tpH2LocalLogicToolStripMenuItem
            // 
            this.tpH2LocalLogicToolStripMenuItem.Name = "tpH2LocalLogicToolStripMenuItem";
            this.tpH2LocalLogicToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.tpH2LocalLogicToolStripMenuItem.Text = "H&2: Local Logic";
            this.tpH2LocalLogicToolStripMenuItem.Click += new System.EventHandler(this.tpH2LocalLogicToolStripMenuItem_Click);
            // 
            // toolStripSeparator60
            // 
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            this.toolStripSeparator60.Size = new System.Drawing.Size(175, 6);
            // 
            // hAllToolStripMenuItem
            // 
            this.hAllToolStripMenuItem.Name = "hAllToolStripMenuItem";
            this.hAllToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.hAllToolStripMenuItem.Text = "H: &All";
            this.hAllToolStripMenuItem.Click += new System.EventHandler(this.tpHAllToolStripMenuItem_Click);
            // 
            // tpISetpointsToolStripMenuItem
            // 
            this.tpISetpointsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpI1SetpointsToolStripMenuItem,
            this.tpI2SetpointSumToolStripMenuItem,
            this.toolStripSeparator61,
            this.tpIAllToolStripMenuItem});
            this.tpISetpointsToolStripMenuItem.Name = "tpISetpointsToolStripMenuItem";
            this.tpISetpointsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpISetpointsToolStripMenuItem.Text = "&I: Setpoints";
            // 
            // tpI1SetpointsToolStripMenuItem
            // 
            this.tpI1SetpointsToolStripMenuItem.Name = "tpI1SetpointsToolStripMenuItem";
            this.tpI1SetpointsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpI1SetpointsToolStripMenuItem.Text = "I&1: Setpoints";
            this.tpI1SetpointsToolStripMenuItem.Click += new System.EventHandler(this.tpI1SetpointsToolStripMenuItem_Click);
            // 
            // tpI2SetpointSumToolStripMenuItem
            // 
            this.tpI2SetpointSumToolStripMenuItem.Name = "tpI2SetpointSumToolStripMenuItem";
            this.tpI2SetpointSumToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpI2SetpointSumToolStripMenuItem.Text = "I&2: Setpoint Sum";
            this.tpI2SetpointSumToolStripMenuItem.Click += new System.EventHandler(this.tpI2SetpointSumToolStripMenuItem_Click);
            // 
            // toolStripSeparator61
            // 
            this.toolStripSeparator61.Name = "toolStripSeparator61";
            this.toolStripSeparator61.Size = new System.Drawing.Size(157, 6);
            // 
            // tpIAllToolStripMenuItem
            // 
            this.tpIAllToolStripMenuItem.Name = "tpIAllToolStripMenuItem";
            this.tpIAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tpIAllToolStripMenuItem.Text = "I: &All";
            this.tpIAllToolStripMenuItem.Click += new System.EventHandler(this.tpIAllToolStripMenuItem_Click);
            // 
            // tpJRampToolStripMenuItem
            // 
            this.tpJRampToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpJ1Ramp1ToolStripMenuItem,
            this.tpJ2Ramp2ToolStripMenuItem,
            this.toolStripSeparator63,
            this.tpJAllToolStripMenuItem});
            this.tpJRampToolStripMenuItem.Name = "tpJRampToolStripMenuItem";
            this.tpJRampToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpJRampToolStripMenuItem.Text = "&J: Ramp";
            // 
            // tpJ1Ramp1ToolStripMenuItem
            // 
            this.tpJ1Ramp1ToolStripMenuItem.Name = "tpJ1Ramp1ToolStripMenuItem";
            this.tpJ1Ramp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.tpJ1Ramp1ToolStripMenuItem.Tag = "1";
            this.tpJ1Ramp1ToolStripMenuItem.Text = "J&1: Ramp 1";
            this.tpJ1Ramp1ToolStripMenuItem.Click += new System.EventHandler(this.tpJRampToolStripMenuItem_Click);
            // 
            // tpJ2Ramp2ToolStripMenuItem
            // 
            this.tpJ2Ramp2ToolStripMenuItem.Name = "tpJ2Ramp2ToolStripMenuItem";
            this.tpJ2Ramp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.tpJ2Ramp2ToolStripMenuItem.Tag = "2";
            this.tpJ2Ramp2ToolStripMenuItem.Text = "J&2: Ramp 2";
            this.tpJ2Ramp2ToolStripMenuItem.Click += new System.EventHandler(this.tpJRampToolStripMenuItem_Click);
            // 
            // toolStripSeparator63
            // 
            this.toolStripSeparator63.Name = "toolStripSeparator63";
            this.toolStripSeparator63.Size = new System.Drawing.Size(127, 6);
            // 
            // tpJAllToolStripMenuItem
            // 
            this.tpJAllToolStripMenuItem.Name = "tpJAllToolStripMenuItem";
            this.tpJAllToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.tpJAllToolStripMenuItem.Text = "J: &All";
            this.tpJAllToolStripMenuItem.Click += new System.EventHandler(this.tpJAllToolStripMenuItem_Click);
            // 
            // tpKFaultLogicToolStripMenuItem
            // 
            this.tpKFaultLogicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpK1FaultOptionsToolStripMenuItem,
            this.tpK2FaultStatusToolStripMenuItem,
            this.tpK3FaultLogToolStripMenuItem,
            this.tpK4FaultCaptureToolStripMenuItem,
            this.toolStripSeparator64,
            this.tpKAllToolStripMenuItem});
            this.tpKFaultLogicToolStripMenuItem.Name = "tpKFaultLogicToolStripMenuItem";
            this.tpKFaultLogicToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tpKFaultLogicToolStripMenuItem.Text = "&K: Fault Logic";
            // 
            // tpK1FaultOptionsToolStripMenuItem
            // 
            this.tpK1FaultOptionsToolStripMenuItem.Name = "tpK1FaultOptionsToolStripMenuItem";
            this.tpK1FaultOptionsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tpK1FaultOptionsToolStripMenuItem.Tag = "1";
            this.tpK1FaultOptionsToolStripMenuItem.Text = "K&1: Fault Options";
            this.tpK1FaultOptionsToolStripMenuItem.Click += new System.EventHandler(this.tpKFaultLogicToolStripMenuItem_Click);
            // 
            // tpK2FaultStatusToolStripMenuItem
            // 
            this.tpK2FaultStatusToolStripMenuItem.Name = "tpK2FaultStatusToolStripMenuItem";
            this.tpK2FaultStatusToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tpK2FaultStatusToolStripMenuItem.Tag = "2";
            this.tpK2FaultStatusToolStripMenuItem.Text = "K&2: Fault Status";
            this.tpK2FaultStatusToolStripMenuItem.Click += new System.EventHandler(this.tpKFaultLogicToolStripMenuItem_Click);
            // 
            // tpK3FaultLogToolStripMenuItem
            // 
            this.tpK3FaultLogToolStripMenuItem.Name = "tpK3FaultLogToolStripMenuItem";
            this.tpK3FaultLogToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tpK3FaultLogToolStripMenuItem.Tag = "3";
            this.tpK3FaultLogToolStripMenuItem.Text = "K&3: Fault Log";
            this.tpK3FaultLogToolStripMenuItem.Click += new System.EventHandler(this.tpKFaultLogicToolStripMenuItem_Click);
            // 
            // tpK4FaultCaptureToolStripMenuItem
            // 
            this.tpK4FaultCaptureToolStripMenuItem.Name = "tpK4FaultCaptureToolStripMenuItem";
            this.tpK4FaultCaptureToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tpK4FaultCaptureToolStripMenuItem.Tag = "4";
            this.tpK4FaultCaptureToolStripMenuItem.Text = "K&4: Fault Capture";
            this.tpK4FaultCaptureToolStripMenuItem.Click += new System.EventHandler(this.tpKFaultLogicToolStripMenuItem_Click);
            // 
            // toolStripSeparator64
            // 
            this.toolStripSeparator64.Name = "toolStripSeparator64";
            this.toolStripSeparator64.Size = new System.Drawing.Size(161, 6);
            // 
            // tpKAllToolStripMenuItem
            // 
            this.tpKAllToolStripMenuItem.Name = "tpKAllToolStripMenuItem";
            this.tpKAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.tpKAllToolStripMenuItem.Text = "K: &All";
            this.tpKAllToolStripMenuItem.Click += new System.EventHandler(this.tpKAllToolStripMenuItem_Click);
        }

    }
}
