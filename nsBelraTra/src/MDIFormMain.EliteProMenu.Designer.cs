namespace nsBelraTra
{
    public partial class MDIFormMain : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            epC3AnalogInput3ToolStripMenuItem.Text = "C&3: Analog Input 3";
            epC3AnalogInput3ToolStripMenuItem.Click += new System.EventHandler(epCAnalogInputToolStripMenuItem_Click);

            // epC4AnalogInput4ToolStripMenuItem
            this.epC4AnalogInput4ToolStripMenuItem.Name = "epC4AnalogInput4ToolStripMenuItem";
            this.epC4AnalogInput4ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.epC4AnalogInput4ToolStripMenuItem.Tag = "4";
            this.epC4AnalogInput4ToolStripMenuItem.Text = "C&4: Analog Input 4";
            this.epC4AnalogInput4ToolStripMenuItem.Click += new System.EventHandler(this.epCAnalogInputToolStripMenuItem_Click);
            //
            // epC5AnalogInput5ToolStripMenuItem
            //
            this.epC5AnalogInput5ToolStripMenuItem.Name = "epC5AnalogInput5ToolStripMenuItem";
            this.epC5AnalogInput5ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.epC5AnalogInput5ToolStripMenuItem.Tag = "5";
            this.epC5AnalogInput5ToolStripMenuItem.Text = "C&5: Analog Input 5";
            this.epC5AnalogInput5ToolStripMenuItem.Click += new System.EventHandler(this.epCAnalogInputToolStripMenuItem_Click);
            // toolStripSeparator6
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // epCAllToolStripMenuItem
            this.epCAllToolStripMenuItem.Name = "epCAllToolStripMenuItem";
            this.epCAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.epCAllToolStripMenuItem.Text = "C: &All";
            this.epCAllToolStripMenuItem.Click += new System.EventHandler(this.epCAllToolStripMenuItem_Click);
            //
            // epDRelayOutputsToolStripMenuItem
            //
            this.epDRelayOutputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epD1RelayOutput1ToolStripMenuItem,
            this.epD2RelayOutput2ToolStripMenuItem,
            this.epD3RelayOutput3ToolStripMenuItem,
            this.toolStripSeparator45,
            this.epD4FreqDigitalOutputToolStripMenuItem,
            this.toolStripSeparator46,
            this.epD5AuxLEDOutputToolStripMenuItem,
            this.toolStripSeparator7,
            this.epDAllToolStripMenuItem});
            this.epDRelayOutputsToolStripMenuItem.Name = "epDRelayOutputsToolStripMenuItem";
            this.epDRelayOutputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epDRelayOutputsToolStripMenuItem.Text = "&D: Digital Outputs";
            //
            // epD1RelayOutput1ToolStripMenuItem
            //
            this.epD1RelayOutput1ToolStripMenuItem.Name = "epD1RelayOutput1ToolStripMenuItem";
            this.epD1RelayOutput1ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.epD1RelayOutput1ToolStripMenuItem.Tag = "1";
            this.epD1RelayOutput1ToolStripMenuItem.Text = "D&1: Relay Output 1";
            this.epD1RelayOutput1ToolStripMenuItem.Click += new System.EventHandler(this.epDrelayOutputToolStripMenuItem_Click);
            //
            // epD2RelayOutput2ToolStripMenuItem
            //
            this.epD2RelayOutput2ToolStripMenuItem.Name = "epD2RelayOutput2ToolStripMenuItem";
            this.epD2RelayOutput2ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.epD2RelayOutput2ToolStripMenuItem.Tag = "2";
            this.epD2RelayOutput2ToolStripMenuItem.Text = "D&2: Relay Output 2";
            this.epD2RelayOutput2ToolStripMenuItem.Click += new System.EventHandler(this.epDrelayOutputToolStripMenuItem_Click);
            //
            // epD3RelayOutput3ToolStripMenuItem
            //
            this.epD3RelayOutput3ToolStripMenuItem.Name = "epD3RelayOutput3ToolStripMenuItem";
            this.epD3RelayOutput3ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.epD3RelayOutput3ToolStripMenuItem.Tag = "3";
            this.epD3RelayOutput3ToolStripMenuItem.Text = "D&3: Relay Output 3";
            this.epD3RelayOutput3ToolStripMenuItem.Click += new System.EventHandler(this.epDrelayOutputToolStripMenuItem_Click);
            // toolStripSeparator45
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            this.toolStripSeparator45.Size = new System.Drawing.Size(194, 6);
            //
            // epD4FreqDigitalOutputToolStripMenuItem
            //
            this.epD4FreqDigitalOutputToolStripMenuItem.Name = "epD4FreqDigitalOutputToolStripMenuItem";
            this.epD4FreqDigitalOutputToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.epD4FreqDigitalOutputToolStripMenuItem.Text = "D&4: Freq/Digital Output";
            this.epD4FreqDigitalOutputToolStripMenuItem.Click += new System.EventHandler(this.epD4FreqDigitalOutputToolStripMenuItem_Click);
            //
            // toolStripSeparator46
            //
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            this.toolStripSeparator46.Size = new System.Drawing.Size(194, 6);
            //
            // epD5AuxLEDOutputToolStripMenuItem
            //
            this.epD5AuxLEDOutputToolStripMenuItem.Name = "epD5AuxLEDOutputToolStripMenuItem";
            this.epD5AuxLEDOutputToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.epD5AuxLEDOutputToolStripMenuItem.Text = "D&5: Aux LED Output";
            this.epD5AuxLEDOutputToolStripMenuItem.Click += new System.EventHandler(this.epD5AuxLEDOutputToolStripMenuItem_Click);
            // toolStripSeparator7
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(194, 6);
            // epDAllToolStripMenuItem
            this.epDAllToolStripMenuItem.Name = "epDAllToolStripMenuItem";
            this.epDAllToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.epDAllToolStripMenuItem.Text = "D: &All";
            this.epDAllToolStripMenuItem.Click += new System.EventHandler(this.epDAllToolStripMenuItem_Click);
            //
            // epEAnalogOutputsToolStripMenuItem
            //
            this.epEAnalogOutputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epE1AnalogOutput1ToolStripMenuItem,
            this.epE2AnalogOutput2ToolStripMenuItem,
            this.toolStripSeparator8,
            this.epEallToolStripMenuItem});
            this.epEAnalogOutputsToolStripMenuItem.Name = "epEAnalogOutputsToolStripMenuItem";
            this.epEAnalogOutputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epEAnalogOutputsToolStripMenuItem.Text = "&E: Analog Outputs";
            //
            // epE1AnalogOutput1ToolStripMenuItem
            //
            this.epE1AnalogOutput1ToolStripMenuItem.Name = "epE1AnalogOutput1ToolStripMenuItem";
            this.epE1AnalogOutput1ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.epE1AnalogOutput1ToolStripMenuItem.Tag = "1";
            this.epE1AnalogOutput1ToolStripMenuItem.Text = "E&1: Analog Output 1";
            this.epE1AnalogOutput1ToolStripMenuItem.Click += new System.EventHandler(this.epEanalogOutputToolStripMenuItem_Click);
            //
            // epE2AnalogOutput2ToolStripMenuItem
            //
            this.epE2AnalogOutput2ToolStripMenuItem.Name = "epE2AnalogOutput2ToolStripMenuItem";
            this.epE2AnalogOutput2ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.epE2AnalogOutput2ToolStripMenuItem.Tag = "2";
            this.epE2AnalogOutput2ToolStripMenuItem.Text = "E&2: Analog Output 2";
            this.epE2AnalogOutput2ToolStripMenuItem.Click += new System.EventHandler(this.epEanalogOutputToolStripMenuItem_Click);
            // toolStripSeparator8
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // epEallToolStripMenuItem
            this.epEallToolStripMenuItem.Name = "epEallToolStripMenuItem";
            this.epEallToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.epEallToolStripMenuItem.Text = "E: &All";
            this.epEallToolStripMenuItem.Click += new System.EventHandler(this.epEallToolStripMenuItem_Click);
            //
            // epFMotorDataToolStripMenuItem
            //
            this.epFMotorDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epF1MotorDataToolStripMenuItem,
            this.epF2TachometerDataToolStripMenuItem,
            this.epF3EncoderDataToolStripMenuItem,
            this.toolStripSeparator9,
            this.epFAllToolStripMenuItem});
            this.epFMotorDataToolStripMenuItem.Name = "epFMotorDataToolStripMenuItem";
            this.epFMotorDataToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epFMotorDataToolStripMenuItem.Text = "&F: Motor Data";
            //
            // epF1MotorDataToolStripMenuItem
            //
            this.epF1MotorDataToolStripMenuItem.Name = "epF1MotorDataToolStripMenuItem";
            this.epF1MotorDataToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.epF1MotorDataToolStripMenuItem.Text = "F&1: Motor Data";
            this.epF1MotorDataToolStripMenuItem.Click += new System.EventHandler(this.epF1MotorDataToolStripMenuItem_Click);
            //
            // epF2TachometerDataToolStripMenuItem
            //
            this.epF2TachometerDataToolStripMenuItem.Name = "epF2TachometerDataToolStripMenuItem";
            this.epF2TachometerDataToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.epF2TachometerDataToolStripMenuItem.Text = "F&2: Tachometer Data";
            this.epF2TachometerDataToolStripMenuItem.Click += new System.EventHandler(this.epF2TachometerDataToolStripMenuItem_Click);
            //
            // epF3EncoderDataToolStripMenuItem
            //
            this.epF3EncoderDataToolStripMenuItem.Name = "epF3EncoderDataToolStripMenuItem";
            this.epF3EncoderDataToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.epF3EncoderDataToolStripMenuItem.Text = "F&3: Encoder Data";
            this.epF3EncoderDataToolStripMenuItem.Click += new System.EventHandler(this.epF3EncoderDataToolStripMenuItem_Click);
            // toolStripSeparator9
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(178, 6);
            // epFAllToolStripMenuItem
            this.epFAllToolStripMenuItem.Name = "epFAllToolStripMenuItem";
            this.epFAllToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.epFAllToolStripMenuItem.Text = "F: &All";
            this.epFAllToolStripMenuItem.Click += new System.EventHandler(this.epFAllToolStripMenuItem_Click);
            //
            // epGControlLoopsToolStripMenuItem
            //
            this.epGControlLoopsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epG1CurrentLoopToolStripMenuItem,
            this.epG2VelocityLoopToolStripMenuItem,
            this.epG3FieldLoopToolStripMenuItem,
            this.toolStripSeparator10,
            this.epGAllToolStripMenuItem});
            this.epGControlLoopsToolStripMenuItem.Name = "epGControlLoopsToolStripMenuItem";
            this.epGControlLoopsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epGControlLoopsToolStripMenuItem.Text = "&G: Control Loops";
            //
            // epG1CurrentLoopToolStripMenuItem
            //
            this.epG1CurrentLoopToolStripMenuItem.Name = "epG1CurrentLoopToolStripMenuItem";
            this.epG1CurrentLoopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.epG1CurrentLoopToolStripMenuItem.Text = "G&1: Current Loop";
            this.epG1CurrentLoopToolStripMenuItem.Click += new System.EventHandler(this.epG1CurrentLoopToolStripMenuItem_Click);
            //
            // epG2VelocityLoopToolStripMenuItem
            //
            this.epG2VelocityLoopToolStripMenuItem.Name = "epG2VelocityLoopToolStripMenuItem";
            this.epG2VelocityLoopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.epG2VelocityLoopToolStripMenuItem.Text = "G&2: Velocity Loop";
            this.epG2VelocityLoopToolStripMenuItem.Click += new System.EventHandler(this.epG2VelocityLoopToolStripMenuItem_Click);
            //
            // epG3FieldLoopToolStripMenuItem
            //
            this.epG3FieldLoopToolStripMenuItem.Name = "epG3FieldLoopToolStripMenuItem";
            this.epG3FieldLoopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.epG3FieldLoopToolStripMenuItem.Text = "G&3: Field Loop";
            this.epG3FieldLoopToolStripMenuItem.Click += new System.EventHandler(this.epG3FieldLoopToolStripMenuItem_Click);
            // toolStripSeparator10
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(162, 6);
            // epGAllToolStripMenuItem
            this.epGAllToolStripMenuItem.Name = "epGAllToolStripMenuItem";
            this.epGAllToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.epGAllToolStripMenuItem.Text = "G: &All";
            this.epGAllToolStripMenuItem.Click += new System.EventHandler(this.epGAllToolStripMenuItem_Click);
            //
            // epHStartStopLogicToolStripMenuItem
            //
            this.epHStartStopLogicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epH1RemoteLogicToolStripMenuItem,
            this.epH2LocalLogicToolStripMenuItem,
            this.toolStripSeparator11,
            this.epHAllToolStripMenuItem});
            this.epHStartStopLogicToolStripMenuItem.Name = "epHStartStopLogicToolStripMenuItem";
            this.epHStartStopLogicToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epHStartStopLogicToolStripMenuItem.Text = "&H: Start Stop Logic";
            //
            // epH1RemoteLogicToolStripMenuItem
            //
            this.epH1RemoteLogicToolStripMenuItem.Name = "epH1RemoteLogicToolStripMenuItem";
            this.epH1RemoteLogicToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.epH1RemoteLogicToolStripMenuItem.Text = "H&1: Start Stop Logic";
            this.epH1RemoteLogicToolStripMenuItem.Click += new System.EventHandler(this.epH1RemoteLogicToolStripMenuItem_Click);
            //
            // epH2LocalLogicToolStripMenuItem
            //
            this.epH2LocalLogicToolStripMenuItem.Name = "epH2LocalLogicToolStripMenuItem";
            this.epH2LocalLogicToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.epH2LocalLogicToolStripMenuItem.Text = "H&2: Local Logic";
            this.epH2LocalLogicToolStripMenuItem.Click += new System.EventHandler(this.epH2LocalLogicToolStripMenuItem_Click);
            // toolStripSeparator11
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(175, 6);
            // epHAllToolStripMenuItem
            this.epHAllToolStripMenuItem.Name = "epHAllToolStripMenuItem";
            this.epHAllToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.epHAllToolStripMenuItem.Text = "H: &All";
            this.epHAllToolStripMenuItem.Click += new System.EventHandler(this.epHAllToolStripMenuItem_Click);
            //
            // epISetpointsToolStripMenuItem
            //
            this.epISetpointsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epI1SetpointsToolStripMenuItem,
            this.epI2SetpointSumToolStripMenuItem,
            this.toolStripSeparator12,
            this.epIAllToolStripMenuItem});
            this.epISetpointsToolStripMenuItem.Name = "epISetpointsToolStripMenuItem";
            this.epISetpointsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epISetpointsToolStripMenuItem.Text = "&I: Setpoints";
            //
            // epI1SetpointsToolStripMenuItem
            //
            this.epI1SetpointsToolStripMenuItem.Name = "epI1SetpointsToolStripMenuItem";
            this.epI1SetpointsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epI1SetpointsToolStripMenuItem.Text = "I&1: Setpoints";
            this.epI1SetpointsToolStripMenuItem.Click += new System.EventHandler(this.epI1SetpointsToolStripMenuItem_Click);
            //
            // epI2SetpointSumToolStripMenuItem
            //
            this.epI2SetpointSumToolStripMenuItem.Name = "epI2SetpointSumToolStripMenuItem";
            this.epI2SetpointSumToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epI2SetpointSumToolStripMenuItem.Text = "I&2: Setpoint Sum";
            this.epI2SetpointSumToolStripMenuItem.Click += new System.EventHandler(this.epI2SetpointSumToolStripMenuItem_Click);
            // toolStripSeparator12
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(157, 6);
            // epIAllToolStripMenuItem
            this.epIAllToolStripMenuItem.Name = "epIAllToolStripMenuItem";
            this.epIAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epIAllToolStripMenuItem.Text = "I: &All";
            this.epIAllToolStripMenuItem.Click += new System.EventHandler(this.epIAllToolStripMenuItem_Click);
            //
            // epJRampToolStripMenuItem
            //
            this.epJRampToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epJ1Ramp1ToolStripMenuItem,
            this.epJ2Ramp2ToolStripMenuItem,
            this.toolStripSeparator13,
            this.epJAllToolStripMenuItem});
            this.epJRampToolStripMenuItem.Name = "epJRampToolStripMenuItem";
            this.epJRampToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epJRampToolStripMenuItem.Text = "&J: Ramp";
            //
            // epJ1Ramp1ToolStripMenuItem
            //
            this.epJ1Ramp1ToolStripMenuItem.Name = "epJ1Ramp1ToolStripMenuItem";
            this.epJ1Ramp1ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.epJ1Ramp1ToolStripMenuItem.Tag = "1";
            this.epJ1Ramp1ToolStripMenuItem.Text = "J&1: Ramp 1";
            this.epJ1Ramp1ToolStripMenuItem.Click += new System.EventHandler(this.epJRampToolStripMenuItem_Click);
            //
            // epJ2Ramp2ToolStripMenuItem
            //
            this.epJ2Ramp2ToolStripMenuItem.Name = "epJ2Ramp2ToolStripMenuItem";
            this.epJ2Ramp2ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.epJ2Ramp2ToolStripMenuItem.Tag = "2";
            this.epJ2Ramp2ToolStripMenuItem.Text = "J&2: Ramp 2";
            this.epJ2Ramp2ToolStripMenuItem.Click += new System.EventHandler(this.epJRampToolStripMenuItem_Click);
            // toolStripSeparator13
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(127, 6);
            // epJAllToolStripMenuItem
            this.epJAllToolStripMenuItem.Name = "epJAllToolStripMenuItem";
            this.epJAllToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.epJAllToolStripMenuItem.Text = "J: &All";
            this.epJAllToolStripMenuItem.Click += new System.EventHandler(this.epJAllToolStripMenuItem_Click);
            //
            // epKFaultLogicToolStripMenuItem
            //
            this.epKFaultLogicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epK1FaultOptionsToolStripMenuItem,
            this.epK2FaultStatusToolStripMenuItem,
            this.epK3FaultLogToolStripMenuItem,
            this.epK4FaultCaptureToolStripMenuItem,
            this.toolStripSeparator14,
            this.epKAllToolStripMenuItem});
            this.epKFaultLogicToolStripMenuItem.Name = "epKFaultLogicToolStripMenuItem";
            this.epKFaultLogicToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epKFaultLogicToolStripMenuItem.Text = "&K: Fault Logic";
            //
            // epK1FaultOptionsToolStripMenuItem
            //
            this.epK1FaultOptionsToolStripMenuItem.Name = "epK1FaultOptionsToolStripMenuItem";
            this.epK1FaultOptionsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.epK1FaultOptionsToolStripMenuItem.Tag = "1";
            this.epK1FaultOptionsToolStripMenuItem.Text = "K&1: Fault Options";
            this.epK1FaultOptionsToolStripMenuItem.Click += new System.EventHandler(this.epKFaultLogicToolStripMenuItem_Click);
            //
            // epK2FaultStatusToolStripMenuItem
            //
            this.epK2FaultStatusToolStripMenuItem.Name = "epK2FaultStatusToolStripMenuItem";
            this.epK2FaultStatusToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.epK2FaultStatusToolStripMenuItem.Tag = "2";
            this.epK2FaultStatusToolStripMenuItem.Text = "K&2: Fault Status";
            this.epK2FaultStatusToolStripMenuItem.Click += new System.EventHandler(this.epKFaultLogicToolStripMenuItem_Click);
            //
            // epK3FaultLogToolStripMenuItem
            //
            this.epK3FaultLogToolStripMenuItem.Name = "epK3FaultLogToolStripMenuItem";
            this.epK3FaultLogToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.epK3FaultLogToolStripMenuItem.Tag = "3";
            this.epK3FaultLogToolStripMenuItem.Text = "K&3: Fault Log";
            this.epK3FaultLogToolStripMenuItem.Click += new System.EventHandler(this.epKFaultLogicToolStripMenuItem_Click);
            //
            // epK4FaultCaptureToolStripMenuItem
            //
            this.epK4FaultCaptureToolStripMenuItem.Name = "epK4FaultCaptureToolStripMenuItem";
            this.epK4FaultCaptureToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.epK4FaultCaptureToolStripMenuItem.Tag = "4";
            this.epK4FaultCaptureToolStripMenuItem.Text = "K&4: Fault Capture";
            this.epK4FaultCaptureToolStripMenuItem.Click += new System.EventHandler(this.epKFaultLogicToolStripMenuItem_Click);
            // toolStripSeparator14
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(161, 6);
            // epKAllToolStripMenuItem
            this.epKAllToolStripMenuItem.Name = "epKAllToolStripMenuItem";
            this.epKAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.epKAllToolStripMenuItem.Text = "K: &All";
            this.epKAllToolStripMenuItem.Click += new System.EventHandler(this.epKAllToolStripMenuItem_Click);
            //
            // epLApplicationsToolStripMenuItem
            //
            this.epLApplicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epL1AuxPIDLoopToolStripMenuItem,
            this.epL2DiameterCalculatorToolStripMenuItem,
            this.epL3RollSpeedCalculatorToolStripMenuItem,
            this.epL4TaperTensionCalculatorToolStripMenuItem,
            this.epL5TorqueCalculatorCTCWToolStripMenuItem,
            this.epL6MOPMotorOperatedPotToolStripMenuItem,
            this.epL7TorqueTaperCalculatorToolStripMenuItem,
            this.toolStripSeparator23,
            this.epLAllToolStripMenuItem});
            this.epLApplicationsToolStripMenuItem.Name = "epLApplicationsToolStripMenuItem";
            this.epLApplicationsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epLApplicationsToolStripMenuItem.Text = "&L: Applications";
            //
            // epL1AuxPIDLoopToolStripMenuItem
            //
            this.epL1AuxPIDLoopToolStripMenuItem.Name = "epL1AuxPIDLoopToolStripMenuItem";
            this.epL1AuxPIDLoopToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL1AuxPIDLoopToolStripMenuItem.Tag = "1";
            this.epL1AuxPIDLoopToolStripMenuItem.Text = "L&1: Aux PID Loop";
            this.epL1AuxPIDLoopToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            //
            // epL2DiameterCalculatorToolStripMenuItem
            //
            this.epL2DiameterCalculatorToolStripMenuItem.Name = "epL2DiameterCalculatorToolStripMenuItem";
            this.epL2DiameterCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL2DiameterCalculatorToolStripMenuItem.Tag = "2";
            this.epL2DiameterCalculatorToolStripMenuItem.Text = "L&2: Diameter Calculator";
            this.epL2DiameterCalculatorToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            //
            // epL3RollSpeedCalculatorToolStripMenuItem
            //
            this.epL3RollSpeedCalculatorToolStripMenuItem.Name = "epL3RollSpeedCalculatorToolStripMenuItem";
            this.epL3RollSpeedCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL3RollSpeedCalculatorToolStripMenuItem.Tag = "3";
            this.epL3RollSpeedCalculatorToolStripMenuItem.Text = "L&3: Roll Speed Calculator";
            this.epL3RollSpeedCalculatorToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            //
            // epL4TaperTensionCalculatorToolStripMenuItem
            //
            this.epL4TaperTensionCalculatorToolStripMenuItem.Name = "epL4TaperTensionCalculatorToolStripMenuItem";
            this.epL4TaperTensionCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL4TaperTensionCalculatorToolStripMenuItem.Tag = "4";
            this.epL4TaperTensionCalculatorToolStripMenuItem.Text = "L&4: Taper Tension Calculator";
            this.epL4TaperTensionCalculatorToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            //
            // epL5TorqueCalculatorCTCWToolStripMenuItem
            //
            this.epL5TorqueCalculatorCTCWToolStripMenuItem.Name = "epL5TorqueCalculatorCTCWToolStripMenuItem";
            this.epL5TorqueCalculatorCTCWToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL5TorqueCalculatorCTCWToolStripMenuItem.Tag = "5";
            this.epL5TorqueCalculatorCTCWToolStripMenuItem.Text = "L&5: Torque (CTCW) Calculator";
            this.epL5TorqueCalculatorCTCWToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            //
            // epL6MOPMotorOperatedPotToolStripMenuItem
            //
            this.epL6MOPMotorOperatedPotToolStripMenuItem.Name = "epL6MOPMotorOperatedPotToolStripMenuItem";
            this.epL6MOPMotorOperatedPotToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL6MOPMotorOperatedPotToolStripMenuItem.Tag = "6";
            this.epL6MOPMotorOperatedPotToolStripMenuItem.Text = "L&6: MOP (Motor Operated Pot)";
            this.epL6MOPMotorOperatedPotToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            //
            // epL7TorqueTaperCalculatorToolStripMenuItem
            //
            this.epL7TorqueTaperCalculatorToolStripMenuItem.Name = "epL7TorqueTaperCalculatorToolStripMenuItem";
            this.epL7TorqueTaperCalculatorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epL7TorqueTaperCalculatorToolStripMenuItem.Tag = "7";
            this.epL7TorqueTaperCalculatorToolStripMenuItem.Text = "L&7: Torque Taper Calculator";
            this.epL7TorqueTaperCalculatorToolStripMenuItem.Click += new System.EventHandler(this.epLApplicationsToolStripMenuItem_Click);
            // toolStripSeparator23
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(233, 6);
            // epLAllToolStripMenuItem
            this.epLAllToolStripMenuItem.Name = "epLAllToolStripMenuItem";
            this.epLAllToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.epLAllToolStripMenuItem.Text = "L: &All";
            this.epLAllToolStripMenuItem.Click += new System.EventHandler(this.epLAllToolStripMenuItem_Click);
            //
            // epMThresholdsToolStripMenuItem
            //
            this.epMThresholdsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epM1Threshold1ToolStripMenuItem,
            this.epM2Threshold2ToolStripMenuItem,
            this.epM3Threshold3ToolStripMenuItem,
            this.epM4Threshold4ToolStripMenuItem,
            this.epM5Threshold5ToolStripMenuItem,
            this.epM6Threshold6ToolStripMenuItem,
            this.toolStripSeparator15,
            this.epM7ThresholdLatch7ToolStripMenuItem,
            this.epM8ThresholdLatch8ToolStripMenuItem,
            this.toolStripSeparator22,
            this.epMAllToolStripMenuItem});
            this.epMThresholdsToolStripMenuItem.Name = "epMThresholdsToolStripMenuItem";
            this.epMThresholdsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epMThresholdsToolStripMenuItem.Text = "&M: Thresholds";
            //
            // epM1Threshold1ToolStripMenuItem
            //
            this.epM1Threshold1ToolStripMenuItem.Name = "epM1Threshold1ToolStripMenuItem";
            this.epM1Threshold1ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM1Threshold1ToolStripMenuItem.Tag = "1";
            this.epM1Threshold1ToolStripMenuItem.Text = "M&1: Threshold 1";
            this.epM1Threshold1ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            //
            // epM2Threshold2ToolStripMenuItem
            //
            this.epM2Threshold2ToolStripMenuItem.Name = "epM2Threshold2ToolStripMenuItem";
            this.epM2Threshold2ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM2Threshold2ToolStripMenuItem.Tag = "2";
            this.epM2Threshold2ToolStripMenuItem.Text = "M&2: Threshold 2";
            this.epM2Threshold2ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            //
            // epM3Threshold3ToolStripMenuItem
            //
            this.epM3Threshold3ToolStripMenuItem.Name = "epM3Threshold3ToolStripMenuItem";
            this.epM3Threshold3ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM3Threshold3ToolStripMenuItem.Tag = "3";
            this.epM3Threshold3ToolStripMenuItem.Text = "M&3: Threshold 3";
            this.epM3Threshold3ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            //
            // epM4Threshold4ToolStripMenuItem
            //
            this.epM4Threshold4ToolStripMenuItem.Name = "epM4Threshold4ToolStripMenuItem";
            this.epM4Threshold4ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM4Threshold4ToolStripMenuItem.Tag = "4";
            this.epM4Threshold4ToolStripMenuItem.Text = "M&4: Threshold 4";
            this.epM4Threshold4ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            //
            // epM5Threshold5ToolStripMenuItem
            //
            this.epM5Threshold5ToolStripMenuItem.Name = "epM5Threshold5ToolStripMenuItem";
            this.epM5Threshold5ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM5Threshold5ToolStripMenuItem.Tag = "5";
            this.epM5Threshold5ToolStripMenuItem.Text = "M&5: Threshold 5";
            this.epM5Threshold5ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            //
            // epM6Threshold6ToolStripMenuItem
            //
            this.epM6Threshold6ToolStripMenuItem.Name = "epM6Threshold6ToolStripMenuItem";
            this.epM6Threshold6ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM6Threshold6ToolStripMenuItem.Tag = "6";
            this.epM6Threshold6ToolStripMenuItem.Text = "M&6: Threshold 6";
            this.epM6Threshold6ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            // toolStripSeparator15
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(187, 6);
            //
            // epM7ThresholdLatch7ToolStripMenuItem
            //
            this.epM7ThresholdLatch7ToolStripMenuItem.Name = "epM7ThresholdLatch7ToolStripMenuItem";
            this.epM7ThresholdLatch7ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM7ThresholdLatch7ToolStripMenuItem.Tag = "7";
            this.epM7ThresholdLatch7ToolStripMenuItem.Text = "M&7: Threshold Latch 7";
            this.epM7ThresholdLatch7ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            //
            // epM8ThresholdLatch8ToolStripMenuItem
            //
            this.epM8ThresholdLatch8ToolStripMenuItem.Name = "epM8ThresholdLatch8ToolStripMenuItem";
            this.epM8ThresholdLatch8ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epM8ThresholdLatch8ToolStripMenuItem.Tag = "8";
            this.epM8ThresholdLatch8ToolStripMenuItem.Text = "M&8: Threshold Latch 8";
            this.epM8ThresholdLatch8ToolStripMenuItem.Click += new System.EventHandler(this.epMThresholdToolStripMenuItem_Click);
            // toolStripSeparator22
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(187, 6);
            // epMAllToolStripMenuItem
            this.epMAllToolStripMenuItem.Name = "epMAllToolStripMenuItem";
            this.epMAllToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.epMAllToolStripMenuItem.Text = "M: &All";
            this.epMAllToolStripMenuItem.Click += new System.EventHandler(this.epMAllToolStripMenuItem_Click);
            //
            // epNTimersToolStripMenuItem
            //
            this.epNTimersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epN1Timer1ToolStripMenuItem,
            this.epN2Timer2ToolStripMenuItem,
            this.epN3Timer3ToolStripMenuItem,
            this.epN4Timer4ToolStripMenuItem,
            this.epN5Timer5ToolStripMenuItem,
            this.epN6Timer6ToolStripMenuItem,
            this.toolStripSeparator16,
            this.epNAllToolStripMenuItem});
            this.epNTimersToolStripMenuItem.Name = "epNTimersToolStripMenuItem";
            this.epNTimersToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epNTimersToolStripMenuItem.Text = "&N: Timers";
            //
            // epN1Timer1ToolStripMenuItem
            //
            this.epN1Timer1ToolStripMenuItem.Name = "epN1Timer1ToolStripMenuItem";
            this.epN1Timer1ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epN1Timer1ToolStripMenuItem.Tag = "1";
            this.epN1Timer1ToolStripMenuItem.Text = "N&1: Timer 1";
            this.epN1Timer1ToolStripMenuItem.Click += new System.EventHandler(this.epNTimerToolStripMenuItem_Click);
            //
            // epN2Timer2ToolStripMenuItem
            //
            this.epN2Timer2ToolStripMenuItem.Name = "epN2Timer2ToolStripMenuItem";
            this.epN2Timer2ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epN2Timer2ToolStripMenuItem.Tag = "2";
            this.epN2Timer2ToolStripMenuItem.Text = "N&2: Timer 2";
            this.epN2Timer2ToolStripMenuItem.Click += new System.EventHandler(this.epNTimerToolStripMenuItem_Click);
            //
            // epN3Timer3ToolStripMenuItem
            //
            this.epN3Timer3ToolStripMenuItem.Name = "epN3Timer3ToolStripMenuItem";
            this.epN3Timer3ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epN3Timer3ToolStripMenuItem.Tag = "3";
            this.epN3Timer3ToolStripMenuItem.Text = "N&3: Timer 3";
            this.epN3Timer3ToolStripMenuItem.Click += new System.EventHandler(this.epNTimerToolStripMenuItem_Click);
            //
            // epN4Timer4ToolStripMenuItem
            //
            this.epN4Timer4ToolStripMenuItem.Name = "epN4Timer4ToolStripMenuItem";
            this.epN4Timer4ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epN4Timer4ToolStripMenuItem.Tag = "4";
            this.epN4Timer4ToolStripMenuItem.Text = "N&4: Timer 4";
            this.epN4Timer4ToolStripMenuItem.Click += new System.EventHandler(this.epNTimerToolStripMenuItem_Click);
            //
            // epN5Timer5ToolStripMenuItem
            //
            this.epN5Timer5ToolStripMenuItem.Name = "epN5Timer5ToolStripMenuItem";
            this.epN5Timer5ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epN5Timer5ToolStripMenuItem.Tag = "5";
            this.epN5Timer5ToolStripMenuItem.Text = "N&5: Timer 5";
            this.epN5Timer5ToolStripMenuItem.Click += new System.EventHandler(this.epNTimerToolStripMenuItem_Click);
            //
            // epN6Timer6ToolStripMenuItem
            //
            this.epN6Timer6ToolStripMenuItem.Name = "epN6Timer6ToolStripMenuItem";
            this.epN6Timer6ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epN6Timer6ToolStripMenuItem.Tag = "6";
            this.epN6Timer6ToolStripMenuItem.Text = "N&6: Timer 6";
            this.epN6Timer6ToolStripMenuItem.Click += new System.EventHandler(this.epNTimerToolStripMenuItem_Click);
            // toolStripSeparator16
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(131, 6);
            // epNAllToolStripMenuItem
            this.epNAllToolStripMenuItem.Name = "epNAllToolStripMenuItem";
            this.epNAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.epNAllToolStripMenuItem.Text = "N: &All";
            this.epNAllToolStripMenuItem.Click += new System.EventHandler(this.epNAllToolStripMenuItem_Click);
            //
            // epOLogicGatesToolStripMenuItem
            //
            this.epOLogicGatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epO1LogicGate1ToolStripMenuItem,
            this.epO2LogicGate2ToolStripMenuItem,
            this.epO3LogicGate3ToolStripMenuItem,
            this.epO4LogicGate4ToolStripMenuItem,
            this.epO5LogicGate5ToolStripMenuItem,
            this.epO6LogicGate6ToolStripMenuItem,
            this.toolStripSeparator17,
            this.epOAllToolStripMenuItem});
            this.epOLogicGatesToolStripMenuItem.Name = "epOLogicGatesToolStripMenuItem";
            this.epOLogicGatesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epOLogicGatesToolStripMenuItem.Text = "&O: Logic Gates";
            //
            // epO1LogicGate1ToolStripMenuItem
            //
            this.epO1LogicGate1ToolStripMenuItem.Name = "epO1LogicGate1ToolStripMenuItem";
            this.epO1LogicGate1ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epO1LogicGate1ToolStripMenuItem.Tag = "1";
            this.epO1LogicGate1ToolStripMenuItem.Text = "O&1: Logic Gate 1";
            this.epO1LogicGate1ToolStripMenuItem.Click += new System.EventHandler(this.epOLogicGateToolStripMenuItem_Click);
            //
            // epO2LogicGate2ToolStripMenuItem
            //
            this.epO2LogicGate2ToolStripMenuItem.Name = "epO2LogicGate2ToolStripMenuItem";
            this.epO2LogicGate2ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epO2LogicGate2ToolStripMenuItem.Tag = "2";
            this.epO2LogicGate2ToolStripMenuItem.Text = "O&2: Logic Gate 2";
            this.epO2LogicGate2ToolStripMenuItem.Click += new System.EventHandler(this.epOLogicGateToolStripMenuItem_Click);
            //
            // epO3LogicGate3ToolStripMenuItem
            //
            this.epO3LogicGate3ToolStripMenuItem.Name = "epO3LogicGate3ToolStripMenuItem";
            this.epO3LogicGate3ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epO3LogicGate3ToolStripMenuItem.Tag = "3";
            this.epO3LogicGate3ToolStripMenuItem.Text = "O&3: Logic Gate 3";
            this.epO3LogicGate3ToolStripMenuItem.Click += new System.EventHandler(this.epOLogicGateToolStripMenuItem_Click);
            //
            // epO4LogicGate4ToolStripMenuItem
            //
            this.epO4LogicGate4ToolStripMenuItem.Name = "epO4LogicGate4ToolStripMenuItem";
            this.epO4LogicGate4ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epO4LogicGate4ToolStripMenuItem.Tag = "4";
            this.epO4LogicGate4ToolStripMenuItem.Text = "O&4: Logic Gate 4";
            this.epO4LogicGate4ToolStripMenuItem.Click += new System.EventHandler(this.epOLogicGateToolStripMenuItem_Click);
            //
            // epO5LogicGate5ToolStripMenuItem
            //
            this.epO5LogicGate5ToolStripMenuItem.Name = "epO5LogicGate5ToolStripMenuItem";
            this.epO5LogicGate5ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epO5LogicGate5ToolStripMenuItem.Tag = "5";
            this.epO5LogicGate5ToolStripMenuItem.Text = "O&5: Logic Gate 5";
            this.epO5LogicGate5ToolStripMenuItem.Click += new System.EventHandler(this.epOLogicGateToolStripMenuItem_Click);
            //
            // epO6LogicGate6ToolStripMenuItem
            //
            this.epO6LogicGate6ToolStripMenuItem.Name = "epO6LogicGate6ToolStripMenuItem";
            this.epO6LogicGate6ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epO6LogicGate6ToolStripMenuItem.Tag = "6";
            this.epO6LogicGate6ToolStripMenuItem.Text = "O&6: Logic Gate 6";
            this.epO6LogicGate6ToolStripMenuItem.Click += new System.EventHandler(this.epOLogicGateToolStripMenuItem_Click);
            // toolStripSeparator17
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(157, 6);
            // epOAllToolStripMenuItem
            this.epOAllToolStripMenuItem.Name = "epOAllToolStripMenuItem";
            this.epOAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.epOAllToolStripMenuItem.Text = "O: &All";
            this.epOAllToolStripMenuItem.Click += new System.EventHandler(this.epOAllToolStripMenuItem_Click);
            //
            // epPSwitchesToolStripMenuItem
            //
            this.epPSwitchesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epP1Switch1ToolStripMenuItem,
            this.epP2Switch2ToolStripMenuItem,
            this.epP3Switch3ToolStripMenuItem,
            this.epP4Switch4ToolStripMenuItem,
            this.epP5Switch5ToolStripMenuItem,
            this.epP6Switch6ToolStripMenuItem,
            this.toolStripSeparator18,
            this.epPAllToolStripMenuItem});
            this.epPSwitchesToolStripMenuItem.Name = "epPSwitchesToolStripMenuItem";
            this.epPSwitchesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epPSwitchesToolStripMenuItem.Text = "&P: Switches";
            //
            // epP1Switch1ToolStripMenuItem
            //
            this.epP1Switch1ToolStripMenuItem.Name = "epP1Switch1ToolStripMenuItem";
            this.epP1Switch1ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epP1Switch1ToolStripMenuItem.Tag = "1";
            this.epP1Switch1ToolStripMenuItem.Text = "P&1: Switch 1";
            this.epP1Switch1ToolStripMenuItem.Click += new System.EventHandler(this.epPSwitchToolStripMenuItem_Click);
            //
            // epP2Switch2ToolStripMenuItem
            //
            this.epP2Switch2ToolStripMenuItem.Name = "epP2Switch2ToolStripMenuItem";
            this.epP2Switch2ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epP2Switch2ToolStripMenuItem.Tag = "2";
            this.epP2Switch2ToolStripMenuItem.Text = "P&2: Switch 2";
            this.epP2Switch2ToolStripMenuItem.Click += new System.EventHandler(this.epPSwitchToolStripMenuItem_Click);
            //
            // epP3Switch3ToolStripMenuItem
            //
            this.epP3Switch3ToolStripMenuItem.Name = "epP3Switch3ToolStripMenuItem";
            this.epP3Switch3ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epP3Switch3ToolStripMenuItem.Tag = "3";
            this.epP3Switch3ToolStripMenuItem.Text = "P&3: Switch 3";
            this.epP3Switch3ToolStripMenuItem.Click += new System.EventHandler(this.epPSwitchToolStripMenuItem_Click);
            //
            // epP4Switch4ToolStripMenuItem
            //
            this.epP4Switch4ToolStripMenuItem.Name = "epP4Switch4ToolStripMenuItem";
            this.epP4Switch4ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epP4Switch4ToolStripMenuItem.Tag = "4";
            this.epP4Switch4ToolStripMenuItem.Text = "P&4: Switch 4";
            this.epP4Switch4ToolStripMenuItem.Click += new System.EventHandler(this.epPSwitchToolStripMenuItem_Click);
            //
            // epP5Switch5ToolStripMenuItem
            //
            this.epP5Switch5ToolStripMenuItem.Name = "epP5Switch5ToolStripMenuItem";
            this.epP5Switch5ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epP5Switch5ToolStripMenuItem.Tag = "5";
            this.epP5Switch5ToolStripMenuItem.Text = "P&5: Switch 5";
            this.epP5Switch5ToolStripMenuItem.Click += new System.EventHandler(this.epPSwitchToolStripMenuItem_Click);
            //
            // epP6Switch6ToolStripMenuItem
            //
            this.epP6Switch6ToolStripMenuItem.Name = "epP6Switch6ToolStripMenuItem";
            this.epP6Switch6ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epP6Switch6ToolStripMenuItem.Tag = "6";
            this.epP6Switch6ToolStripMenuItem.Text = "P&6: Switch 6";
            this.epP6Switch6ToolStripMenuItem.Click += new System.EventHandler(this.epPSwitchToolStripMenuItem_Click);
            // toolStripSeparator18
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(134, 6);
            // epPAllToolStripMenuItem
            this.epPAllToolStripMenuItem.Name = "epPAllToolStripMenuItem";
            this.epPAllToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.epPAllToolStripMenuItem.Text = "P: &All";
            this.epPAllToolStripMenuItem.Click += new System.EventHandler(this.epPAllToolStripMenuItem_Click);
            //
            // epQInternalLinksToolStripMenuItem
            //
            this.epQInternalLinksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epQ1InternalLinkGroup1ToolStripMenuItem,
            this.epQ2InternalLinkGroup2ToolStripMenuItem,
            this.epQ3InternalLinksGroup3ToolStripMenuItem,
            this.toolStripSeparator19,
            this.epQAllToolStripMenuItem});
            this.epQInternalLinksToolStripMenuItem.Name = "epQInternalLinksToolStripMenuItem";
            this.epQInternalLinksToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epQInternalLinksToolStripMenuItem.Text = "&Q: Internal Links";
            //
            // epQ1InternalLinkGroup1ToolStripMenuItem
            //
            this.epQ1InternalLinkGroup1ToolStripMenuItem.Name = "epQ1InternalLinkGroup1ToolStripMenuItem";
            this.epQ1InternalLinkGroup1ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.epQ1InternalLinkGroup1ToolStripMenuItem.Tag = "1";
            this.epQ1InternalLinkGroup1ToolStripMenuItem.Text = "Q&1: Internal Links (Group 1)";
            this.epQ1InternalLinkGroup1ToolStripMenuItem.Click += new System.EventHandler(this.epQInternalLinkGroupToolStripMenuItem_Click);
            //
            // epQ2InternalLinkGroup2ToolStripMenuItem
            //
            this.epQ2InternalLinkGroup2ToolStripMenuItem.Name = "epQ2InternalLinkGroup2ToolStripMenuItem";
            this.epQ2InternalLinkGroup2ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.epQ2InternalLinkGroup2ToolStripMenuItem.Tag = "2";
            this.epQ2InternalLinkGroup2ToolStripMenuItem.Text = "Q&2: Internal Links (Group 2)";
            this.epQ2InternalLinkGroup2ToolStripMenuItem.Click += new System.EventHandler(this.epQInternalLinkGroupToolStripMenuItem_Click);
            //
            // epQ3InternalLinksGroup3ToolStripMenuItem
            //
            this.epQ3InternalLinksGroup3ToolStripMenuItem.Name = "epQ3InternalLinksGroup3ToolStripMenuItem";
            this.epQ3InternalLinksGroup3ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.epQ3InternalLinksGroup3ToolStripMenuItem.Tag = "3";
            this.epQ3InternalLinksGroup3ToolStripMenuItem.Text = "Q&3: Internal Links (Group 3)";
            this.epQ3InternalLinksGroup3ToolStripMenuItem.Click += new System.EventHandler(this.epQInternalLinkGroupToolStripMenuItem_Click);
            // toolStripSeparator19
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(215, 6);
            // epQAllToolStripMenuItem
            this.epQAllToolStripMenuItem.Name = "epQAllToolStripMenuItem";
            this.epQAllToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.epQAllToolStripMenuItem.Text = "Q: &All";
            this.epQAllToolStripMenuItem.Click += new System.EventHandler(this.epQAllToolStripMenuItem_Click);
            //
            // epRCommunicationsToolStripMenuItem
            //
            this.epRCommunicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epR1PortAUSBToolStripMenuItem,
            this.epR2PortBKeypadToolStripMenuItem,
            this.epR3PortC422485ToolStripMenuItem,
            this.toolStripSeparator20,
            this.epRAllToolStripMenuItem});
            this.epRCommunicationsToolStripMenuItem.Name = "epRCommunicationsToolStripMenuItem";
            this.epRCommunicationsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epRCommunicationsToolStripMenuItem.Text = "&R: Communications";
            //
            // epR1PortAUSBToolStripMenuItem
            //
            this.epR1PortAUSBToolStripMenuItem.Name = "epR1PortAUSBToolStripMenuItem";
            this.epR1PortAUSBToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.epR1PortAUSBToolStripMenuItem.Text = "R&1: Port A (USB)";
            this.epR1PortAUSBToolStripMenuItem.Click += new System.EventHandler(this.epR1PortAUSBToolStripMenuItem_Click);
            //
            // epR2PortBKeypadToolStripMenuItem
            //
            this.epR2PortBKeypadToolStripMenuItem.Name = "epR2PortBKeypadToolStripMenuItem";
            this.epR2PortBKeypadToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.epR2PortBKeypadToolStripMenuItem.Text = "R2: Port B (Keypad)";
            this.epR2PortBKeypadToolStripMenuItem.Click += new System.EventHandler(this.epR2PortBKeypadToolStripMenuItem_Click);
            //
            // epR3PortC422485ToolStripMenuItem
            //
            this.epR3PortC422485ToolStripMenuItem.Name = "epR3PortC422485ToolStripMenuItem";
            this.epR3PortC422485ToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.epR3PortC422485ToolStripMenuItem.Text = "R&3: Port C (422/485/Ethernet)";
            this.epR3PortC422485ToolStripMenuItem.Click += new System.EventHandler(this.epR3PortC422485ToolStripMenuItem_Click);
            // toolStripSeparator20
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(224, 6);
            // epRAllToolStripMenuItem
            this.epRAllToolStripMenuItem.Name = "epRAllToolStripMenuItem";
            this.epRAllToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.epRAllToolStripMenuItem.Text = "R: &All";
            this.epRAllToolStripMenuItem.Click += new System.EventHandler(this.epRAllToolStripMenuItem_Click);
            //
            // epSZeroSpeedToolStripMenuItem
            //
            this.epSZeroSpeedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epS1ZeroSpeedToolStripMenuItem});
            this.epSZeroSpeedToolStripMenuItem.Name = "epSZeroSpeedToolStripMenuItem";
            this.epSZeroSpeedToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epSZeroSpeedToolStripMenuItem.Text = "&S: Zero Speed";
            //
            // epS1ZeroSpeedToolStripMenuItem
            //
            this.epS1ZeroSpeedToolStripMenuItem.Name = "epS1ZeroSpeedToolStripMenuItem";
            this.epS1ZeroSpeedToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.epS1ZeroSpeedToolStripMenuItem.Text = "S&1: Zero Speed";
            this.epS1ZeroSpeedToolStripMenuItem.Click += new System.EventHandler(this.epS1ZeroSpeedToolStripMenuItem_Click);
            //
            // epTSystemToolStripMenuItem
            //
            this.epTSystemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epT1SystemStatusToolStripMenuItem,
            this.epT2SystemOptionsToolStripMenuItem,
            this.toolStripSeparator21,
            this.epTAllToolStripMenuItem});
            this.epTSystemToolStripMenuItem.Name = "epTSystemToolStripMenuItem";
            this.epTSystemToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epTSystemToolStripMenuItem.Text = "&T: System";
            //
            // epT1SystemStatusToolStripMenuItem
            //
            this.epT1SystemStatusToolStripMenuItem.Name = "epT1SystemStatusToolStripMenuItem";
            this.epT1SystemStatusToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.epT1SystemStatusToolStripMenuItem.Text = "T&1: System Status";
            this.epT1SystemStatusToolStripMenuItem.Click += new System.EventHandler(this.epT1SystemStatusToolStripMenuItem_Click);
            //
            // epT2SystemOptionsToolStripMenuItem
            //
            this.epT2SystemOptionsToolStripMenuItem.Name = "epT2SystemOptionsToolStripMenuItem";
            this.epT2SystemOptionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.epT2SystemOptionsToolStripMenuItem.Text = "T&2: System Options";
            this.epT2SystemOptionsToolStripMenuItem.Click += new System.EventHandler(this.epT2SystemOptionsToolStripMenuItem_Click);
            // toolStripSeparator21
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(172, 6);
            // epTAllToolStripMenuItem
            this.epTAllToolStripMenuItem.Name = "epTAllToolStripMenuItem";
            this.epTAllToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.epTAllToolStripMenuItem.Text = "T: &All";
            this.epTAllToolStripMenuItem.Click += new System.EventHandler(this.epTAllToolStripMenuItem_Click);
            //
            // epUAuxiliaryToolStripMenuItem
            //
            this.epUAuxiliaryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.epU1AuxiliaryToolStripMenuItem});
            this.epUAuxiliaryToolStripMenuItem.Name = "epUAuxiliaryToolStripMenuItem";
            this.epUAuxiliaryToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.epUAuxiliaryToolStripMenuItem.Text = "&U: Auxiliary";
            //
            // epU1AuxiliaryToolStripMenuItem
            //
            this.epU1AuxiliaryToolStripMenuItem.Name = "epU1AuxiliaryToolStripMenuItem";
            this.epU1AuxiliaryToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.epU1AuxiliaryToolStripMenuItem.Text = "U&1: Auxiliary";
            this.epU1AuxiliaryToolStripMenuItem.Click += new System.EventHandler(this.epU1AuxiliaryToolStripMenuItem_Click);
            //
            // CortexLTToolStripMenuItem
            //
            this.CortexLTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ltSaveToolStripMenuItem,
            this.toolStripSeparator48,
            this.ltCheckoutToolStripMenuItem,
            this.LTChangeModelVersionToolStripMenuItem,
            this.CortexLTV2parametersToolStripMenuItem,
            this.LTapplicationBuilderWizardToolStripMenuItem,
            this.toolStripSeparator25,
            this.LtAOptionsToolStripMenuItem,
            this.LtBDigitalInputsToolStripMenuItem,
            this.LtCAnalogInputsToolStripMenuItem,
            this.LtDDigitalOutputsToolStripMenuItem,
            this.LtEAnalogOutputsToolStripMenuItem,
            this.LtHStartStopLogicToolStripMenuItem,
            this.LtJRampsToolStripMenuItem,
            this.kFaultsToolStripMenuItem,
            this.LtLApplicationsToolStripMenuItem,
            this.LtMThresholdsToolStripMenuItem,
            this.LtNTimersToolStripMenuItem,
            this.LtOLogicGatesToolStripMenuItem,
            this.LtpSwitchesToolStripMenuItem,
            this.LtqInternalLinksToolStripMenuItem,
            this.LtrCommunicationsToolStripMenuItem,
            this.LttSystemToolStripMenuItem,
            this.LtUAuxToolStripMenuItem,
            this.LtySumToolStripMenuItem,
            this.LtzProcessingOrderToolStripMenuItem});
            this.CortexLTToolStripMenuItem.Name = "CortexLTToolStripMenuItem";
            this.CortexLTToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.CortexLTToolStripMenuItem.Text = "&Cortex LT";
            //
            // ltSaveToolStripMenuItem
            //
            this.ltSaveToolStripMenuItem.Enabled = false;
            this.ltSaveToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.save;
            this.ltSaveToolStripMenuItem.Name = "ltSaveToolStripMenuItem";
            this.ltSaveToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.ltSaveToolStripMenuItem.Text = "Save";
            this.ltSaveToolStripMenuItem.Click += new System.EventHandler(this.ltSaveToolStripMenuItem_Click);
            // toolStripSeparator48
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            this.toolStripSeparator48.Size = new System.Drawing.Size(201, 6);
            //
            // ltCheckoutToolStripMenuItem
            //
            this.ltCheckoutToolStripMenuItem.Name = "ltCheckoutToolStripMenuItem";
            this.ltCheckoutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.ltCheckoutToolStripMenuItem.Text = "Checkout...";
            this.ltCheckoutToolStripMenuItem.Visible = false;
            this.ltCheckoutToolStripMenuItem.Click += new System.EventHandler(this.ltCheckoutToolStripMenuItem_Click);
            //
            // LTChangeModelVersionToolStripMenuItem
            //
            this.LTChangeModelVersionToolStripMenuItem.Name = "LTChangeModelVersionToolStripMenuItem";
            this.LTChangeModelVersionToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LTChangeModelVersionToolStripMenuItem.Text = "Change Model/Version...";
            this.LTChangeModelVersionToolStripMenuItem.Click += new System.EventHandler(this.ChangeModelVersionToolStripMenuItem_Click);
            //
            // CortexLTV2parametersToolStripMenuItem
            //
            this.CortexLTV2parametersToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.list2;
            this.CortexLTV2parametersToolStripMenuItem.Name = "CortexLTV2parametersToolStripMenuItem";
            this.CortexLTV2parametersToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.CortexLTV2parametersToolStripMenuItem.Text = "Parameters...";
            this.CortexLTV2parametersToolStripMenuItem.Click += new System.EventHandler(this.ParametersToolStripMenuItem_Click);
            //
            // LTapplicationBuilderWizardToolStripMenuItem
            //
            this.LTapplicationBuilderWizardToolStripMenuItem.Name = "LTapplicationBuilderWizardToolStripMenuItem";
            this.LTapplicationBuilderWizardToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LTapplicationBuilderWizardToolStripMenuItem.Text = "Application Builder...";
            this.LTapplicationBuilderWizardToolStripMenuItem.Click += new System.EventHandler(this.LTapplicationBuilderWizardToolStripMenuItem_Click);
            //
            // toolStripSeparator25
            //
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(201, 6);
            //
            // LtAOptionsToolStripMenuItem
            //
            this.LtAOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtA1OptionsToolStripMenuItem});
            this.LtAOptionsToolStripMenuItem.Name = "LtAOptionsToolStripMenuItem";
            this.LtAOptionsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtAOptionsToolStripMenuItem.Text = "&A: Options";
            //
            // LtA1OptionsToolStripMenuItem
            //
            this.LtA1OptionsToolStripMenuItem.Name = "LtA1OptionsToolStripMenuItem";
            this.LtA1OptionsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.LtA1OptionsToolStripMenuItem.Text = "A&1: Options";
            this.LtA1OptionsToolStripMenuItem.Click += new System.EventHandler(this.LtA1OptionsToolStripMenuItem_Click);
            //
            // LtBDigitalInputsToolStripMenuItem
            //
            this.LtBDigitalInputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtB1DigitalInput1ToolStripMenuItem,
            this.LtB2DigitalInput2ToolStripMenuItem,
            this.LtB3DigitalInput3ToolStripMenuItem,
            this.LtB4DigitalInput4ToolStripMenuItem,
            this.LtB5DigitalInput5ToolStripMenuItem,
            this.toolStripSeparator40,
            this.LtB6FrequencyInput1ToolStripMenuItem,
            this.LtB7FrequencyInput2ToolStripMenuItem,
            this.toolStripSeparator26,
            this.LtBAllToolStripMenuItem});
            this.LtBDigitalInputsToolStripMenuItem.Name = "LtBDigitalInputsToolStripMenuItem";
            this.LtBDigitalInputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtBDigitalInputsToolStripMenuItem.Text = "&B: Digital Inputs";
            //
            // LtB1DigitalInput1ToolStripMenuItem
            //
            this.LtB1DigitalInput1ToolStripMenuItem.Name = "LtB1DigitalInput1ToolStripMenuItem";
            this.LtB1DigitalInput1ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB1DigitalInput1ToolStripMenuItem.Tag = "1";
            this.LtB1DigitalInput1ToolStripMenuItem.Text = "B&1: Digital Input 1";
            this.LtB1DigitalInput1ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            //
            // LtB2DigitalInput2ToolStripMenuItem
            //
            this.LtB2DigitalInput2ToolStripMenuItem.Name = "LtB2DigitalInput2ToolStripMenuItem";
            this.LtB2DigitalInput2ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB2DigitalInput2ToolStripMenuItem.Tag = "2";
            this.LtB2DigitalInput2ToolStripMenuItem.Text = "B&2: Digital Input 2";
            this.LtB2DigitalInput2ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            //
            // LtB3DigitalInput3ToolStripMenuItem
            //
            this.LtB3DigitalInput3ToolStripMenuItem.Name = "LtB3DigitalInput3ToolStripMenuItem";
            this.LtB3DigitalInput3ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB3DigitalInput3ToolStripMenuItem.Tag = "3";
            this.LtB3DigitalInput3ToolStripMenuItem.Text = "B&3: Digital Input 3";
            this.LtB3DigitalInput3ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            //
            // LtB4DigitalInput4ToolStripMenuItem
            //
            this.LtB4DigitalInput4ToolStripMenuItem.Name = "LtB4DigitalInput4ToolStripMenuItem";
            this.LtB4DigitalInput4ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB4DigitalInput4ToolStripMenuItem.Tag = "4";
            this.LtB4DigitalInput4ToolStripMenuItem.Text = "B&4: Digital Input 4";
            this.LtB4DigitalInput4ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            //
            // LtB5DigitalInput5ToolStripMenuItem
            //
            this.LtB5DigitalInput5ToolStripMenuItem.Name = "LtB5DigitalInput5ToolStripMenuItem";
            this.LtB5DigitalInput5ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB5DigitalInput5ToolStripMenuItem.Tag = "5";
            this.LtB5DigitalInput5ToolStripMenuItem.Text = "B&5: Digital Input 5";
            this.LtB5DigitalInput5ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            // toolStripSeparator40
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(185, 6);
            //
            // LtB6FrequencyInput1ToolStripMenuItem
            //
            this.LtB6FrequencyInput1ToolStripMenuItem.Name = "LtB6FrequencyInput1ToolStripMenuItem";
            this.LtB6FrequencyInput1ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB6FrequencyInput1ToolStripMenuItem.Tag = "6";
            this.LtB6FrequencyInput1ToolStripMenuItem.Text = "B6: Frequency Input 1";
            this.LtB6FrequencyInput1ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            //
            // LtB7FrequencyInput2ToolStripMenuItem
            //
            this.LtB7FrequencyInput2ToolStripMenuItem.Name = "LtB7FrequencyInput2ToolStripMenuItem";
            this.LtB7FrequencyInput2ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtB7FrequencyInput2ToolStripMenuItem.Tag = "7";
            this.LtB7FrequencyInput2ToolStripMenuItem.Text = "B7: Frequency Input 2";
            this.LtB7FrequencyInput2ToolStripMenuItem.Click += new System.EventHandler(this.LtB1DigitalInputToolStripMenuItem_Click);
            // toolStripSeparator26
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(185, 6);
            //
            // LtBAllToolStripMenuItem
            //
            this.LtBAllToolStripMenuItem.Name = "LtBAllToolStripMenuItem";
            this.LtBAllToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.LtBAllToolStripMenuItem.Text = "B: &All";
            this.LtBAllToolStripMenuItem.Click += new System.EventHandler(this.LtBAllToolStripMenuItem_Click);
            //
            // LtCAnalogInputsToolStripMenuItem
            //
            this.LtCAnalogInputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtC1AnalogInput1ToolStripMenuItem,
            this.LtC2AnalogInput2ToolStripMenuItem,
            this.LtC3AnalogInput3ToolStripMenuItem,
            this.LtC4AnalogInput4ToolStripMenuItem,
            this.toolStripSeparator27,
            this.LtCAllToolStripMenuItem});
            this.LtCAnalogInputsToolStripMenuItem.Name = "LtCAnalogInputsToolStripMenuItem";
            this.LtCAnalogInputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtCAnalogInputsToolStripMenuItem.Text = "&C: Analog Inputs";
            //
            // LtC1AnalogInput1ToolStripMenuItem
            //
            this.LtC1AnalogInput1ToolStripMenuItem.Name = "LtC1AnalogInput1ToolStripMenuItem";
            this.LtC1AnalogInput1ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.LtC1AnalogInput1ToolStripMenuItem.Tag = "1";
            this.LtC1AnalogInput1ToolStripMenuItem.Text = "C&1: Analog Input 1";
            this.LtC1AnalogInput1ToolStripMenuItem.Click += new System.EventHandler(this.LtCAnalogInputToolStripMenuItem_Click);
            //
            // LtC2AnalogInput2ToolStripMenuItem
            //
            this.LtC2AnalogInput2ToolStripMenuItem.Name = "LtC2AnalogInput2ToolStripMenuItem";
            this.LtC2AnalogInput2ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.LtC2AnalogInput2ToolStripMenuItem.Tag = "2";
            this.LtC2AnalogInput2ToolStripMenuItem.Text = "C&2: Analog Input 2";
            this.LtC2AnalogInput2ToolStripMenuItem.Click += new System.EventHandler(this.LtCAnalogInputToolStripMenuItem_Click);
            //
            // LtC3AnalogInput3ToolStripMenuItem
            //
            this.LtC3AnalogInput3ToolStripMenuItem.Name = "LtC3AnalogInput3ToolStripMenuItem";
            this.LtC3AnalogInput3ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.LtC3AnalogInput3ToolStripMenuItem.Tag = "3";
            this.LtC3AnalogInput3ToolStripMenuItem.Text = "C&3: Analog Input 3";
            this.LtC3AnalogInput3ToolStripMenuItem.Click += new System.EventHandler(this.LtCAnalogInputToolStripMenuItem_Click);
            //
            // LtC4AnalogInput4ToolStripMenuItem
            //
            this.LtC4AnalogInput4ToolStripMenuItem.Name = "LtC4AnalogInput4ToolStripMenuItem";
            this.LtC4AnalogInput4ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.LtC4AnalogInput4ToolStripMenuItem.Tag = "4";
            this.LtC4AnalogInput4ToolStripMenuItem.Text = "C&4: Analog Input 4";
            this.LtC4AnalogInput4ToolStripMenuItem.Click += new System.EventHandler(this.LtCAnalogInputToolStripMenuItem_Click);
            // toolStripSeparator27
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(169, 6);
            //
            // LtCAllToolStripMenuItem
            //
            this.LtCAllToolStripMenuItem.Name = "LtCAllToolStripMenuItem";
            this.LtCAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.LtCAllToolStripMenuItem.Text = "C: &All";
            this.LtCAllToolStripMenuItem.Click += new System.EventHandler(this.LtCAllToolStripMenuItem_Click);
            //
            // LtDDigitalOutputsToolStripMenuItem
            //
            this.LtDDigitalOutputsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LtD1RelayOutput1ToolStripMenuItem,
            this.LtD2RelayOutput2ToolStripMenuItem,
            this.toolStripSeparator41,
            this.LtD3FreqDigitalOutput1ToolStripMenuItem,
            this.LtD4FreqDigitalOutput2ToolStripMenuItem,
            this.toolStripSeparator42,
            this.LtD5RunLEDToolStripMenuItem,
            this.LtD6AlarmFaultLEDToolStripMenuItem,
            this.toolStripSeparator28,
            this.LtDAllToolStripMenuItem});
            this.LtDDigitalOutputsToolStripMenuItem.Name = "LtDDigitalOutputsToolStripMenuItem";
            this.LtDDigitalOutputsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.LtDDigitalOutputsToolStripMenuItem.Text = "&D: Digital Outputs";
            //
            // LtD1RelayOutput1ToolStripMenuItem
            //
            this.LtD1RelayOutput1ToolStripMenuItem.Name = "LtD1RelayOutput1ToolStripMenuItem";
        }
    }
}
