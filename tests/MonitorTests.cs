/*
 * Checks the I/O monitor page. Its lamps must light from the X and Y words, and a running process
 * named rtioc must be listed while shown and ended when the monitor is disposed.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PLC.Control.Control;
using PLC.MainForm.Control;
using Xunit;
using static PLC.Data.PLC;
using static Tests.App;

namespace Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// Renders the I/O control to a bitmap on the UI thread and samples every second pixel in
        /// both directions for pure lime, so any lit area at least two pixels wide is found.
        /// </summary>
        private static bool Lit()
        {
            var lamps = Field<IOControl>(Main.monitorForm1, "ioControl1");
            return Ui(() =>
            {
                using (var picture = new Bitmap(lamps.Width, lamps.Height))
                {
                    lamps.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                    for (int x = 0; x < picture.Width; x += 2)
                        for (int y = 0; y < picture.Height; y += 2)
                            if (picture.GetPixel(x, y).ToArgb() == Color.Lime.ToArgb())
                                return true;
                    return false;
                }
            });
        }

        [Fact]
        public void LampsFollowTheXAndYBits()
        {
            Click(Main, "监控");
            Assert.False(Lit());
            X[0] = 1;
            Assert.True(Lit());
            X[0] = 0;
            // 0x8000 is the highest bit of a 16-bit word, so a lamp must also light for the top
            // bit of Y[3].
            Y[3] = 0x8000;
            Assert.True(Lit());
            Y[3] = 0;
            Assert.False(Lit());
        }

        [Fact]
        public void PlcProgramIsShownWhenRunningAndEndedWithTheMonitor()
        {
            string program = Path.Combine(Folder, "rtioc");
            // A copy of sleep named rtioc gives a long-lived process with that name, and hiding
            // then showing the monitor is expected to make it list that process.
            File.Copy("/bin/sleep", program, true);
            MonitorForm monitor = Main.monitorForm1;
            void Toggle() => Ui(() => { monitor.Visible = false; monitor.Visible = true; });
            Toggle();
            Assert.Empty(monitor.Page3.Controls);
            using (Process plc = Process.Start(program, "60"))
            {
                Toggle();
                Until(() => monitor.Page3.Controls.OfType<Label>().Any(l => l.Text.Contains("rtioc") && l.Text.Contains(plc.Id.ToString())), "shown");
                Ui(() => monitor.Dispose());
                Assert.True(plc.WaitForExit(5000), "not ended");
            }
            // The disposed monitor is replaced with a new one, so tests that expect monitorForm1
            // as Page12's first control still find it.
            Ui(() => Main.Page12.Controls.Add(Main.monitorForm1 = new MonitorForm { Dock = DockStyle.Fill }));
        }
    }
}
