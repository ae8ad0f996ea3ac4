/*
 * Handlers for a settings form that reads a tracker's common parameters over the serial link and
 * writes changed ones back. btnSyncParam_Click queues five reads on Program.g_ClsGPSLogCOM and
 * flushes them. It then decodes each reply from the Values dictionary into controls and into the
 * fields Port1Set, Port2Set and InputCfg. The serial-port and input handlers edit those fields in
 * place, so they depend on a sync having filled them. The write buttons and the table checkbox
 * build small byte blocks in the same layouts the sync decodes, pass them through
 * checkAndSendCommand, and flush with sendCommandInBuffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Windows.Forms;
using GPSLog.SerialPort;
using GPSLog.COMMON;
using GPSLog.Resources;

namespace GPSLog
{
    public partial class FrmCommon : Form
    {
        /// <summary>
        /// True until the first sync has filled the table list.
        /// </summary>
        private bool isFirstIn = true;
        /// <summary>
        /// 外設串口設置 from the last sync, one per port type of cmbPort1Type and cmbPort2Type.
        /// </summary>
        private Struct_Usart_Property[] Port1Set, Port2Set;
        /// <summary>
        /// The setting names in the order of Struct_Usart_Property.Enabled.
        /// </summary>
        private string[] SerialPortSetInfo = { WinFormResource.BaudRate, WinFormResource.StopBit, WinFormResource.ParityBit, WinFormResource.DataBit, WinFormResource.FlowControl };
        /// <summary>
        /// 輸入觸發模式 from the last sync.
        /// </summary>
        private Struct_Input_Config InputCfg;

        public FrmCommon()
        {
            // InitializeComponent creates every control the handlers below use, so it must run
            // before any of them fires.
            InitializeComponent();
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該disposed受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and managed objects such as
            // components must then be left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose releases the form's child controls and its window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Undoes chkDescribe_CheckedChanged by clearing the tooltip and restoring a regular font
        /// on the same controls. A control added to one list must be added to the other, or its
        /// help text and bold font remain after help is turned off.
        /// </summary>
        private void CloseDescribe() //關閉說明文件
        {
            // An empty string clears the tip. Each font is a new Font built from the control's
            // current one with only the style changed, so family and size stay the same.
            toolTip1.SetToolTip(this.chkLEDOff, "");
            this.chkLEDOff.Font = new System.Drawing.Font(chkLEDOff.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.chkBuzzerOff, "");
            this.chkBuzzerOff.Font = new System.Drawing.Font(chkBuzzerOff.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.chkEngineCheck, "");
            this.chkEngineCheck.Font = new System.Drawing.Font(chkEngineCheck.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.chkRFIDControlOut1, "");
            this.chkRFIDControlOut1.Font = new System.Drawing.Font(chkRFIDControlOut1.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.radNoSleep, "");
            this.radNoSleep.Font = new System.Drawing.Font(radNoSleep.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.radNormalSleep, "");
            this.radNormalSleep.Font = new System.Drawing.Font(radNormalSleep.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.radDeepSleep, "");
            this.radDeepSleep.Font = new System.Drawing.Font(radDeepSleep.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblFlashCap, "");
            this.lblFlashCap.Font = new System.Drawing.Font(lblFlashCap.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblBufferCap, "");
            this.lblBufferCap.Font = new System.Drawing.Font(lblBufferCap.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblSMS, "");
            this.lblSMS.Font = new System.Drawing.Font(lblSMS.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblLogInterval, "");
            this.lblLogInterval.Font = new System.Drawing.Font(lblLogInterval.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblGPRS, "");
            this.lblGPRS.Font = new System.Drawing.Font(lblGPRS.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblIPDomain1, "");
            this.lblIPDomain1.Font = new System.Drawing.Font(lblIPDomain1.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblIPDomain2, "");
            this.lblIPDomain2.Font = new System.Drawing.Font(lblIPDomain2.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblPort1, "");
            this.lblPort1.Font = new System.Drawing.Font(lblPort1.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblPort2, "");
            this.lblPort2.Font = new System.Drawing.Font(lblPort2.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblAPN, "");
            this.lblAPN.Font = new System.Drawing.Font(lblAPN.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblAPNUsername, "");
            this.lblAPNUsername.Font = new System.Drawing.Font(lblAPNUsername.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblAPNPassword, "");
            this.lblAPNPassword.Font = new System.Drawing.Font(lblAPNPassword.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblTimezone, "");
            this.lblTimezone.Font = new System.Drawing.Font(lblTimezone.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblGPRSTimeInterval, "");
            this.lblGPRSTimeInterval.Font = new System.Drawing.Font(lblGPRSTimeInterval.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblEngineOffInterval, "");
            this.lblEngineOffInterval.Font = new System.Drawing.Font(lblEngineOffInterval.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.chkEngineOffIntervalDisable, "");
            this.chkEngineOffIntervalDisable.Font = new System.Drawing.Font(chkEngineOffIntervalDisable.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblSMSTimeZone, "");
            this.lblSMSTimeZone.Font = new System.Drawing.Font(lblSMSTimeZone.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblSMSTrackNO, "");
            this.lblSMSTrackNO.Font = new System.Drawing.Font(lblSMSTrackNO.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblSMSTrackInterval, "");
            this.lblSMSTrackInterval.Font = new System.Drawing.Font(lblSMSTrackInterval.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblMonitorNumber, "");
            this.lblMonitorNumber.Font = new System.Drawing.Font(lblMonitorNumber.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblSMSReportTimes, "");
            this.lblSMSReportTimes.Font = new System.Drawing.Font(lblSMSReportTimes.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblGprsIntervalRoam, "");
            this.lblGprsIntervalRoam.Font = new System.Drawing.Font(lblGprsIntervalRoam.Font, System.Drawing.FontStyle.Regular);

            toolTip1.SetToolTip(this.lblGprsIntevalRoam, "");
            this.lblGprsIntevalRoam.Font = new System.Drawing.Font(lblGprsIntevalRoam.Font, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Runs on every text change, so typing or picking a preset server entry updates the form
        /// at once. Each preset, given plainly or with a region label in either language, turns off
        /// the GPRS timezone, sets it to 0 and fills port 1. Text that matches no preset changes
        /// nothing here, so values set by an earlier preset stay until they are edited.
        /// </summary>
        private void cmbIPDomain_TextChanged(object sender, EventArgs e)
        {
            if (cmbIPDomain.Text == "203.0.113.10")
            {
                numGPRSTimezone.Enabled = false;
                numGPRSTimezone.Value = 0;
                // The first three presets share this port.
                numPort1.Text = "8800";
            }
            else if (cmbIPDomain.Text == "(中国):server.example" || cmbIPDomain.Text == "(China):server.example" || cmbIPDomain.Text == "server.example")
            {
                numGPRSTimezone.Enabled = false;
                numGPRSTimezone.Value = 0;
                numPort1.Text = "8800";
            }
            else if (cmbIPDomain.Text == "(美国):203.0.113.26" || cmbIPDomain.Text == "(U.S.A):203.0.113.26" || cmbIPDomain.Text == "203.0.113.26")
            {
                numGPRSTimezone.Enabled = false;
                numGPRSTimezone.Value = 0;
                numPort1.Text = "8800";
            }
            else if (cmbIPDomain.Text == "(美国):203.0.113.7" || cmbIPDomain.Text == "(U.S.A):203.0.113.7")
            {
                numGPRSTimezone.Enabled = false;
                numGPRSTimezone.Value = 0;
                // This preset differs from the others only in its port.
                numPort1.Text = "10003";
            }
        }
        /// <summary>
        /// Selecting a table makes it the one every later read targets. The selection made by the
        /// first sync, while isFirstIn is still true, only clears the flag. Any later choice
        /// disables the combo while it resyncs, and btnSyncParam_Click re-enables it from
        /// chkParTableEn in its finally block.
        /// </summary>
        private void cmbParTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbParTable.SelectedIndex >= 0)
            {
                // Example: picking the third item stores 2 in ClsGPSLogCOM.ReadTableNo.
                ClsGPSLogCOM.ReadTableNo = Convert.ToInt16(cmbParTable.SelectedIndex);
                if (isFirstIn == false)
                {
                    // Disabling first stops the user from switching tables again until the sync's
                    // finally block restores the combo.
                    cmbParTable.Enabled = false;
                    btnSyncParam_Click(btnSyncParam, e);
                }
                else
                {
                    isFirstIn = false;
                }
            }
        }
        /// <summary>
        /// Puts any new ForeColor back to white, so this label keeps its colour whatever sets it.
        /// </summary>
        private void lblParTable_ForeColorChanged(object sender, EventArgs e)
        {
            (sender as Label).ForeColor = System.Drawing.Color.White;
        }
        private void takStorSp_ValueChanged(object sender, EventArgs e)
        {
            // The slider gives the GPS share and the log share is the remainder. Example: 60 shows
            // "60%" and "40%".
            lblGPSStorSp.Text = takStorSp.Value.ToString() + "%";
            lblLogStorSp.Text = (100 - takStorSp.Value).ToString() + "%";
        }
        private void chkGPSFilterOp_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled on a group box cascades to its children, so the filter fields are editable
            // only while the option is checked.
            grpGpsFilter.Enabled = chkGPSFilterOp.Checked;
        }
        private void chkAllOutput1_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the header box's state to every Output1 checkbox in column 7 of tabpanAuth.
            // Rows run only to RowCount - 2, so the last row is left out. Empty cells and cells
            // holding anything but a Panel are skipped, and inside each panel a checkbox matches
            // when its name contains Output1.
            for (int r = 0; r < tabpanAuth.RowCount - 1; r++)
            {
                Control ctrl = tabpanAuth.GetControlFromPosition(7, r);
                if (ctrl != null)
                {
                    if (ctrl is Panel)
                    {
                        foreach (Control cp in (ctrl as Panel).Controls)
                        {
                            if (cp is CheckBox)
                            {
                                if (cp.Name.Contains("Output1"))
                                {
                                    (cp as CheckBox).Checked = chkAllOutput1.Checked;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void chkAllOutput2_CheckedChanged(object sender, EventArgs e)
        {
            // Same walk as chkAllOutput1_CheckedChanged, for checkboxes whose names contain
            // Output2.
            for (int r = 0; r < tabpanAuth.RowCount - 1; r++)
            {
                Control ctrl = tabpanAuth.GetControlFromPosition(7, r);
                if (ctrl != null)
                {
                    if (ctrl is Panel)
                    {
                        foreach (Control cp in (ctrl as Panel).Controls)
                        {
                            if (cp is CheckBox)
                            {
                                if (cp.Name.Contains("Output2"))
                                {
                                    (cp as CheckBox).Checked = chkAllOutput2.Checked;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void chkAllOutput3_CheckedChanged(object sender, EventArgs e)
        {
            // Same walk again, for checkboxes whose names contain Output3.
            for (int r = 0; r < tabpanAuth.RowCount - 1; r++)
            {
                Control ctrl = tabpanAuth.GetControlFromPosition(7, r);
                if (ctrl != null)
                {
                    if (ctrl is Panel)
                    {
                        foreach (Control cp in (ctrl as Panel).Controls)
                        {
                            if (cp is CheckBox)
                            {
                                if (cp.Name.Contains("Output3"))
                                {
                                    (cp as CheckBox).Checked = chkAllOutput3.Checked;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void btnWriteOutput_Click(object sender, EventArgs e)
        {
            // Builds the EEP2_SYS_OUT_SET block in the layout btnSyncParam_Click decodes. Byte 0
            // is Program.sys_output_number from the last sync, followed by one 14-byte record for
            // each visible channel group. Example: with two channels shown the block is 1 + 2 × 14
            // = 29 bytes.
            List<Byte> data = new List<byte>();
            data.Add(Convert.ToByte(Program.sys_output_number));
            if (Program.sys_output_number > 0)
            {
                if (gboxOutput1.Visible)
                {
                    // Record layout: 4-byte trigger time, 1-byte mode index, 1-byte duty rate,
                    // 4-byte period. BitConverter uses the machine's byte order, the same one the
                    // sync reads back with. A mode combo with no selection gives -1, which
                    // Convert.ToByte rejects with an OverflowException.
                    data.AddRange(BitConverter.GetBytes(Convert.ToInt32(numOp1TrigTime.Value)));
                    data.Add(Convert.ToByte(cmbOp1TrigMode.SelectedIndex));
                    data.Add(Convert.ToByte(numOp1DutyRt.Value));
                    data.AddRange(BitConverter.GetBytes(Convert.ToInt32(numOp1Period.Value)));
                    // Four zero bytes pad each record to the 14 bytes the sync steps by.
                    data.AddRange(new byte[4]);
                }
                if (gboxOutput2.Visible)
                {
                    data.AddRange(BitConverter.GetBytes(Convert.ToInt32(numOp2TrigTime.Value)));
                    data.Add(Convert.ToByte(cmbOp2TrigMode.SelectedIndex));
                    data.Add(Convert.ToByte(numOp2DutyRt.Value));
                    data.AddRange(BitConverter.GetBytes(Convert.ToInt32(numOp2Period.Value)));
                    data.AddRange(new byte[4]);
                }
                if (gboxOutput3.Visible)
                {
                    data.AddRange(BitConverter.GetBytes(Convert.ToInt32(numOp3TrigTime.Value)));
                    data.Add(Convert.ToByte(cmbOp3TrigMode.SelectedIndex));
                    data.Add(Convert.ToByte(numOp3DutyRt.Value));
                    data.AddRange(BitConverter.GetBytes(Convert.ToInt32(numOp3Period.Value)));
                    data.AddRange(new byte[4]);
                }
            }
            byte[] sendCmd = data.ToArray();
            // checkId 65535 means the block is always queued, even if the tracker already holds
            // it.
            checkAndSendCommand(65535,
                (ushort)EnumOffset.EEP2_SYS_OUT_SET,
                sendCmd,
                (ushort)sendCmd.Length,
                EnumReadWrite.Write,
                EnumCommandType.WRITE_SETTINGS);
            // Nothing reaches the tracker until the queue is flushed here.
            Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }
        private void btnWriteStorage_Click(object sender, EventArgs e)
        {
            // The slider is shown only when the tracker reported a storage split, so the write
            // happens only then. Block: 2-byte GPS percent, 2-byte log percent, 4-byte total.
            // Example: slider 70 with total 4096 gives Int16 70, Int16 30, Int32 4096, 8 bytes in
            // all.
            if (takStorSp.Visible)
            {
                List<Byte> data = new List<byte>();
                data.AddRange(BitConverter.GetBytes(Convert.ToInt16(takStorSp.Value)));
                data.AddRange(BitConverter.GetBytes(Convert.ToInt16(100 - takStorSp.Value)));
                // The total is the value the sync put in the label, parsed back so it is returned
                // unchanged. Convert.ToInt32 throws FormatException if the label does not hold a
                // number.
                data.AddRange(BitConverter.GetBytes(Convert.ToInt32(lblStorageSpace.Text)));
                byte[] sendCmd = data.ToArray();
                checkAndSendCommand(65535,
                    (ushort)EnumOffset.EEP2_SYS_GPRS_AND_GPSLOG_SPACE_ALLOCATION,
                    sendCmd,
                    (ushort)sendCmd.Length,
                    EnumReadWrite.Write,
                    EnumCommandType.WRITE_SETTINGS);
            }
            // This flush runs even when the slider is hidden and sends whatever the queue holds.
            Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }

        //通道一輸出條件選擇
        private void cmbOp1TrigMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only mode index 2 uses duty rate and period, so their fields are editable just for
            // that mode. btnWriteOutput_Click still writes their values for every mode.
            if(cmbOp1TrigMode.SelectedIndex == 2)
            {
                numOp1DutyRt.Enabled = true;
                numOp1Period.Enabled = true;
            }
            else
            {
                numOp1DutyRt.Enabled = false;
                numOp1Period.Enabled = false;
            }
        }
        //通道二輸出條件選擇
        private void cmbOp2TrigMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as channel one: only mode index 2 enables duty rate and period.
            if (cmbOp2TrigMode.SelectedIndex == 2)
            {
                numOp2DutyRt.Enabled = true;
                numOp2Period.Enabled = true;
            }
            else
            {
                numOp2DutyRt.Enabled = false;
                numOp2Period.Enabled = false;
            }
        }
        //通道三輸出條件選擇
        private void cmbOp3TrigMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for channel three.
            if (cmbOp3TrigMode.SelectedIndex == 2)
            {
                numOp3DutyRt.Enabled = true;
                numOp3Period.Enabled = true;
            }
            else
            {
                numOp3DutyRt.Enabled = false;
                numOp3Period.Enabled = false;
            }
        }

        private void cmbSerialPort1Set_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the options of the chosen setting and the tracker's current value for port 1
            // or port 2. The value combo is found by name, so cmbSerialPort1Set leads to
            // cmbSerialPort1SetValue. The port is picked by whether the name contains 1.
            ComboBox cmb1 = sender as ComboBox;
            if (cmb1.SelectedIndex < 0)
                return;
            ComboBox cmb2 = grpPeriSet.Controls[cmb1.Name.Replace("Set", "SetValue")] as ComboBox;
            cmb2.Items.Clear();
            ComboBox cmb3;
            Struct_Usart_Property sup1;
            // cmbSerialPort2Set has no 1 in its name, so it goes to port 2.
            if (cmb1.Name.Contains("1"))
            {
                cmb3 = cmbPort1Type;
                // Port1Set has one entry per cmbPort1Type item, in the same order, so the selected
                // type's index picks its record.
                sup1 = Port1Set[cmb3.SelectedIndex];
            }
            else
            {
                cmb3 = cmbPort2Type;
                sup1 = Port2Set[cmb3.SelectedIndex];
            }
            if (cmb1.Text == WinFormResource.BaudRate)
            {
                cmb2.Items.Add(1200);
                cmb2.Items.Add(2400);
                cmb2.Items.Add(4800);
                cmb2.Items.Add(7200);
                cmb2.Items.Add(9600);
                cmb2.Items.Add(14400);
                cmb2.Items.Add(19200);
                cmb2.Items.Add(38400);
                cmb2.Items.Add(57600);
                cmb2.Items.Add(115200);
                // Enabled[n] governs setting n: 1 shows the value read-only and 2 lets it be
                // edited. A 0 never gets here, because the port-type handler leaves such settings
                // out of the list. Any other value keeps the combo's previous Enabled state.
                switch (sup1.Enabled[0])
                {
                    case 1:
                        {
                            cmb2.Enabled = false;
                            break;
                        }
                    case 2:
                        {
                            cmb2.Enabled = true;
                            break;
                        }
                }
                // The text is set to the stored number so the matching item shows. Example: Baud
                // 9600 gives "9600".
                cmb2.Text = sup1.Baud.ToString();
            }
            else if (cmb1.Text == WinFormResource.StopBit)
            {
                cmb2.Items.Add(0.5);
                cmb2.Items.Add(1);
                cmb2.Items.Add(1.5);
                cmb2.Items.Add(2);
                switch (sup1.Enabled[1])
                {
                    case 1:
                        {
                            cmb2.Enabled = false;
                            break;
                        }
                    case 2:
                        {
                            cmb2.Enabled = true;
                            break;
                        }
                }
                // Stop bits are stored in tenths. Example: StopBit 15 becomes 1.5, 10 becomes 1
                // and 5 becomes 0.5, matching the list items.
                cmb2.Text = ((decimal)sup1.StopBit / 10).ToString();
            }
            else if (cmb1.Text == WinFormResource.ParityBit)
            {
                cmb2.Items.Add("None");
                cmb2.Items.Add("Odd");
                cmb2.Items.Add("Even");
                switch (sup1.Enabled[2])
                {
                    case 1:
                        {
                            cmb2.Enabled = false;
                            break;
                        }
                    case 2:
                        {
                            cmb2.Enabled = true;
                            break;
                        }
                }
                // Parity is stored as an index into this list: 0 None, 1 Odd, 2 Even.
                cmb2.SelectedIndex = sup1.Parity;
            }
            else if (cmb1.Text == WinFormResource.DataBit)
            {
                cmb2.Items.Add(8);
                cmb2.Items.Add(9);
                switch (sup1.Enabled[3])
                {
                    case 1:
                        {
                            cmb2.Enabled = false;
                            break;
                        }
                    case 2:
                        {
                            cmb2.Enabled = true;
                            break;
                        }
                }
                // Data bits are the plain count, 8 or 9.
                cmb2.Text = sup1.ByteSize.ToString();
            }
            else if (cmb1.Text == WinFormResource.FlowControl)
            {
                cmb2.Items.Add("None");
                cmb2.Items.Add("CTS");
                cmb2.Items.Add("RTS");
                switch (sup1.Enabled[4])
                {
                    case 1:
                        {
                            cmb2.Enabled = false;
                            break;
                        }
                    case 2:
                        {
                            cmb2.Enabled = true;
                            break;
                        }
                }
                // Flow control is also stored as a list index: 0 None, 1 CTS, 2 RTS.
                cmb2.SelectedIndex = sup1.FlowControl;
            }
        }

        private void cmbSerialPort1SetValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores an edited value back into the port record so a later write can send it. The
            // setting combo is found by the reverse name swap, and the record by the index of the
            // selected port type.
            ComboBox cmb1 = sender as ComboBox;
            if (cmb1.SelectedIndex < 0)
                return;
            ComboBox cmb2;
            if (cmb1.Name.Contains("1"))
            {
                cmb2 = cmbPort1Type;
            }
            else
            {
                cmb2 = cmbPort2Type;
            }
            // The switch uses the chosen setting's place in SerialPortSetInfo, so 0 is baud, 1 stop
            // bit, 2 parity, 3 data bits and 4 flow control, whichever settings the combo lists.
            ComboBox cmb3 = grpPeriSet.Controls[cmb1.Name.Replace("SetValue", "Set")] as ComboBox;
            switch (Array.IndexOf(SerialPortSetInfo, cmb3.Text))
            {
                case 0:
                    {
                        // Int32.Parse takes the list's numbers as they are, for example "115200".
                        Port1Set[cmb2.SelectedIndex].Baud = System.Int32.Parse(cmb1.Text);
                        break;
                    }
                case 1:
                    {
                        // The decimal text goes back into tenths: 1.5 × 10 stores 15, the value
                        // the display handler divides by 10.
                        Port1Set[cmb2.SelectedIndex].StopBit = System.Convert.ToByte(Convert.ToDecimal(cmb1.Text) * 10);
                        break;
                    }
                case 2:
                    {
                        // Parity and flow control store the list index, not the text.
                        Port1Set[cmb2.SelectedIndex].Parity = System.Convert.ToByte(cmb1.SelectedIndex);
                        break;
                    }
                case 3:
                    {
                        // Byte.Parse takes "8" or "9" straight from the list.
                        Port1Set[cmb2.SelectedIndex].ByteSize = System.Byte.Parse(cmb1.Text);
                        break;
                    }
                case 4:
                    {
                        Port1Set[cmb2.SelectedIndex].FlowControl = Convert.ToByte(cmb1.SelectedIndex);
                        break;
                    }
            }
        }
        private void cmbSerialPort2SetValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same steps as cmbSerialPort1SetValue_SelectedIndexChanged. The port-type combo is
            // again chosen by whether the sender's name contains 1, and the value goes into
            // Port2Set at that combo's selected index.
            ComboBox cmb1 = sender as ComboBox;
            if (cmb1.SelectedIndex < 0)
                return;
            ComboBox cmb2;
            if (cmb1.Name.Contains("1"))
            {
                cmb2 = cmbPort1Type;
            }
            else
            {
                cmb2 = cmbPort2Type;
            }
            ComboBox cmb3 = grpPeriSet.Controls[cmb1.Name.Replace("SetValue", "Set")] as ComboBox;
            switch (Array.IndexOf(SerialPortSetInfo, cmb3.Text))
            {
                case 0:
                    {
                        Port2Set[cmb2.SelectedIndex].Baud = System.Int32.Parse(cmb1.Text);
                        break;
                    }
                case 1:
                    {
                        Port2Set[cmb2.SelectedIndex].StopBit = System.Convert.ToByte(Convert.ToDecimal(cmb1.Text) * 10);
                        break;
                    }
                case 2:
                    {
                        Port2Set[cmb2.SelectedIndex].Parity = System.Convert.ToByte(cmb1.SelectedIndex);
                        break;
                    }
                case 3:
                    {
                        Port2Set[cmb2.SelectedIndex].ByteSize = System.Byte.Parse(cmb1.Text);
                        break;
                    }
                case 4:
                    {
                        Port2Set[cmb2.SelectedIndex].FlowControl = Convert.ToByte(cmb1.SelectedIndex);
                        break;
                    }
            }
        }

        private void chkParTableEn_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox enables the table choice. Once a table is selected, it also
            // writes a two-byte block: the table count minus one, then the enable flag in bit 4
            // plus the selected index.
            if (chkParTableEn.Checked)
            {
                cmbParTable.Enabled = true;
            }
            else
            {
                cmbParTable.Enabled = false;
            }
            // During the first sync, Checked is set before the list is filled, so SelectedIndex is
            // -1 and nothing is sent.
            if (cmbParTable.SelectedIndex >= 0)
            {
                // Example: checked, with four items and the third selected, gives [3, 0x12]. The
                // index shares the byte with the flag and stays within bits 0 to 3 only for
                // indexes below 16.
                byte partable = Convert.ToByte((System.Convert.ToInt32(chkParTableEn.Checked) << 4) + System.Convert.ToByte(cmbParTable.SelectedIndex));
                byte tablenum = Convert.ToByte(cmbParTable.Items.Count - 1);
                byte[] sendCmd = new byte[] { tablenum, partable };
                // checkId equals the written ID, so the write is skipped when the tracker last
                // reported exactly these two bytes.
                this.checkAndSendCommand((ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST,
                (ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST,
                sendCmd,
                (ushort)sendCmd.Length,
                EnumReadWrite.Write,
                EnumCommandType.WRITE_SETTINGS);
                // Flushed at once, so the table setting takes effect without pressing another
                // button.
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
            }
        }

        private void cmbPort1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lists only the settings this port type supports: Enabled[i] maps to
            // SerialPortSetInfo[i], and 0 leaves that setting out. Example: Enabled [2,0,1,2,0]
            // lists baud rate, parity and data bits.
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedIndex < 0)
                return;
            Struct_Usart_Property sup1 = Port1Set[cmb.SelectedIndex];
            cmbSerialPort1Set.Items.Clear();
            for (int i = 0; i < sup1.Enabled.Length; i++)
            {
                if (sup1.Enabled[i] != 0)
                {
                    cmbSerialPort1Set.Items.Add(SerialPortSetInfo[i]);
                }
            }
            if (cmbSerialPort1Set.Items.Count > 0)
            {
                // Setting SelectedIndex raises the setting combo's SelectedIndexChanged, which
                // fills the value combo. When no setting is listed, the three controls are hidden
                // instead.
                cmbSerialPort1Set.SelectedIndex = 0;
                this.lblSerialPort1Set.Visible = true;
                this.cmbSerialPort1Set.Visible = true;
                this.cmbSerialPort1SetValue.Visible = true;
            }
            else
            {
                this.lblSerialPort1Set.Visible = false;
                this.cmbSerialPort1Set.Visible = false;
                this.cmbSerialPort1SetValue.Visible = false;
            }
        }

        private void cmbPort2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same filtering as cmbPort1Type_SelectedIndexChanged, using Port2Set and the port 2
            // controls.
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedIndex < 0)
                return;
            Struct_Usart_Property sup1 = Port2Set[cmb.SelectedIndex];
            cmbSerialPort2Set.Items.Clear();
            for (int i = 0; i < sup1.Enabled.Length; i++)
            {
                if (sup1.Enabled[i] != 0)
                {
                    cmbSerialPort2Set.Items.Add(SerialPortSetInfo[i]);
                }
            }
            if (cmbSerialPort2Set.Items.Count > 0)
            {
                cmbSerialPort2Set.SelectedIndex = 0;
                this.lblSerialPort2Set.Visible = true;
                this.cmbSerialPort2Set.Visible = true;
                this.cmbSerialPort2SetValue.Visible = true;
            }
            else
            {
                this.lblSerialPort2Set.Visible = false;
                this.cmbSerialPort2Set.Visible = false;
                this.cmbSerialPort2SetValue.Visible = false;
            }
        }

        private void cmbInputSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the trigger mode of the input port named in cmbInputSelect. The item text
            // minus WinFormResource.Port gives the port number j, and bit j-1 of each mask in
            // InputCfg belongs to that port.
            if (cmbInputSelect.SelectedIndex < 0)
                return;

            int j;
            foreach (string str in cmbInputSelect.Items)
            {
                if (str != cmbInputSelect.Text)
                    continue;
                j = int.Parse(str.Replace(WinFormResource.Port, ""));
                // Example: port 3 reads bit 2, so Input_Mode 5 (binary 101) gives mode index 1.
                // Shift binds tighter than &, so the bit is isolated after shifting.
                this.cmbInputTriggerMode.SelectedIndex = this.InputCfg.Input_Mode >> (j - 1) & 1;
                // The mode can be changed only when the port's bit is set in both ROM_Option and
                // PC_Option.
                this.cmbInputTriggerMode.Enabled = (this.InputCfg.ROM_Option >> (j - 1) & 1) == 1
                    && (this.InputCfg.PC_Option >> (j - 1) & 1) == 1;
            }
        }

        private void cmbInputTriggerMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen mode into bit i-1 of InputCfg.Input_Mode. Index 0 clears the bit
            // and any other index sets it. The change stays in InputCfg.
            if (cmbInputTriggerMode.SelectedIndex < 0)
                return;
            int i = int.Parse(cmbInputSelect.Text.Replace(WinFormResource.Port, ""));
            if (0 == cmbInputTriggerMode.SelectedIndex)
            {
                // Example: port 2 ANDs with 255 - 2 = 253, which clears bit 1.
                InputCfg.Input_Mode = Convert.ToInt16((InputCfg.Input_Mode & (255 - (1 << (i - 1)))));
            }
            else
            {
                // Example: port 2 ORs in 1 << 1 = 2, which sets bit 1.
                InputCfg.Input_Mode = Convert.ToInt16((InputCfg.Input_Mode | (1 << (i - 1))));
            }
        }

        private void cmbOilMassSensor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 of the oil sensor list turns off the full and low level fields, and any
            // other choice turns them on.
            if (cmbOilMassSensor.SelectedIndex == 0)
            {
                numFullOilValue.Enabled = false;
                numLowOilValue.Enabled = false;
            }
            else
            {
                numFullOilValue.Enabled = true;
                numLowOilValue.Enabled = true;
            }
        }

        /// <summary>
        /// Queues a command on Program.g_ClsGPSLogCOM; it goes out with sendCommandInBuffer. checkId
        /// names the ID whose value the tracker last reported: when that value equals data, the
        /// tracker already holds it and nothing is queued. 65535 always queues.
        /// </summary>
        private void checkAndSendCommand(ushort checkId, ushort id, byte[] data, ushort length, EnumReadWrite readWrite, EnumCommandType commandType)
        {
            byte[] last;
            // Example: the table write passes EEP2_SYS_MAX_MULTLIST as checkId, so if the last
            // read gave [3, 0x12] and data is [3, 0x12] the call returns. A missing entry, a null
            // entry or different bytes all let the command be queued.
            if (checkId != 65535 && Program.g_ClsGPSLogCOM.Values.TryGetValue(checkId, out last) && last != null && last.SequenceEqual(data))
                return;
            // length is passed through as given, and every caller here passes data.Length.
            Program.g_ClsGPSLogCOM.AddCommand(id, data, length, readWrite, commandType);
        }

        /// <summary>
        /// 同步參數: reads table ClsGPSLogCOM.ReadTableNo's table setting (0x3037), outputs (0x303A),
        /// storage split (0x303D), serial ports (0x6007) and input trigger modes (0x6001), and fills
        /// the form from the answers.
        /// </summary>
        private void btnSyncParam_Click(object sender, EventArgs e)
        {
            // try/finally re-enables cmbParTable even if decoding throws, for example when a reply
            // is shorter than the offsets read from it.
            try
            {
                foreach (EnumOffset id in new EnumOffset[] { EnumOffset.EEP2_SYS_MAX_MULTLIST, EnumOffset.EEP2_SYS_OUT_SET,
                    EnumOffset.EEP2_SYS_GPRS_AND_GPSLOG_SPACE_ALLOCATION, EnumOffset.EEP2_SYS_USART_CONFIG, EnumOffset.EEP2_TRIGGER_MODE })
                {
                    // Each read uses checkId 65535, so it is always queued, with empty data and
                    // zero length because only the ID is requested.
                    checkAndSendCommand(65535, (ushort)id, new byte[0], 0, EnumReadWrite.Read, EnumCommandType.READ_SETTINGS);
                }
                // Values is read right after this call, so the code expects the replies to be
                // stored there by the time the flush returns.
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
                Dictionary<ushort, byte[]> values = Program.g_ClsGPSLogCOM.Values;

                // [number of tables - 1, enable flag << 4 | active table]. The list is made once, at
                // ReadTableNo, so its selection change only clears isFirstIn.
                byte[] d = values[(ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST];
                // A null reply is skipped, and the controls it feeds keep their current values.
                if (d != null)
                {
                    // Setting Checked can raise chkParTableEn_CheckedChanged, but on the first
                    // sync the list is still empty, so no write follows.
                    chkParTableEn.Checked = (d[1] >> 4 & 1) == 1;
                    if (isFirstIn)
                    {
                        // d[0] is the count minus one, so a value of 3 adds items "0" to "3".
                        for (int i = 0; i <= d[0]; i++)
                            cmbParTable.Items.Add(i.ToString());
                        // This selection reaches cmbParTable_SelectedIndexChanged while isFirstIn
                        // is true, so it only clears the flag and does not start another sync.
                        cmbParTable.SelectedIndex = ClsGPSLogCOM.ReadTableNo;
                    }
                }

                // [channel count], then 14 bytes a channel: trigger time, mode, duty rate, period, 4 zero bytes.
                d = values[(ushort)EnumOffset.EEP2_SYS_OUT_SET];
                if (d != null)
                {
                    // Program.sys_output_number is shared and becomes byte 0 of the next output
                    // write.
                    Program.sys_output_number = d[0];
                    GroupBox[] boxes = { gboxOutput1, gboxOutput2, gboxOutput3 };
                    NumericUpDown[] times = { numOp1TrigTime, numOp2TrigTime, numOp3TrigTime };
                    ComboBox[] modes = { cmbOp1TrigMode, cmbOp2TrigMode, cmbOp3TrigMode };
                    NumericUpDown[] duties = { numOp1DutyRt, numOp2DutyRt, numOp3DutyRt };
                    NumericUpDown[] periods = { numOp1Period, numOp2Period, numOp3Period };
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        // Channels beyond the reported count are hidden, so btnWriteOutput_Click
                        // writes records only for reported channels.
                        boxes[i].Visible = i < d[0];
                        if (i < d[0])
                        {
                            // Channel i starts at 1 + i × 14. Example: for i = 1, time is at 15,
                            // mode at 19, duty at 20 and period at 21 to 24.
                            times[i].Value = BitConverter.ToInt32(d, 1 + i * 14);
                            // The mode byte is used directly as SelectedIndex, which throws
                            // ArgumentOutOfRangeException if it exceeds the mode list.
                            modes[i].SelectedIndex = d[5 + i * 14];
                            duties[i].Value = d[6 + i * 14];
                            periods[i].Value = BitConverter.ToInt32(d, 7 + i * 14);
                        }
                    }
                }

                // GPS %, log %, total size. A tracker without it has no storage split to show.
                d = values[(ushort)EnumOffset.EEP2_SYS_GPRS_AND_GPSLOG_SPACE_ALLOCATION];
                // One chained assignment shows or hides the slider and its three labels together,
                // and the slider's visibility also gates btnWriteStorage_Click.
                takStorSp.Visible = lblGPSStorSp.Visible = lblLogStorSp.Visible = lblStorageSpace.Visible = d != null;
                if (d != null)
                {
                    // Bytes 2 to 3, the log share, are not read because takStorSp_ValueChanged
                    // recomputes it as 100 minus the GPS share. The total is at bytes 4 to 7.
                    takStorSp.Value = BitConverter.ToInt16(d, 0);
                    lblStorageSpace.Text = BitConverter.ToInt32(d, 4).ToString();
                }

                // One 13-byte Struct_Usart_Property a port type, port 1's list then port 2's.
                d = values[(ushort)EnumOffset.EEP2_SYS_USART_CONFIG];
                if (d != null)
                {
                    // The array sizes come from the form's port-type lists, not from the reply, so
                    // the reply must hold (count1 + count2) × 13 bytes. Example: with 2 and 3
                    // types, it needs 65 bytes, and record 3 starts at 39 and becomes Port2Set[1].
                    Port1Set = new Struct_Usart_Property[cmbPort1Type.Items.Count];
                    Port2Set = new Struct_Usart_Property[cmbPort2Type.Items.Count];
                    for (int i = 0; i < Port1Set.Length + Port2Set.Length; i++)
                    {
                        Struct_Usart_Property sup = new Struct_Usart_Property();
                        // Record layout: 5 Enabled bytes, 4-byte baud at +5, stop bits in tenths
                        // at +9, parity at +10, data bits at +11 and flow control at +12.
                        sup.Enabled = d.Skip(i * 13).Take(5).ToArray();
                        sup.Baud = BitConverter.ToInt32(d, i * 13 + 5);
                        sup.StopBit = d[i * 13 + 9];
                        sup.Parity = d[i * 13 + 10];
                        sup.ByteSize = d[i * 13 + 11];
                        sup.FlowControl = d[i * 13 + 12];
                        if (i < Port1Set.Length)
                            Port1Set[i] = sup;
                        else
                            Port2Set[i - Port1Set.Length] = sup;
                    }
                    // Calling the type handlers directly rebuilds both setting lists from the new
                    // records for the currently selected types.
                    cmbPort1Type_SelectedIndexChanged(cmbPort1Type, e);
                    cmbPort2Type_SelectedIndexChanged(cmbPort2Type, e);
                }

                d = values[(ushort)EnumOffset.EEP2_TRIGGER_MODE];
                if (d != null)
                {
                    // Three 16-bit masks with one bit per input port: the trigger modes, then the
                    // two options that must both be set for a mode to be editable.
                    InputCfg.Input_Mode = BitConverter.ToInt16(d, 0);
                    InputCfg.ROM_Option = BitConverter.ToInt16(d, 2);
                    InputCfg.PC_Option = BitConverter.ToInt16(d, 4);
                    // Refreshes the shown port's mode and its editability from the new masks.
                    cmbInputSelect_SelectedIndexChanged(cmbInputSelect, e);
                }
            }
            finally
            {
                // Runs on success or failure, re-enabling the combo that
                // cmbParTable_SelectedIndexChanged disabled, but only while table selection is
                // switched on.
                cmbParTable.Enabled = chkParTableEn.Checked;
            }
        }

        /// <summary>
        /// 打開說明文件: gives each control that CloseDescribe names its help text from
        /// WinFormResource and a bold font; cleared, it calls CloseDescribe.
        /// </summary>
        private void chkDescribe_CheckedChanged(object sender, EventArgs e)
        {
            // Turning help off goes through CloseDescribe and stops here.
            if (!chkDescribe.Checked)
            {
                CloseDescribe();
                return;
            }
            // This list must match the one in CloseDescribe. Each control's help text is looked up
            // in WinFormResource by the control's Name, so renaming a control loses its text, and
            // a missing entry gives null.
            foreach (Control c in new Control[] { chkLEDOff, chkBuzzerOff, chkEngineCheck, chkRFIDControlOut1, radNoSleep,
                radNormalSleep, radDeepSleep, lblFlashCap, lblBufferCap, lblSMS, lblLogInterval, lblGPRS, lblIPDomain1,
                lblIPDomain2, lblPort1, lblPort2, lblAPN, lblAPNUsername, lblAPNPassword, lblTimezone, lblGPRSTimeInterval,
                lblEngineOffInterval, chkEngineOffIntervalDisable, lblSMSTimeZone, lblSMSTrackNO, lblSMSTrackInterval,
                lblMonitorNumber, lblSMSReportTimes, lblGprsIntervalRoam, lblGprsIntevalRoam })
            {
                toolTip1.SetToolTip(c, WinFormResource.ResourceManager.GetString(c.Name));
                // Each control gets a new bold Font built from its current one, so family and size
                // stay the same.
                c.Font = new System.Drawing.Font(c.Font, System.Drawing.FontStyle.Bold);
            }
        }

    }
}
