/*
 * Drives FrmCommon over the shared tracker link and checks two things: that its controls mirror
 * the settings read from the tracker, and that dependent controls follow the selections made. Each
 * test sets control properties directly, which runs the form's change handlers at once. It then
 * asserts on what those handlers left in other controls or in static state such as ReadTableNo and
 * sys_output_number. Tracker.Open resets ReadTableNo to 0, so every test starts from table 0.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GPSLog.SerialPort;
using Xunit;

namespace GPSLog.Tests
{
    public class SyncTests
    {
        [Fact]
        public void OpeningTheWindowShowsTheTrackersValues()
        {
            // Opening reads table 0, which fills the list with three tables and selects the first.
            // Two outputs are reported, so only the second output group is shown.
            using (FrmCommon frm = Tracker.Open())
            {
                ComboBox table = frm.Find<ComboBox>("cmbParTable");
                Assert.Equal(3, table.Items.Count);
                Assert.Equal(0, table.SelectedIndex);
                Assert.True(table.Enabled && frm.Find<CheckBox>("chkParTableEn").Checked);
                Assert.Equal(2, Program.sys_output_number);
                Assert.True(frm.Find<GroupBox>("gboxOutput2").Visible);
                Assert.False(frm.Find<GroupBox>("gboxOutput3").Visible);
                Assert.Equal("1048576", frm.Find<Label>("lblStorageSpace").Text);
            }
        }

        [Fact]
        public void ChoosingATableSyncsThatTable()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                ComboBox table = frm.Find<ComboBox>("cmbParTable");
                // Changing the selection makes the form set ReadTableNo to 1 and read again, so
                // the fields below take table 1's values instead of table 0's.
                table.SelectedIndex = 1;
                Assert.Equal(1, ClsGPSLogCOM.ReadTableNo);
                Assert.Equal(20, frm.Find<NumericUpDown>("numOp1TrigTime").Value);
                Assert.Equal(1, frm.Find<ComboBox>("cmbOp1TrigMode").SelectedIndex);
                Assert.Equal(2000, frm.Find<NumericUpDown>("numOp2Period").Value);
                Assert.Equal("50%", frm.Find<Label>("lblGPSStorSp").Text);
                Assert.Equal("2097152", frm.Find<Label>("lblStorageSpace").Text);
                Assert.True(table.Enabled);
                // The list is refilled during that read; these checks show the refill keeps the
                // three entries and leaves index 1 selected rather than resetting to 0.
                Assert.Equal(new object[] { "0", "1", "2" }, table.Items.Cast<object>());
                Assert.Equal(1, table.SelectedIndex);
            }
        }

        [Fact]
        public void StorageSplitHiddenWhenTheTrackerLacksIt()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                // Table 2 reports no storage split, so both the slider and the storage size label
                // are hidden.
                frm.Find<ComboBox>("cmbParTable").SelectedIndex = 2;
                Assert.False(frm.Find<TrackBar>("takStorSp").Visible);
                Assert.False(frm.Find<Label>("lblStorageSpace").Visible);
            }
        }

        [Fact]
        public void PeripheralPortSettingsFollowTheirEnabledCodes()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                ComboBox set1 = frm.Find<ComboBox>("cmbSerialPort1Set"), value1 = frm.Find<ComboBox>("cmbSerialPort1SetValue");
                // Camera: baud rate not listed, stop bit 1.5 editable, data bits locked.
                frm.Find<ComboBox>("cmbPort1Type").SelectedIndex = 2;
                // Index 2 is the camera: its list has no baud rate entry, and stop bit, listed
                // first, shows 1.5 and is editable.
                Assert.Equal(new object[] { "Stop bit", "Parity", "Data bits" }, set1.Items.Cast<object>());
                Assert.Equal("1.5", value1.Text);
                Assert.True(value1.Enabled);
                // Picking the fourth stop bit value, then moving to the locked data bits and back,
                // shows that the edit is kept per setting and returns as 2.
                value1.SelectedIndex = 3;
                set1.SelectedIndex = 2;
                Assert.False(value1.Enabled);
                set1.SelectedIndex = 0;
                Assert.Equal("2", value1.Text);
                // RFID: baud rate locked.
                frm.Find<ComboBox>("cmbPort1Type").SelectedIndex = 1;
                // Index 1 is RFID: baud rate heads the list, at 4800 and locked.
                Assert.Equal("Baud rate", set1.Text);
                Assert.Equal("4800", value1.Text);
                Assert.False(value1.Enabled);

                ComboBox type2 = frm.Find<ComboBox>("cmbPort2Type"), set2 = frm.Find<ComboBox>("cmbSerialPort2Set"), value2 = frm.Find<ComboBox>("cmbSerialPort2SetValue");
                type2.SelectedIndex = 1;
                Assert.False(set2.Visible);
                // Camera on port 2: stop bit locked, parity and flow control editable.
                type2.SelectedIndex = 2;
                set2.SelectedIndex = 1;
                Assert.Equal("Odd", value2.Text);
                value2.SelectedIndex = 2;
                // After choosing the third parity value, moving away and back shows Even instead
                // of Odd, so the edit was kept.
                set2.SelectedIndex = 0;
                set2.SelectedIndex = 1;
                Assert.Equal("Even", value2.Text);
            }
        }

        [Fact]
        public void InputTriggerModeFollowsItsBits()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                ComboBox input = frm.Find<ComboBox>("cmbInputSelect"), mode = frm.Find<ComboBox>("cmbInputTriggerMode");
                // Port3: bit set, locked by PC_Option.
                input.SelectedIndex = 2;
                // Port3 sets trigger mode 1 and disables the combo.
                Assert.Equal(1, mode.SelectedIndex);
                Assert.False(mode.Enabled);
                input.SelectedIndex = 1;
                Assert.Equal(0, mode.SelectedIndex);
                Assert.True(mode.Enabled);
                // Modes chosen for inputs 1 and 0 are kept apart: each switch back shows the mode
                // last set for that input.
                mode.SelectedIndex = 1;
                input.SelectedIndex = 0;
                mode.SelectedIndex = 0;
                input.SelectedIndex = 1;
                Assert.Equal(1, mode.SelectedIndex);
                input.SelectedIndex = 0;
                Assert.Equal(0, mode.SelectedIndex);
            }
        }

        [Fact]
        public void HelpSwitchShowsAndClosesTheDescriptions()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                // toolTip1 is private, so reflection reads it to inspect the tips.
                ToolTip tip = (ToolTip)typeof(FrmCommon).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                CheckBox help = frm.Find<CheckBox>("chkDescribe");
                help.Checked = true;
                // Turning help on bolds 30 controls, each with a non-empty tip.
                Control[] bold = frm.All().Where(c => c.Font.Bold).ToArray();
                Assert.Equal(30, bold.Length);
                Assert.All(bold, c => Assert.NotEmpty(tip.GetToolTip(c)));
                Assert.Equal("APN of the SIM card's network.", tip.GetToolTip(frm.Find<Label>("lblAPN")));
                help.Checked = false;
                // Turning help off must undo both across the whole nested tree from Tracker.All:
                // no bold font and no tip left.
                Assert.DoesNotContain(frm.All(), c => c.Font.Bold || tip.GetToolTip(c) != "");
            }
        }
    }
}
