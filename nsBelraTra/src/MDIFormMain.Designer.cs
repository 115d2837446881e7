namespace nsBelraTra {
    public partial class MDIFormMain : global::System.Windows.Forms.Form {
        private void InitializeComponent() {
            components = new global::System.ComponentModel.Container();
            menuStripMain = new global::System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            newToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            deviceSelectionToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            saveToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            saveAsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            closeToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            notesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator47 = new global::System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            optionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            communicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            viewToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolbarToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            EliteProToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epFaultResetToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epSaveDriveToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
            epCheckoutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epChangeModelVersionToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epQuickStatusToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epParametersToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            epAOptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epA1OptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem5 = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem6 = new global::System.Windows.Forms.ToolStripMenuItem();
            epBDigitalInput1ToolStripMenuItem7 = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator44 = new global::System.Windows.Forms.ToolStripSeparator();
            epB8FrequencyInputToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new global::System.Windows.Forms.ToolStripSeparator();
            epBxAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epCAnalogInputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epC1AnalogInput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epC2AnalogInput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epC3AnalogInput3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epC4AnalogInput4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epC5AnalogInput5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new global::System.Windows.Forms.ToolStripSeparator();
            epCAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epDRelayOutputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epD1RelayOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epD2RelayOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epD3RelayOutput3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator45 = new global::System.Windows.Forms.ToolStripSeparator();
            epD4FreqDigitalOutputToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator46 = new global::System.Windows.Forms.ToolStripSeparator();
            epD5AuxLEDOutputToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new global::System.Windows.Forms.ToolStripSeparator();
            epDAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epEAnalogOutputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epE1AnalogOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epE2AnalogOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new global::System.Windows.Forms.ToolStripSeparator();
            epEallToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epFMotorDataToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epF1MotorDataToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epF2TachometerDataToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epF3EncoderDataToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new global::System.Windows.Forms.ToolStripSeparator();
            epFAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epGControlLoopsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epG1CurrentLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epG2VelocityLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epG3FieldLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new global::System.Windows.Forms.ToolStripSeparator();
            epGAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epHStartStopLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epH1RemoteLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epH2LocalLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new global::System.Windows.Forms.ToolStripSeparator();
            epHAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epISetpointsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epI1SetpointsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epI2SetpointSumToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new global::System.Windows.Forms.ToolStripSeparator();
            epIAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epJRampToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epJ1Ramp1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epJ2Ramp2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator13 = new global::System.Windows.Forms.ToolStripSeparator();
            epJAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epKFaultLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epK1FaultOptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epK2FaultStatusToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epK3FaultLogToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epK4FaultCaptureToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator14 = new global::System.Windows.Forms.ToolStripSeparator();
            epKAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epLApplicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL1AuxPIDLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL2DiameterCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL3RollSpeedCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL4TaperTensionCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL5TorqueCalculatorCTCWToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL6MOPMotorOperatedPotToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epL7TorqueTaperCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator23 = new global::System.Windows.Forms.ToolStripSeparator();
            epLAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epMThresholdsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM1Threshold1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM2Threshold2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM3Threshold3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM4Threshold4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM5Threshold5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM6Threshold6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator15 = new global::System.Windows.Forms.ToolStripSeparator();
            epM7ThresholdLatch7ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epM8ThresholdLatch8ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator22 = new global::System.Windows.Forms.ToolStripSeparator();
            epMAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epNTimersToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epN1Timer1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epN2Timer2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epN3Timer3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epN4Timer4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epN5Timer5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epN6Timer6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator16 = new global::System.Windows.Forms.ToolStripSeparator();
            epNAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epOLogicGatesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epO1LogicGate1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epO2LogicGate2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epO3LogicGate3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epO4LogicGate4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epO5LogicGate5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epO6LogicGate6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator17 = new global::System.Windows.Forms.ToolStripSeparator();
            epOAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epPSwitchesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epP1Switch1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epP2Switch2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epP3Switch3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epP4Switch4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epP5Switch5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epP6Switch6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator18 = new global::System.Windows.Forms.ToolStripSeparator();
            epPAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epQInternalLinksToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epQ1InternalLinkGroup1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epQ2InternalLinkGroup2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epQ3InternalLinksGroup3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator19 = new global::System.Windows.Forms.ToolStripSeparator();
            epQAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epRCommunicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epR1PortAUSBToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epR2PortBKeypadToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epR3PortC422485ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator20 = new global::System.Windows.Forms.ToolStripSeparator();
            epRAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epSZeroSpeedToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epS1ZeroSpeedToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epTSystemToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epT1SystemStatusToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epT2SystemOptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator21 = new global::System.Windows.Forms.ToolStripSeparator();
            epTAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epUAuxiliaryToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            epU1AuxiliaryToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            CortexLTToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            ltSaveToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator48 = new global::System.Windows.Forms.ToolStripSeparator();
            ltCheckoutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LTChangeModelVersionToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            CortexLTV2parametersToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LTapplicationBuilderWizardToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator25 = new global::System.Windows.Forms.ToolStripSeparator();
            LtAOptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtA1OptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtBDigitalInputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtB1DigitalInput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtB2DigitalInput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtB3DigitalInput3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtB4DigitalInput4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtB5DigitalInput5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator40 = new global::System.Windows.Forms.ToolStripSeparator();
            LtB6FrequencyInput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtB7FrequencyInput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator26 = new global::System.Windows.Forms.ToolStripSeparator();
            LtBAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtCAnalogInputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtC1AnalogInput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtC2AnalogInput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtC3AnalogInput3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtC4AnalogInput4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator27 = new global::System.Windows.Forms.ToolStripSeparator();
            LtCAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtDDigitalOutputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtD1RelayOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtD2RelayOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator41 = new global::System.Windows.Forms.ToolStripSeparator();
            LtD3FreqDigitalOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtD4FreqDigitalOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator42 = new global::System.Windows.Forms.ToolStripSeparator();
            LtD5RunLEDToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtD6AlarmFaultLEDToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator28 = new global::System.Windows.Forms.ToolStripSeparator();
            LtDAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtEAnalogOutputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtE1AnalogOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtE2AnalogOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator33 = new global::System.Windows.Forms.ToolStripSeparator();
            LtEAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtHStartStopLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtH1StartStopLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtJRampsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtJ1Ramp1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtJ2Ramp2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator29 = new global::System.Windows.Forms.ToolStripSeparator();
            LtJAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            kFaultsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            k1FaultsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtLApplicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL1LengthCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL2DiameterCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL3RollSpeedCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL4TaperTensionCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL5TorqueCTCWCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL6PIDLoop1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL7PIDLoop2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL8TurretWinderLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtL9BrakeToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator30 = new global::System.Windows.Forms.ToolStripSeparator();
            LtLAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtMThresholdsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtM1Threshold1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtM2Threshold2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtM3Threshold3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtM4Threshold4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator31 = new global::System.Windows.Forms.ToolStripSeparator();
            LtMAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtNTimersToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtN1Timer1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtN2Timer2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtN3Timer3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtN4Timer4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator32 = new global::System.Windows.Forms.ToolStripSeparator();
            LtNAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtOLogicGatesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtO1LogicGate1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtO2LogicGate2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtO3LogicGate3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtO4LogicGate4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator35 = new global::System.Windows.Forms.ToolStripSeparator();
            LtOAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtpSwitchesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltp1Switch1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltp2Switch2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltp3Switch3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltp4Switch4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator43 = new global::System.Windows.Forms.ToolStripSeparator();
            Ltp5RefSelect1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltp6RefSelect2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator36 = new global::System.Windows.Forms.ToolStripSeparator();
            pAllToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            LtqInternalLinksToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltq1InternalLinksToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltq2InternalLinksGroup2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltq3InternalLinksGroup3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator37 = new global::System.Windows.Forms.ToolStripSeparator();
            LtqAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtrCommunicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltr1ComAToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltr2ComBToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltr3ComCToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltr4ComDToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator38 = new global::System.Windows.Forms.ToolStripSeparator();
            LtrAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LttSystemToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtT1SystemToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtUAuxToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtU1AuxToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtU2GeneralToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator34 = new global::System.Windows.Forms.ToolStripSeparator();
            LtUAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtySumToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Lty1Sum1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Lty2Sum2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator39 = new global::System.Windows.Forms.ToolStripSeparator();
            LtyAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            LtzProcessingOrderToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            Ltz1ProcessingOrderToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            TrooperProToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpFaultResetToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpSaveDriveToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator65 = new global::System.Windows.Forms.ToolStripSeparator();
            tpCheckoutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpChangeModelVersionToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpParametersToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator49 = new global::System.Windows.Forms.ToolStripSeparator();
            tpA1OptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            a1OptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            bDigitalInputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpBDigitalInputToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            tpBDigitalInputToolStripMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            tpBDigitalInputToolStripMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            tpBDigitalInputToolStripMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            tpBDigitalInputToolStripMenuItem5 = new global::System.Windows.Forms.ToolStripMenuItem();
            tpB6FrequencyInputToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator50 = new global::System.Windows.Forms.ToolStripSeparator();
            tpBxAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpCAnalogInputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpC1AnalogInput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpC2AnalogInput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator51 = new global::System.Windows.Forms.ToolStripSeparator();
            tpCAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpDRelayOutputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpD1RelayOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpD2RelayOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator52 = new global::System.Windows.Forms.ToolStripSeparator();
            tpDAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tAnalogOutputsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpE1AnalogOutput1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpE2AnalogOutput2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator53 = new global::System.Windows.Forms.ToolStripSeparator();
            tpEAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpFMotorDataToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpF1MotorDataToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpGControlLoopsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpG1CurrentLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpG2VelocityLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator66 = new global::System.Windows.Forms.ToolStripSeparator();
            tpGAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpHStartStopLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpH1RemoteLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpH2LocalLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator60 = new global::System.Windows.Forms.ToolStripSeparator();
            hAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpISetpointsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpI1SetpointsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpI2SetpointSumToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator61 = new global::System.Windows.Forms.ToolStripSeparator();
            tpIAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpJRampToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpJ1Ramp1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpJ2Ramp2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator63 = new global::System.Windows.Forms.ToolStripSeparator();
            tpJAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpKFaultLogicToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpK1FaultOptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpK2FaultStatusToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpK3FaultLogToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpK4FaultCaptureToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator64 = new global::System.Windows.Forms.ToolStripSeparator();
            tpKAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpLApplicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL1AuxPIDLoopToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL2DiameterCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL3RollSpeedCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL4TaperTensionCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL5TorqueCalculatorCTCWToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL6MOPMotorOperatedPotToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpL7TorqueTaperCalculatorToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator67 = new global::System.Windows.Forms.ToolStripSeparator();
            tpLAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpMThresholdsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpM1Threshold1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpM2Threshold2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpM3Threshold3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpM4Threshold4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpM5Threshold5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpM6Threshold6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator54 = new global::System.Windows.Forms.ToolStripSeparator();
            tpMAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpNTimersToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpN1Timer1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpN2Timer2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpN3Timer3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpN4Timer4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpN5Timer5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpN6Timer6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator55 = new global::System.Windows.Forms.ToolStripSeparator();
            tpNAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpOLogicGatesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpO1LogicGate1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpO2LogicGate2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpO3LogicGate3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpO4LogicGate4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpO5LogicGate5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpO6LogicGate6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator56 = new global::System.Windows.Forms.ToolStripSeparator();
            tpOAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpPSwitchesToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpP1Switch1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpP2Switch2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpP3Switch3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpP4Switch4ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpP5Switch5ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpP6Switch6ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator57 = new global::System.Windows.Forms.ToolStripSeparator();
            tpPAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpQInternalLinksToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpQ1InternalLinkGroup1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpQ2InternalLinkGroup2ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpQ3InternalLinkGroup3ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator58 = new global::System.Windows.Forms.ToolStripSeparator();
            tpQAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpRCommunicationsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpR1PortAUSBToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpR2PortBOptionToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator59 = new global::System.Windows.Forms.ToolStripSeparator();
            tpRAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpSZeroSpeedToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpS1ZeroSpeedToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpTSystemToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpT1SystemStatusToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpT2SystemOptionsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator62 = new global::System.Windows.Forms.ToolStripSeparator();
            tpTAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpUAuxiliaryToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tpU1AuxiliaryToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            onlineToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            commStatisticsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            oscilloscopeToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator24 = new global::System.Windows.Forms.ToolStripSeparator();
            windowsDeviceManagerToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            driverInstallationToolToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            upgradeFirmwareToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            WindowToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            closeAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            arrangeToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            cascadeToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            tileHorizontallyToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            tileVerticallyToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            DeviceManualToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            statusStrip1 = new global::System.Windows.Forms.StatusStrip();
            toolStripOnlineLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            toolStripDeviceNameLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            toolStripModelNumberLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            toolStripSoftwareFirmwareVersionLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            toolStripCommStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            saveFileDialog1 = new global::System.Windows.Forms.SaveFileDialog();
            openFileDialog1 = new global::System.Windows.Forms.OpenFileDialog();
            toolStripMain = new global::System.Windows.Forms.ToolStrip();
            toolStripButtonOnline = new global::System.Windows.Forms.ToolStripButton();
            toolStripButtonOffline = new global::System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
            toolStripButtonFaultReset = new global::System.Windows.Forms.ToolStripButton();
            pictureBoxOnline = new global::System.Windows.Forms.PictureBox();
            mbEthernetCtl = new global::WSMBT.WSMBTControl(components);

            menuStripMain.SuspendLayout();
            statusStrip1.SuspendLayout();
            toolStripMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(pictureBoxOnline)).BeginInit();
            SuspendLayout();
            // 
            // menuStripMain
            // 
            menuStripMain.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            fileToolStripMenuItem,
            optionsToolStripMenuItem,
            EliteProToolStripMenuItem,
            CortexLTToolStripMenuItem,
            TrooperProToolStripMenuItem,
            toolsToolStripMenuItem,
            WindowToolStripMenuItem,
            helpToolStripMenuItem});
            menuStripMain.Location = new global::System.Drawing.Point(0, 0);
            menuStripMain.MdiWindowListItem = WindowToolStripMenuItem;
            menuStripMain.Name = "menuStripMain";
            menuStripMain.Size = new global::System.Drawing.Size(1013, 24);
            menuStripMain.TabIndex = 1;
            menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            newToolStripMenuItem,
            openToolStripMenuItem,
            saveToolStripMenuItem,
            saveAsToolStripMenuItem,
            closeToolStripMenuItem,
            toolStripSeparator1,
            notesToolStripMenuItem,
            toolStripSeparator47,
            exitToolStripMenuItem});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new global::System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            newToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            deviceSelectionToolStripMenuItem});
            newToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.new_document;
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            newToolStripMenuItem.Text = "&New";
            // 
            // deviceSelectionToolStripMenuItem
            // 
            deviceSelectionToolStripMenuItem.Name = "deviceSelectionToolStripMenuItem";
            deviceSelectionToolStripMenuItem.Size = new global::System.Drawing.Size(169, 22);
            deviceSelectionToolStripMenuItem.Text = "&Device Selection...";
            deviceSelectionToolStripMenuItem.Click += new global::System.EventHandler(deviceSelectionToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.folder_open_document;
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            openToolStripMenuItem.Text = "&Open...";
            openToolStripMenuItem.Click += new global::System.EventHandler(openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.save;
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            saveToolStripMenuItem.Text = "&Save";
            saveToolStripMenuItem.Click += new global::System.EventHandler(saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            saveAsToolStripMenuItem.Text = "Save &As...";
            saveAsToolStripMenuItem.Click += new global::System.EventHandler(saveAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.Close_Square;
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            closeToolStripMenuItem.Text = "&Close";
            closeToolStripMenuItem.Click += new global::System.EventHandler(closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new global::System.Drawing.Size(120, 6);
            // 
            // notesToolStripMenuItem
            // 
            notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            notesToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            notesToolStripMenuItem.Text = "&Notes...";
            notesToolStripMenuItem.Click += new global::System.EventHandler(notesToolStripMenuItem_Click);
            // 
            // toolStripSeparator47
            // 
            toolStripSeparator47.Name = "toolStripSeparator47";
            toolStripSeparator47.Size = new global::System.Drawing.Size(120, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.Exit;
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new global::System.Drawing.Size(123, 22);
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += new global::System.EventHandler(exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            communicationsToolStripMenuItem,
            viewToolStripMenuItem});
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new global::System.Drawing.Size(61, 20);
            optionsToolStripMenuItem.Text = "&Options";
            // 
            // communicationsToolStripMenuItem
            // 
            communicationsToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.options;
            communicationsToolStripMenuItem.Name = "communicationsToolStripMenuItem";
            communicationsToolStripMenuItem.Size = new global::System.Drawing.Size(175, 22);
            communicationsToolStripMenuItem.Text = "&Communications...";
            communicationsToolStripMenuItem.Click += new global::System.EventHandler(communicationsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            viewToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            toolbarToolStripMenuItem});
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new global::System.Drawing.Size(175, 22);
            viewToolStripMenuItem.Text = "&View";
            // 
            // toolbarToolStripMenuItem
            // 
            toolbarToolStripMenuItem.Name = "toolbarToolStripMenuItem";
            toolbarToolStripMenuItem.Size = new global::System.Drawing.Size(113, 22);
            toolbarToolStripMenuItem.Text = "&Toolbar";
            toolbarToolStripMenuItem.Click += new global::System.EventHandler(toolbarToolStripMenuItem_Click);

            // 
            // EliteProToolStripMenuItem
            // 
            EliteProToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            epFaultResetToolStripMenuItem,
            epSaveDriveToolStripMenuItem,
            toolStripSeparator3,
            epCheckoutToolStripMenuItem,
            epChangeModelVersionToolStripMenuItem,
            epQuickStatusToolStripMenuItem,
            epParametersToolStripMenuItem,
            toolStripSeparator2,
            epAOptionsToolStripMenuItem,
            epBDigitalInputsToolStripMenuItem,
            epCAnalogInputsToolStripMenuItem,
            epDRelayOutputsToolStripMenuItem,
            epEAnalogOutputsToolStripMenuItem,
            epFMotorDataToolStripMenuItem,
            epGControlLoopsToolStripMenuItem,
            epHStartStopLogicToolStripMenuItem,
            epISetpointsToolStripMenuItem,
            epJRampToolStripMenuItem,
            epKFaultLogicToolStripMenuItem,
            epLApplicationsToolStripMenuItem,
            epMThresholdsToolStripMenuItem,
            epNTimersToolStripMenuItem,
            epOLogicGatesToolStripMenuItem,
            epPSwitchesToolStripMenuItem,
            epQInternalLinksToolStripMenuItem,
            epRCommunicationsToolStripMenuItem,
            epSZeroSpeedToolStripMenuItem,
            epTSystemToolStripMenuItem,
            epUAuxiliaryToolStripMenuItem});
            EliteProToolStripMenuItem.Name = "EliteProToolStripMenuItem";
            EliteProToolStripMenuItem.Size = new global::System.Drawing.Size(62, 20);
            EliteProToolStripMenuItem.Text = "Elite &Pro";
            // 
            // epFaultResetToolStripMenuItem
            // 
            epFaultResetToolStripMenuItem.Enabled = false;
            epFaultResetToolStripMenuItem.Name = "epFaultResetToolStripMenuItem";
            epFaultResetToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epFaultResetToolStripMenuItem.Text = "Fault Reset";
            epFaultResetToolStripMenuItem.Click += new global::System.EventHandler(FaultResetToolStripMenuItem_Click);
            // 
            // epSaveDriveToolStripMenuItem
            // 
            epSaveDriveToolStripMenuItem.Enabled = false;
            epSaveDriveToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.save;
            epSaveDriveToolStripMenuItem.Name = "epSaveDriveToolStripMenuItem";
            epSaveDriveToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epSaveDriveToolStripMenuItem.Text = "Save";
            epSaveDriveToolStripMenuItem.Click += new global::System.EventHandler(SaveDriveToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new global::System.Drawing.Size(201, 6);
            // 
            // epCheckoutToolStripMenuItem
            // 
            epCheckoutToolStripMenuItem.Name = "epCheckoutToolStripMenuItem";
            epCheckoutToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epCheckoutToolStripMenuItem.Text = "Checkout...";
            epCheckoutToolStripMenuItem.Visible = false;
            epCheckoutToolStripMenuItem.Click += new global::System.EventHandler(epCheckoutToolStripMenuItem_Click);
            // 
            // epChangeModelVersionToolStripMenuItem
            // 
            epChangeModelVersionToolStripMenuItem.Name = "epChangeModelVersionToolStripMenuItem";
            epChangeModelVersionToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epChangeModelVersionToolStripMenuItem.Text = "Change Model/Version...";
            epChangeModelVersionToolStripMenuItem.Click += new global::System.EventHandler(ChangeModelVersionToolStripMenuItem_Click);
            // 
            // epQuickStatusToolStripMenuItem
            // 
            epQuickStatusToolStripMenuItem.Name = "epQuickStatusToolStripMenuItem";
            epQuickStatusToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epQuickStatusToolStripMenuItem.Text = "Quick Status...";
            epQuickStatusToolStripMenuItem.Click += new global::System.EventHandler(epQuickStatusToolStripMenuItem_Click);
            // 
            // epParametersToolStripMenuItem
            // 
            epParametersToolStripMenuItem.Image = global::nsBelraTra.Properties.Resources.list2;
            epParametersToolStripMenuItem.Name = "epParametersToolStripMenuItem";
            epParametersToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epParametersToolStripMenuItem.Text = "Parameters...";
            epParametersToolStripMenuItem.Click += new global::System.EventHandler(ParametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new global::System.Drawing.Size(201, 6);
            // 
            // epAOptionsToolStripMenuItem
            // 
            epAOptionsToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            epA1OptionsToolStripMenuItem});
            epAOptionsToolStripMenuItem.Name = "epAOptionsToolStripMenuItem";
            epAOptionsToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epAOptionsToolStripMenuItem.Text = "&A: Options";
            // 
            // epA1OptionsToolStripMenuItem
            // 
            epA1OptionsToolStripMenuItem.Name = "epA1OptionsToolStripMenuItem";
            epA1OptionsToolStripMenuItem.Size = new global::System.Drawing.Size(136, 22);
            epA1OptionsToolStripMenuItem.Text = "A&1: Options";
            epA1OptionsToolStripMenuItem.Click += new global::System.EventHandler(epA1OptionsToolStripMenuItem_Click);
            // 
            // epBDigitalInputsToolStripMenuItem
            // 
            epBDigitalInputsToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            epBDigitalInput1ToolStripMenuItem1,
            epBDigitalInput1ToolStripMenuItem2,
            epBDigitalInput1ToolStripMenuItem3,
            epBDigitalInput1ToolStripMenuItem4,
            epBDigitalInput1ToolStripMenuItem5,
            epBDigitalInput1ToolStripMenuItem6,
            epBDigitalInput1ToolStripMenuItem7,
            toolStripSeparator44,
            epB8FrequencyInputToolStripMenuItem,
            toolStripSeparator5,
            epBxAllToolStripMenuItem});
            epBDigitalInputsToolStripMenuItem.Name = "epBDigitalInputsToolStripMenuItem";
            epBDigitalInputsToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epBDigitalInputsToolStripMenuItem.Tag = "-1";
            epBDigitalInputsToolStripMenuItem.Text = "&B: Digital Inputs";
            // 
            // epBDigitalInput1ToolStripMenuItem1
            // 
            epBDigitalInput1ToolStripMenuItem1.Name = "epBDigitalInput1ToolStripMenuItem1";
            epBDigitalInput1ToolStripMenuItem1.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem1.Tag = "1";
            epBDigitalInput1ToolStripMenuItem1.Text = "B&1: Digital Input 1";
            epBDigitalInput1ToolStripMenuItem1.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // epBDigitalInput1ToolStripMenuItem2
            // 
            epBDigitalInput1ToolStripMenuItem2.Name = "epBDigitalInput1ToolStripMenuItem2";
            epBDigitalInput1ToolStripMenuItem2.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem2.Tag = "2";
            epBDigitalInput1ToolStripMenuItem2.Text = "B&2: Digital Input 2";
            epBDigitalInput1ToolStripMenuItem2.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // epBDigitalInput1ToolStripMenuItem3
            // 
            epBDigitalInput1ToolStripMenuItem3.Name = "epBDigitalInput1ToolStripMenuItem3";
            epBDigitalInput1ToolStripMenuItem3.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem3.Tag = "3";
            epBDigitalInput1ToolStripMenuItem3.Text = "B&3: Digital Input 3";
            epBDigitalInput1ToolStripMenuItem3.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // epBDigitalInput1ToolStripMenuItem4
            // 
            epBDigitalInput1ToolStripMenuItem4.Name = "epBDigitalInput1ToolStripMenuItem4";
            epBDigitalInput1ToolStripMenuItem4.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem4.Tag = "4";
            epBDigitalInput1ToolStripMenuItem4.Text = "B&4: Digital Input 4";
            epBDigitalInput1ToolStripMenuItem4.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // epBDigitalInput1ToolStripMenuItem5
            // 
            epBDigitalInput1ToolStripMenuItem5.Name = "epBDigitalInput1ToolStripMenuItem5";
            epBDigitalInput1ToolStripMenuItem5.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem5.Tag = "5";
            epBDigitalInput1ToolStripMenuItem5.Text = "B&5: Digital Input 5";
            epBDigitalInput1ToolStripMenuItem5.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // epBDigitalInput1ToolStripMenuItem6
            // 
            epBDigitalInput1ToolStripMenuItem6.Name = "epBDigitalInput1ToolStripMenuItem6";
            epBDigitalInput1ToolStripMenuItem6.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem6.Tag = "6";
            epBDigitalInput1ToolStripMenuItem6.Text = "B&6: Digital Input 6";
            epBDigitalInput1ToolStripMenuItem6.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // epBDigitalInput1ToolStripMenuItem7
            // 
            epBDigitalInput1ToolStripMenuItem7.Name = "epBDigitalInput1ToolStripMenuItem7";
            epBDigitalInput1ToolStripMenuItem7.Size = new global::System.Drawing.Size(179, 22);
            epBDigitalInput1ToolStripMenuItem7.Tag = "7";
            epBDigitalInput1ToolStripMenuItem7.Text = "B&7: Digital Input 7";
            epBDigitalInput1ToolStripMenuItem7.Click += new global::System.EventHandler(epBdigitalInputToolStripMenuItem_Click);
            // 
            // toolStripSeparator44
            // 
            toolStripSeparator44.Name = "toolStripSeparator44";
            toolStripSeparator44.Size = new global::System.Drawing.Size(176, 6);
            // 
            // epB8FrequencyInputToolStripMenuItem
            // 
            epB8FrequencyInputToolStripMenuItem.Name = "epB8FrequencyInputToolStripMenuItem";
            epB8FrequencyInputToolStripMenuItem.Size = new global::System.Drawing.Size(179, 22);
            epB8FrequencyInputToolStripMenuItem.Text = "B&8: Frequency Input";
            epB8FrequencyInputToolStripMenuItem.Click += new global::System.EventHandler(epB8FrequencyInputToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new global::System.Drawing.Size(176, 6);
            // 
            // epBxAllToolStripMenuItem
            // 
            epBxAllToolStripMenuItem.Name = "epBxAllToolStripMenuItem";
            epBxAllToolStripMenuItem.Size = new global::System.Drawing.Size(179, 22);
            epBxAllToolStripMenuItem.Text = "B: &All";
            epBxAllToolStripMenuItem.Click += new global::System.EventHandler(epBAllToolStripMenuItem_Click);
            // 
            // epCAnalogInputsToolStripMenuItem
            // 
            epCAnalogInputsToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            epC1AnalogInput1ToolStripMenuItem,
            epC2AnalogInput2ToolStripMenuItem,
            epC3AnalogInput3ToolStripMenuItem,
            epC4AnalogInput4ToolStripMenuItem,
            epC5AnalogInput5ToolStripMenuItem,
            toolStripSeparator6,
            epCAllToolStripMenuItem});
            epCAnalogInputsToolStripMenuItem.Name = "epCAnalogInputsToolStripMenuItem";
            epCAnalogInputsToolStripMenuItem.Size = new global::System.Drawing.Size(204, 22);
            epCAnalogInputsToolStripMenuItem.Tag = "-1";
            epCAnalogInputsToolStripMenuItem.Text = "&C: Analog Inputs";
            // 
            // epC1AnalogInput1ToolStripMenuItem
            // 
            epC1AnalogInput1ToolStripMenuItem.Name = "epC1AnalogInput1ToolStripMenuItem";
            epC1AnalogInput1ToolStripMenuItem.Size = new global::System.Drawing.Size(172, 22);
            epC1AnalogInput1ToolStripMenuItem.Tag = "1";
            epC1AnalogInput1ToolStripMenuItem.Text = "C&1: Analog Input 1";
            epC1AnalogInput1ToolStripMenuItem.Click += new global::System.EventHandler(epCAnalogInputToolStripMenuItem_Click);
            // 
            // epC2AnalogInput2ToolStripMenuItem
            // 
            epC2AnalogInput2ToolStripMenuItem.Name = "epC2AnalogInput2ToolStripMenuItem";
            epC2AnalogInput2ToolStripMenuItem.Size = new global::System.Drawing.Size(172, 22);
            epC2AnalogInput2ToolStripMenuItem.Tag = "2";
            epC2AnalogInput2ToolStripMenuItem.Text = "C&2: Analog Input 2";
            epC2AnalogInput2ToolStripMenuItem.Click += new global::System.EventHandler(epCAnalogInputToolStripMenuItem_Click);
            // 
            // epC3AnalogInput3ToolStripMenuItem
            // 
            epC3AnalogInput3ToolStripMenuItem.Name = "epC3AnalogInput3ToolStripMenuItem";
            epC3AnalogInput3ToolStripMenuItem.Size = new global::System.Drawing.Size(172, 22);
            epC3AnalogInput3ToolStripMenuItem.Tag = "3";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
