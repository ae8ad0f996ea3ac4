/*
 * Checks the round trip between FrmCommon and the tracker: values entered in the form are written,
 * then read back through the form's sync or with Tracker.Read and compared byte for byte.
 * Com.Values, shared by all tests, holds the bytes last reported per id and is consulted before a
 * write. The last test uses its own ClsGPSLogCOM on GPSLOG_DEAD_PORT and answers by hand from
 * GPSLOG_DEAD_PEER.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using GPSLog.SerialPort;
using Xunit;

namespace GPSLog.Tests
{
    public class TrackerLinkTests
    {
        [Fact]
        public void OutputsWrittenAreReadBackBySync()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                frm.Find<NumericUpDown>("numOp1TrigTime").Value = 30;
                frm.Find<ComboBox>("cmbOp1TrigMode").SelectedIndex = 2;
                frm.Find<NumericUpDown>("numOp1DutyRt").Value = 200;
                frm.Find<NumericUpDown>("numOp1Period").Value = 500;
                frm.Find<NumericUpDown>("numOp2TrigTime").Value = 7;
                frm.Find<ComboBox>("cmbOp2TrigMode").SelectedIndex = 1;
                frm.Find<Button>("btnWriteOutput").PerformClick();
                // Period is changed only in the form after the write; the sync must restore the
                // 500 stored on the tracker, which appears in the cached bytes as 0xF4, 1, low
                // byte first.
                frm.Find<NumericUpDown>("numOp1Period").Value = 1;
                frm.Find<Button>("btnSyncParam").PerformClick();
                Assert.Equal(new byte[] { 2, 30, 0, 0, 0, 2, 200, 0xF4, 1, 0, 0, 0, 0, 0, 0, 7, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 },
                    Tracker.Com.Values[(ushort)EnumOffset.EEP2_SYS_OUT_SET]);
                Assert.Equal(500, frm.Find<NumericUpDown>("numOp1Period").Value);
            }
        }

        [Fact]
        public void StorageSplitIsWritten()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                frm.Find<TrackBar>("takStorSp").Value = 40;
                frm.Find<Button>("btnWriteStorage").PerformClick();
                Assert.Equal(new byte[] { 40, 0, 60, 0, 0, 0, 0x10, 0 }, Tracker.Read((ushort)EnumOffset.EEP2_SYS_GPRS_AND_GPSLOG_SPACE_ALLOCATION));
            }
        }

        [Fact]
        public void ParTableSettingIsWritten()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                CheckBox enable = frm.Find<CheckBox>("chkParTableEn");
                // Unchecking writes at once, with no button press, and disables the table list.
                enable.Checked = false;
                Assert.Equal(new byte[] { 2, 0x00 }, Tracker.Read((ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST));
                Assert.False(frm.Find<ComboBox>("cmbParTable").Enabled);
                enable.Checked = true;
                Assert.Equal(new byte[] { 2, 0x10 }, Tracker.Read((ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST));
            }
        }

        [Fact]
        public void ValueTheTrackerLastReportedIsNotSentAgain()
        {
            using (FrmCommon frm = Tracker.Open())
            {
                // As if the tracker had last reported the table setting off: clearing it sends nothing.
                Tracker.Com.Values[(ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST] = new byte[] { 2, 0x00 };
                frm.Find<CheckBox>("chkParTableEn").Checked = false;
                // The tracker still holds 0x10, so the form compared against the cached bytes and
                // skipped the write.
                Assert.Equal(new byte[] { 2, 0x10 }, Tracker.Read((ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST));
            }
        }

        [Fact]
        public void IdTheTrackerLacksIsKeptAsUnsupported()
        {
            // An id the tracker does not hold reads back as null, yet its key is stored with that
            // null.
            Assert.Null(Tracker.Read((ushort)EnumOffset.EEP2_TRACKER_IMEI));
            Assert.True(Tracker.Com.Values.ContainsKey((ushort)EnumOffset.EEP2_TRACKER_IMEI));
        }

        [Fact]
        public async Task BadChecksumOrNoAnswerIsAnError()
        {
            ClsGPSLogCOM com = new ClsGPSLogCOM(Environment.GetEnvironmentVariable("GPSLOG_DEAD_PORT"));
            // A buffer size of 1 turns off FileStream buffering, so the reply reaches the cable as
            // soon as it is written.
            using (FileStream peer = new FileStream(Environment.GetEnvironmentVariable("GPSLOG_DEAD_PEER"), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                // Answers the 9-byte read with a frame whose last byte is not the XOR of the others.
                Task answer = Task.Run(() =>
                {
                    // Read may return fewer bytes than asked, so the loop runs until the whole
                    // 9-byte request has been taken off the cable before replying.
                    for (int n = 0; n < 9; )
                        n += peer.Read(new byte[9], 0, 9 - n);
                    peer.Write(new byte[] { 0x40, 0x40, 0, 0, 0x37, 0x30, 0, 0, 0 }, 0, 9);
                });
                com.AddCommand((ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST, new byte[0], 0, EnumReadWrite.Read, EnumCommandType.READ_SETTINGS);
                // The first send gets the bad frame; the second gets no reply at all, and each
                // must surface as an IOException.
                Assert.Contains("Bad checksum", Assert.Throws<IOException>(() => com.sendCommandInBuffer()).Message);
                await answer;
                com.AddCommand((ushort)EnumOffset.EEP2_SYS_MAX_MULTLIST, new byte[0], 0, EnumReadWrite.Read, EnumCommandType.READ_SETTINGS);
                Assert.Contains("No answer", Assert.Throws<IOException>(() => com.sendCommandInBuffer()).Message);
                // The failed command is not sent again.
                com.sendCommandInBuffer();
            }
        }
    }
}
