using System.Drawing;
using System.Windows.Forms;
using GPSLog.Resources;

namespace GPSLog
{
    partial class FrmCommon
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private CheckBox chkLEDOff, chkBuzzerOff, chkEngineCheck, chkRFIDControlOut1, chkEngineOffIntervalDisable,
            chkParTableEn, chkGPSFilterOp, chkAllOutput1, chkAllOutput2, chkAllOutput3, chkDescribe;
        private RadioButton radNoSleep, radNormalSleep, radDeepSleep;
        private Label lblFlashCap, lblBufferCap, lblSMS, lblLogInterval, lblGPRS, lblIPDomain1, lblIPDomain2, lblPort1,
            lblPort2, lblAPN, lblAPNUsername, lblAPNPassword, lblTimezone, lblGPRSTimeInterval, lblEngineOffInterval,
            lblSMSTimeZone, lblSMSTrackNO, lblSMSTrackInterval, lblMonitorNumber, lblSMSReportTimes, lblGprsIntervalRoam,
            lblGprsIntevalRoam, lblParTable, lblGPSStorSp, lblLogStorSp, lblStorageSpace, lblSerialPort1Set, lblSerialPort2Set;
        private ComboBox cmbIPDomain, cmbParTable, cmbOilMassSensor, cmbOp1TrigMode, cmbOp2TrigMode, cmbOp3TrigMode,
            cmbSerialPort1Set, cmbSerialPort1SetValue, cmbSerialPort2Set, cmbSerialPort2SetValue, cmbPort1Type, cmbPort2Type,
            cmbInputSelect, cmbInputTriggerMode;
        private NumericUpDown numGPRSTimezone, numPort1, numFullOilValue, numLowOilValue, numOp1TrigTime, numOp1DutyRt,
            numOp1Period, numOp2TrigTime, numOp2DutyRt, numOp2Period, numOp3TrigTime, numOp3DutyRt, numOp3Period;
        private GroupBox grpSystem, grpSMS, grpGPRS, grpParTable, grpStorage, grpFilter, grpGpsFilter, grpInput, grpOutput,
            gboxOutput1, gboxOutput2, gboxOutput3, grpPeriSet, grpAuth;
        private TrackBar takStorSp;
        private Button btnSyncParam, btnWriteOutput, btnWriteStorage;
        private TableLayoutPanel tabpanAuth;

        /// <summary>
        /// 設計工具支援所需的方法: a plain layout of three columns of group boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();

            this.grpSystem = Put(this, new GroupBox(), "grpSystem", "System", 10, 10, 320, 280);
            this.chkLEDOff = Put(grpSystem, new CheckBox(), "chkLEDOff", "LED off", 10, 20, 300);
            this.chkBuzzerOff = Put(grpSystem, new CheckBox(), "chkBuzzerOff", "Buzzer off on incoming calls", 10, 45, 300);
            this.chkEngineCheck = Put(grpSystem, new CheckBox(), "chkEngineCheck", "Engine check", 10, 70, 300);
            this.chkRFIDControlOut1 = Put(grpSystem, new CheckBox(), "chkRFIDControlOut1", "RFID controls output 1", 10, 95, 300);
            this.chkEngineOffIntervalDisable = Put(grpSystem, new CheckBox(), "chkEngineOffIntervalDisable", "No reports while the engine is off", 10, 120, 300);
            this.radNoSleep = Put(grpSystem, new RadioButton(), "radNoSleep", "No sleep", 10, 145, 95);
            this.radNormalSleep = Put(grpSystem, new RadioButton(), "radNormalSleep", "Sleep", 105, 145, 95);
            this.radDeepSleep = Put(grpSystem, new RadioButton(), "radDeepSleep", "Deep sleep", 200, 145, 110);
            this.lblFlashCap = Put(grpSystem, new Label(), "lblFlashCap", "Flash capacity", 10, 175, 300);
            this.lblBufferCap = Put(grpSystem, new Label(), "lblBufferCap", "Buffer capacity", 10, 200, 300);
            this.lblLogInterval = Put(grpSystem, new Label(), "lblLogInterval", "Log interval", 10, 225, 300);
            this.lblEngineOffInterval = Put(grpSystem, new Label(), "lblEngineOffInterval", "Engine off interval", 10, 250, 300);

            this.grpSMS = Put(this, new GroupBox(), "grpSMS", "SMS", 10, 295, 320, 175);
            this.lblSMS = Put(grpSMS, new Label(), "lblSMS", "SMS tracking", 10, 20, 300);
            this.lblSMSTimeZone = Put(grpSMS, new Label(), "lblSMSTimeZone", "SMS time zone", 10, 45, 300);
            this.lblSMSTrackNO = Put(grpSMS, new Label(), "lblSMSTrackNO", "Track number", 10, 70, 300);
            this.lblSMSTrackInterval = Put(grpSMS, new Label(), "lblSMSTrackInterval", "Track interval", 10, 95, 300);
            this.lblMonitorNumber = Put(grpSMS, new Label(), "lblMonitorNumber", "Monitor number", 10, 120, 300);
            this.lblSMSReportTimes = Put(grpSMS, new Label(), "lblSMSReportTimes", "Report times", 10, 145, 300);

            this.grpParTable = Put(this, new GroupBox(), "grpParTable", "Parameter table", 10, 475, 320, 55);
            this.lblParTable = Put(grpParTable, new Label(), "lblParTable", "Table", 10, 22, 60);
            this.lblParTable.BackColor = Color.SteelBlue;
            this.lblParTable.ForeColor = Color.White;
            this.cmbParTable = Put(grpParTable, new ComboBox(), "cmbParTable", "", 75, 20, 80);
            this.cmbParTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chkParTableEn = Put(grpParTable, new CheckBox(), "chkParTableEn", "Enable", 165, 20, 70);
            this.btnSyncParam = Put(grpParTable, new Button(), "btnSyncParam", "Sync", 240, 18, 70);

            this.grpGPRS = Put(this, new GroupBox(), "grpGPRS", "GPRS", 340, 10, 320, 330);
            this.lblGPRS = Put(grpGPRS, new Label(), "lblGPRS", "GPRS reports", 10, 20, 300);
            this.lblIPDomain1 = Put(grpGPRS, new Label(), "lblIPDomain1", "Server 1", 10, 47, 80);
            this.cmbIPDomain = Put(grpGPRS, new ComboBox(), "cmbIPDomain", "", 95, 45, 215);
            this.cmbIPDomain.Items.AddRange(new object[] { "203.0.113.10", "(China):server.example", "(U.S.A):203.0.113.26", "(U.S.A):203.0.113.7" });
            this.lblIPDomain2 = Put(grpGPRS, new Label(), "lblIPDomain2", "Server 2", 10, 72, 300);
            this.lblPort1 = Put(grpGPRS, new Label(), "lblPort1", "Port 1", 10, 99, 80);
            this.numPort1 = Put(grpGPRS, new NumericUpDown(), "numPort1", "", 95, 97, 100);
            this.numPort1.Maximum = 65535;
            this.lblPort2 = Put(grpGPRS, new Label(), "lblPort2", "Port 2", 10, 124, 300);
            this.lblAPN = Put(grpGPRS, new Label(), "lblAPN", "APN", 10, 149, 300);
            this.lblAPNUsername = Put(grpGPRS, new Label(), "lblAPNUsername", "APN user", 10, 174, 300);
            this.lblAPNPassword = Put(grpGPRS, new Label(), "lblAPNPassword", "APN password", 10, 199, 300);
            this.lblTimezone = Put(grpGPRS, new Label(), "lblTimezone", "Time zone", 10, 226, 80);
            this.numGPRSTimezone = Put(grpGPRS, new NumericUpDown(), "numGPRSTimezone", "", 95, 224, 100);
            this.numGPRSTimezone.Minimum = -12;
            this.numGPRSTimezone.Maximum = 13;
            this.lblGPRSTimeInterval = Put(grpGPRS, new Label(), "lblGPRSTimeInterval", "Interval, engine on", 10, 251, 300);
            this.lblGprsIntervalRoam = Put(grpGPRS, new Label(), "lblGprsIntervalRoam", "Roaming interval, engine on", 10, 276, 300);
            this.lblGprsIntevalRoam = Put(grpGPRS, new Label(), "lblGprsIntevalRoam", "Roaming interval, engine off", 10, 301, 300);

            this.grpStorage = Put(this, new GroupBox(), "grpStorage", "Storage: GPS log / other log / total size", 340, 345, 320, 100);
            this.takStorSp = Put(grpStorage, new TrackBar(), "takStorSp", "", 10, 20, 300);
            this.takStorSp.Maximum = 100;
            this.takStorSp.TickFrequency = 10;
            this.lblGPSStorSp = Put(grpStorage, new Label(), "lblGPSStorSp", "0%", 10, 70, 50);
            this.lblLogStorSp = Put(grpStorage, new Label(), "lblLogStorSp", "100%", 70, 70, 50);
            this.lblStorageSpace = Put(grpStorage, new Label(), "lblStorageSpace", "0", 130, 70, 90);
            this.btnWriteStorage = Put(grpStorage, new Button(), "btnWriteStorage", "Write", 230, 66, 80);

            this.grpFilter = Put(this, new GroupBox(), "grpFilter", "GPS filter / fuel sensor, full and low", 340, 450, 320, 95);
            this.chkGPSFilterOp = Put(grpFilter, new CheckBox(), "chkGPSFilterOp", "GPS filter", 10, 25, 100);
            this.grpGpsFilter = Put(grpFilter, new GroupBox(), "grpGpsFilter", "Filter range", 120, 12, 190, 40);
            this.grpGpsFilter.Enabled = false;
            this.cmbOilMassSensor = Put(grpFilter, new ComboBox(), "cmbOilMassSensor", "", 10, 60, 100);
            this.cmbOilMassSensor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOilMassSensor.Items.AddRange(new object[] { "None", "Analog", "RS232" });
            this.numFullOilValue = Put(grpFilter, new NumericUpDown(), "numFullOilValue", "", 120, 60, 90);
            this.numLowOilValue = Put(grpFilter, new NumericUpDown(), "numLowOilValue", "", 220, 60, 90);

            this.grpInput = Put(this, new GroupBox(), "grpInput", "Input trigger mode", 340, 550, 320, 55);
            this.cmbInputSelect = Put(grpInput, new ComboBox(), "cmbInputSelect", "", 10, 20, 140);
            this.cmbInputSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 4; i++)
                this.cmbInputSelect.Items.Add(WinFormResource.Port + i);
            this.cmbInputTriggerMode = Put(grpInput, new ComboBox(), "cmbInputTriggerMode", "", 160, 20, 150);
            this.cmbInputTriggerMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInputTriggerMode.Items.AddRange(new object[] { "Low level", "High level" });

            this.grpOutput = Put(this, new GroupBox(), "grpOutput", "Outputs", 670, 10, 320, 245);
            Put(grpOutput, new Label(), "lblOutputHead", "Time      Mode        Duty      Period", 10, 18, 300);
            Output(1, 38, out gboxOutput1, out numOp1TrigTime, out cmbOp1TrigMode, out numOp1DutyRt, out numOp1Period);
            Output(2, 95, out gboxOutput2, out numOp2TrigTime, out cmbOp2TrigMode, out numOp2DutyRt, out numOp2Period);
            Output(3, 152, out gboxOutput3, out numOp3TrigTime, out cmbOp3TrigMode, out numOp3DutyRt, out numOp3Period);
            this.btnWriteOutput = Put(grpOutput, new Button(), "btnWriteOutput", "Write", 230, 212, 80);

            this.grpPeriSet = Put(this, new GroupBox(), "grpPeriSet", "Peripheral serial ports", 670, 260, 320, 85);
            this.cmbPort1Type = Put(grpPeriSet, new ComboBox(), "cmbPort1Type", "", 10, 20, 90);
            this.lblSerialPort1Set = Put(grpPeriSet, new Label(), "lblSerialPort1Set", "Set", 105, 23, 50);
            this.cmbSerialPort1Set = Put(grpPeriSet, new ComboBox(), "cmbSerialPort1Set", "", 160, 20, 75);
            this.cmbSerialPort1SetValue = Put(grpPeriSet, new ComboBox(), "cmbSerialPort1SetValue", "", 240, 20, 70);
            this.cmbPort2Type = Put(grpPeriSet, new ComboBox(), "cmbPort2Type", "", 10, 50, 90);
            this.lblSerialPort2Set = Put(grpPeriSet, new Label(), "lblSerialPort2Set", "Set", 105, 53, 50);
            this.cmbSerialPort2Set = Put(grpPeriSet, new ComboBox(), "cmbSerialPort2Set", "", 160, 50, 75);
            this.cmbSerialPort2SetValue = Put(grpPeriSet, new ComboBox(), "cmbSerialPort2SetValue", "", 240, 50, 70);
            foreach (ComboBox cmb in new ComboBox[] { cmbPort1Type, cmbPort2Type, cmbSerialPort1Set, cmbSerialPort2Set })
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPort1Type.Items.AddRange(new object[] { "RS232", "RFID", "Camera" });
            this.cmbPort2Type.Items.AddRange(new object[] { "RS232", "RFID", "Camera" });

            // 授權表: one row an event, its output checkboxes in a panel in column 7; the last row selects all.
            this.grpAuth = Put(this, new GroupBox(), "grpAuth", "Outputs an event switches", 670, 350, 320, 150);
            this.tabpanAuth = Put(grpAuth, new TableLayoutPanel(), "tabpanAuth", "", 10, 20, 300, 120);
            this.tabpanAuth.ColumnCount = 8;
            this.tabpanAuth.RowCount = 4;
            this.chkAllOutput1 = new CheckBox();
            this.chkAllOutput2 = new CheckBox();
            this.chkAllOutput3 = new CheckBox();
            string[] events = { "SOS", "Input2", "LowBattery", "All" };
            for (int r = 0; r < events.Length; r++)
            {
                Panel pan = new Panel() { Name = "pan" + events[r], Size = new Size(210, 24) };
                CheckBox[] chks = r < 3 ? new CheckBox[] { new CheckBox(), new CheckBox(), new CheckBox() }
                    : new CheckBox[] { chkAllOutput1, chkAllOutput2, chkAllOutput3 };
                for (int n = 1; n <= 3; n++)
                    Put(pan, chks[n - 1], "chk" + events[r] + "Output" + n, "Out " + n, n * 70 - 70, 0, 65);
                this.tabpanAuth.Controls.Add(new Label() { Text = events[r], AutoSize = true }, 0, r);
                this.tabpanAuth.Controls.Add(pan, 7, r);
            }

            this.chkDescribe = Put(this, new CheckBox(), "chkDescribe", "Help", 670, 510, 100);

            this.cmbIPDomain.TextChanged += new System.EventHandler(this.cmbIPDomain_TextChanged);
            this.cmbParTable.SelectedIndexChanged += new System.EventHandler(this.cmbParTable_SelectedIndexChanged);
            this.chkParTableEn.CheckedChanged += new System.EventHandler(this.chkParTableEn_CheckedChanged);
            this.lblParTable.ForeColorChanged += new System.EventHandler(this.lblParTable_ForeColorChanged);
            this.btnSyncParam.Click += new System.EventHandler(this.btnSyncParam_Click);
            this.takStorSp.ValueChanged += new System.EventHandler(this.takStorSp_ValueChanged);
            this.btnWriteStorage.Click += new System.EventHandler(this.btnWriteStorage_Click);
            this.chkGPSFilterOp.CheckedChanged += new System.EventHandler(this.chkGPSFilterOp_CheckedChanged);
            this.cmbOilMassSensor.SelectedIndexChanged += new System.EventHandler(this.cmbOilMassSensor_SelectedIndexChanged);
            this.chkAllOutput1.CheckedChanged += new System.EventHandler(this.chkAllOutput1_CheckedChanged);
            this.chkAllOutput2.CheckedChanged += new System.EventHandler(this.chkAllOutput2_CheckedChanged);
            this.chkAllOutput3.CheckedChanged += new System.EventHandler(this.chkAllOutput3_CheckedChanged);
            this.cmbOp1TrigMode.SelectedIndexChanged += new System.EventHandler(this.cmbOp1TrigMode_SelectedIndexChanged);
            this.cmbOp2TrigMode.SelectedIndexChanged += new System.EventHandler(this.cmbOp2TrigMode_SelectedIndexChanged);
            this.cmbOp3TrigMode.SelectedIndexChanged += new System.EventHandler(this.cmbOp3TrigMode_SelectedIndexChanged);
            this.btnWriteOutput.Click += new System.EventHandler(this.btnWriteOutput_Click);
            this.cmbPort1Type.SelectedIndexChanged += new System.EventHandler(this.cmbPort1Type_SelectedIndexChanged);
            this.cmbPort2Type.SelectedIndexChanged += new System.EventHandler(this.cmbPort2Type_SelectedIndexChanged);
            this.cmbSerialPort1Set.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort1Set_SelectedIndexChanged);
            this.cmbSerialPort2Set.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort1Set_SelectedIndexChanged);
            this.cmbSerialPort1SetValue.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort1SetValue_SelectedIndexChanged);
            this.cmbSerialPort2SetValue.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort2SetValue_SelectedIndexChanged);
            this.cmbInputSelect.SelectedIndexChanged += new System.EventHandler(this.cmbInputSelect_SelectedIndexChanged);
            this.cmbInputTriggerMode.SelectedIndexChanged += new System.EventHandler(this.cmbInputTriggerMode_SelectedIndexChanged);
            this.chkDescribe.CheckedChanged += new System.EventHandler(this.chkDescribe_CheckedChanged);

            // 打開視窗時同步參數
            this.Load += new System.EventHandler(this.btnSyncParam_Click);
            this.AutoScroll = true;
            this.ClientSize = new Size(1000, 620);
            this.Name = "FrmCommon";
            this.Text = "GPSLog";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names a control, sets its text (where given) and bounds (height only where given) and puts it in parent.
        /// </summary>
        private static T Put<T>(Control parent, T c, string name, string text, int x, int y, int width, int height = 0) where T : Control
        {
            c.Name = name;
            if (text.Length > 0)
                c.Text = text;
            c.SetBounds(x, y, width, height > 0 ? height : c.Height);
            parent.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// 輸出通道 n: trigger time, trigger mode (index 2 uses duty rate and period), duty rate, period.
        /// </summary>
        private void Output(int n, int y, out GroupBox box, out NumericUpDown time, out ComboBox mode, out NumericUpDown duty, out NumericUpDown period)
        {
            box = Put(grpOutput, new GroupBox(), "gboxOutput" + n, "Output " + n, 10, y, 300, 55);
            time = Put(box, new NumericUpDown(), "numOp" + n + "TrigTime", "", 5, 20, 70);
            mode = Put(box, new ComboBox(), "cmbOp" + n + "TrigMode", "", 80, 20, 75);
            mode.DropDownStyle = ComboBoxStyle.DropDownList;
            mode.Items.AddRange(new object[] { "Off", "On", "Pulse" });
            duty = Put(box, new NumericUpDown(), "numOp" + n + "DutyRt", "", 160, 20, 60);
            period = Put(box, new NumericUpDown(), "numOp" + n + "Period", "", 225, 20, 70);
            time.Maximum = period.Maximum = 65535;
            duty.Maximum = 255;
            duty.Enabled = period.Enabled = false;
        }
    }
}
