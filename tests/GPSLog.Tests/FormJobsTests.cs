using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GPSLog.Tests
{
    public class FormJobsTests
    {
        [Fact]
        public void ServerPresetLocksTimezoneAndSetsPort()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                // A free-typed server leaves the time zone editable and keeps its value; only a
                // preset entry locks it.
                ComboBox server = frm.Find<ComboBox>("cmbIPDomain");
                NumericUpDown timezone = frm.Find<NumericUpDown>("numGPRSTimezone");
                NumericUpDown port = frm.Find<NumericUpDown>("numPort1");
                timezone.Value = 8;
                server.Text = "other.example";
                Assert.True(timezone.Enabled);
                Assert.Equal(8, timezone.Value);
                // Index 1 is a preset: the time zone is forced to 0 and locked, and port 1 takes
                // that preset's port.
                server.SelectedIndex = 1;
                Assert.False(timezone.Enabled);
                Assert.Equal(0, timezone.Value);
                Assert.Equal("8800", port.Text);
                // Typing text equal to a list entry counts as choosing that preset, because the
                // handler watches TextChanged, not the selected index.
                server.Text = "(U.S.A):203.0.113.7";
                Assert.Equal("10003", port.Text);
            }
        }

        [Fact]
        public void StorageSliderUpdatesBothPercentages()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                // Both labels always add up to 100: 70 on the slider gives 70% for the GPS log and
                // 30% for the other log.
                frm.Find<TrackBar>("takStorSp").Value = 70;
                Assert.Equal("70%", frm.Find<Label>("lblGPSStorSp").Text);
                Assert.Equal("30%", frm.Find<Label>("lblLogStorSp").Text);
            }
        }

        [Fact]
        public void GpsFilterOptionEnablesItsGroup()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                CheckBox option = frm.Find<CheckBox>("chkGPSFilterOp");
                option.Checked = true;
                Assert.True(frm.Find<GroupBox>("grpGpsFilter").Enabled);
                option.Checked = false;
                Assert.False(frm.Find<GroupBox>("grpGpsFilter").Enabled);
            }
        }

        [Fact]
        public void NoFuelSensorLocksBothLimits()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                ComboBox sensor = frm.Find<ComboBox>("cmbOilMassSensor");
                // Index 0 ("None") locks both fuel limits; any other sensor type unlocks them.
                sensor.SelectedIndex = 1;
                Assert.True(frm.Find<NumericUpDown>("numFullOilValue").Enabled && frm.Find<NumericUpDown>("numLowOilValue").Enabled);
                sensor.SelectedIndex = 0;
                Assert.False(frm.Find<NumericUpDown>("numFullOilValue").Enabled || frm.Find<NumericUpDown>("numLowOilValue").Enabled);
            }
        }

        [Fact]
        public void OnlyTriggerMode2UsesDutyAndPeriod()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                for (int n = 1; n <= 3; n++)
                {
                    ComboBox mode = frm.Find<ComboBox>("cmbOp" + n + "TrigMode");
                    // Only index 2 ("Pulse") uses duty rate and period. Each output channel is
                    // checked on its own.
                    mode.SelectedIndex = 2;
                    Assert.True(frm.Find<NumericUpDown>("numOp" + n + "DutyRt").Enabled && frm.Find<NumericUpDown>("numOp" + n + "Period").Enabled);
                    mode.SelectedIndex = 1;
                    Assert.False(frm.Find<NumericUpDown>("numOp" + n + "DutyRt").Enabled || frm.Find<NumericUpDown>("numOp" + n + "Period").Enabled);
                }
            }
        }

        [Fact]
        public void SelectAllTicksOneOutputOfEveryEvent()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                // A select-all box ticks only its own output column in every event row. Clearing
                // it also clears that column.
                frm.Find<CheckBox>("chkAllOutput2").Checked = true;
                Assert.True(frm.Find<CheckBox>("chkSOSOutput2").Checked && frm.Find<CheckBox>("chkLowBatteryOutput2").Checked);
                Assert.False(frm.Find<CheckBox>("chkSOSOutput1").Checked || frm.Find<CheckBox>("chkSOSOutput3").Checked);
                frm.Find<CheckBox>("chkAllOutput2").Checked = false;
                Assert.False(frm.Find<CheckBox>("chkInput2Output2").Checked);
            }
        }

        [Fact]
        public void ParTableLabelStaysWhite()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                Label label = frm.Find<Label>("lblParTable");
                // The ForeColorChanged handler puts white back, so any other color is undone at
                // once.
                label.ForeColor = Color.Red;
                Assert.Equal(Color.White, label.ForeColor);
            }
        }
    }
}
