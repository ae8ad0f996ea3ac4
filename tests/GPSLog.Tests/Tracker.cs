using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GPSLog.SerialPort;
using Xunit;

// One serial cable, one window at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GPSLog.Tests
{
    /// <summary>
    /// Opens FrmCommon as Program does, on the socat cable to the stand-in tracker that run.sh
    /// starts (GPSLOG_PORT). GPSLOG_DEAD_PORT is a cable with nothing on it, GPSLOG_DEAD_PEER its
    /// other end.
    /// </summary>
    static class Tracker
    {
        public static readonly ClsGPSLogCOM Com = new ClsGPSLogCOM(Environment.GetEnvironmentVariable("GPSLOG_PORT"));

        public static FrmCommon Open()
        {
            Program.g_ClsGPSLogCOM = Com;
            ClsGPSLogCOM.ReadTableNo = 0;
            FrmCommon frm = new FrmCommon();
            frm.Show();
            return frm;
        }

        public static T Find<T>(this Control frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
        }

        public static IEnumerable<Control> All(this Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// What the tracker holds for id in table ClsGPSLogCOM.ReadTableNo.
        /// </summary>
        public static byte[] Read(ushort id)
        {
            Com.AddCommand(id, new byte[0], 0, EnumReadWrite.Read, EnumCommandType.READ_SETTINGS);
            Com.sendCommandInBuffer();
            return Com.Values[id];
        }
    }
}
