// Stand-in for the PLC.Control UI framework's controls (PLC.Control.Control): plain buttons,
// number fields, page controls, IO lamps and the host of the embedded PLC program, bound to the
// PLC.Data stand-in's memory.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Main;
using static PLC.Data.PLC;

namespace PLC.Control.Control
{
    internal static class Plc
    {
        /// <summary>An operator may write when the control is enabled, his level reaches it and, for a manual-only control, the machine is in manual mode.</summary>
        public static bool MayWrite(bool writeEnabled, bool eEnabled, UserClass level, bool man)
            => writeEnabled && eEnabled && User >= level && (!man || Manual[0]);

        /// <summary>Calls refresh about every 200 ms for as long as the control lives.</summary>
        public static void Refresh(System.Windows.Forms.Control control, Action refresh)
        {
            var timer = new Timer { Interval = 200, Enabled = true };
            timer.Tick += (s, e) => refresh();
            control.Disposed += (s, e) => timer.Dispose();
        }
    }

    public class MyButton : Button
    {
        public enum ColorThemeEnum { DefaultGray, DefaultOrange }

        public ColorThemeEnum ColorTheme { get; set; }
        public Color CustomForeColor { get; set; }
    }

    /// <summary>Writes its W bit when pressed and takes the colour of its R bit.</summary>
    public class PLCButton : MyButton
    {
        public bool Affirm { get; set; }
        public bool AutoCheck { get; set; }
        public bool Checked { get; set; }
        public bool CheckedProminent { get; set; }
        public bool CheckedTextDifferent { get; set; }
        public bool Door { get; set; }
        public int DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public int ImageKeyNum { get; set; }
        public string LogName { get; set; }
        public bool Man { get; set; }
        public int ManualNum { get; set; }
        public Color OffColor { get; set; }
        public Color OnColor { get; set; }
        public uint PressDownTime { get; set; }
        public double RAddr { get; set; }
        public bool Reverse { get; set; }
        public Bit_Type RType { get; set; }
        public Base.SetType SetType { get; set; }
        public ContentAlignment StickAlign { get; set; }
        public int StickDistance { get; set; }
        public int StickHeight { get; set; }
        public UserClass UserClass { get; set; }
        public double WAddr { get; set; }
        public bool WriteEnabled { get; set; } = true;
        public Bit_Type WType { get; set; }

        private bool pressed;

        public PLCButton()
        {
            FlatStyle = FlatStyle.Flat;
            Plc.Refresh(this, () => BackColor = GetBit(RType, RAddr) ? OnColor : OffColor);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (!Plc.MayWrite(WriteEnabled, EEnabled, UserClass, Man))
                return;
            pressed = true;
            Write(SetType == Base.SetType.Reverse ? !GetBit(WType, WAddr) : true);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (pressed && SetType == Base.SetType.ExactnessResetting)
                Write(false);
            pressed = false;
        }

        private void Write(bool value)
        {
            SetBit(WType, WAddr, value);
            Base.OnLogRecord($"{Name}({Text.Replace("\n", "")}): {WType}{WAddr:0.00} = {(value ? 1 : 0)}");
        }
    }

    /// <summary>Shows DT[Addr].D with DecimalPlaces.</summary>
    public class PLCNumShow : Label
    {
        public int Addr { get; set; }
        public ushort DecimalPlaces { get; set; }
        public bool Door { get; set; }
        public int DoorNum { get; set; }
        public DT_Type DTType { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public bool Man { get; set; }
        public int ManualNum { get; set; }
        public ShowModeEnum ShowMode { get; set; }
        public Data_Type Type { get; set; }
        public UserClass UserClass { get; set; }

        public PLCNumShow()
        {
            TextAlign = ContentAlignment.MiddleCenter;
            Plc.Refresh(this, () => Text = DT[Addr].D.ToString("F" + DecimalPlaces));
        }
    }

    /// <summary>A click opens an editor; Enter or leaving it writes a number within Minimum..Maximum to DT[Addr].</summary>
    public class PLCNumInput : PLCNumShow
    {
        public int AddrMaxMin { get; set; }
        public string LogName { get; set; }
        public double MaxDifferent { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool WriteEnabled { get; set; } = true;

        private TextBox editor;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (editor != null || !Plc.MayWrite(WriteEnabled, EEnabled, UserClass, Man))
                return;
            editor = new TextBox { Dock = DockStyle.Fill, Text = Text, TextAlign = HorizontalAlignment.Center };
            editor.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter) Commit(); };
            editor.Leave += (s, a) => Commit();
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        private void Commit()
        {
            TextBox box = editor;
            if (box == null)
                return;
            editor = null;
            if (double.TryParse(box.Text, out double value) && value >= Minimum && value <= Maximum)
            {
                double old = DT[Addr].D;
                DT[Addr].D = Math.Round(value, DecimalPlaces);
                Base.OnLogRecord($"{Name}: DT[{Addr}] {old} -> {DT[Addr].D}");
            }
            Controls.Remove(box);
            box.Dispose();
        }
    }

    public class MyGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
    }

    public class MyLabel : Label
    {
        public Color CustomForeColor { get; set; }
    }

    public class MyContextMenuStrip : ContextMenuStrip
    {
        public MyContextMenuStrip(IContainer container) : base(container)
        {
        }

        /// <summary>Colours the menu for BaseTheme.Theme.</summary>
        public void ThemeChage()
        {
            bool dark = BaseTheme.Theme == BaseTheme.ThemeType.Dark;
            BackColor = dark ? Color.FromArgb(40, 40, 40) : SystemColors.Control;
            foreach (ToolStripItem item in Items)
                item.ForeColor = dark ? Color.White : SystemColors.ControlText;
        }
    }

    public class CustomProfessionalRenderer : ToolStripProfessionalRenderer
    {
    }

    /// <summary>Pages with a title button for each of the first PageCount pages whose Text is set; a click shows that page.</summary>
    public abstract class PageControl : UserControl
    {
        protected readonly Panel[] Pages;
        private readonly FlowLayoutPanel titles = new FlowLayoutPanel { BackColor = Color.FromArgb(30, 30, 30) };

        public int PageCount { get; set; }
        public float TitleHeight { get; set; } = 50F;
        public float TitleWidth { get; set; } = 150F;
        public float SidingWidth { get; set; } = 8F;
        public BaseTheme.ThemeType CurrTheme { get; set; }

        protected PageControl(int count, DockStyle titleDock)
        {
            Pages = new Panel[count];
            PageCount = count;
            var body = new Panel { Dock = DockStyle.Fill };
            for (int i = 0; i < count; i++)
                body.Controls.Add(Pages[i] = new Panel { Name = "Page" + (i + 1), Dock = DockStyle.Fill, Visible = false });
            titles.Dock = titleDock;
            titles.FlowDirection = titleDock == DockStyle.Left ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            Controls.Add(body);
            Controls.Add(titles);
        }

        protected override void OnLoad(EventArgs e)
        {
            titles.Controls.Clear();
            titles.Height = (int)TitleHeight;
            titles.Width = (int)TitleWidth;
            for (int i = 0; i < PageCount; i++)
            {
                if (string.IsNullOrEmpty(Pages[i].Text))
                    continue;
                Panel page = Pages[i];
                var title = new Button
                {
                    Text = page.Text,
                    Tag = page,
                    FlatStyle = FlatStyle.Flat,
                    ForeColor = Color.White,
                    Margin = new Padding((int)SidingWidth / 2),
                    Size = titles.Dock == DockStyle.Left ? new Size((int)(TitleWidth - SidingWidth), (int)TitleHeight) : new Size(140, (int)(TitleHeight - SidingWidth)),
                };
                title.Click += (s, a) => ShowPage(page);
                titles.Controls.Add(title);
            }
            if (titles.Controls.Count > 0)
                ShowPage((Panel)titles.Controls[0].Tag);
            base.OnLoad(e);
        }

        private void ShowPage(Panel page)
        {
            foreach (Button title in titles.Controls)
                title.BackColor = title.Tag == page ? Color.DodgerBlue : Color.FromArgb(60, 60, 60);
            foreach (Panel other in Pages)
                other.Visible = other == page;
        }
    }

    public class PageControlH : PageControl
    {
        public PageControlH() : base(8, DockStyle.Top)
        {
        }

        public Panel Page1 => Pages[0];
        public Panel Page2 => Pages[1];
        public Panel Page3 => Pages[2];
        public Panel Page4 => Pages[3];
        public Panel Page5 => Pages[4];
        public Panel Page6 => Pages[5];
        public Panel Page7 => Pages[6];
        public Panel Page8 => Pages[7];
    }

    public class PageControlM : PageControl
    {
        public Panel AlmPanle = new Panel { Dock = DockStyle.Bottom, Height = 40, BackColor = Color.FromArgb(30, 30, 30) };

        public PageControlM() : base(15, DockStyle.Left) => Controls.Add(AlmPanle);

        public Panel Page1 => Pages[0];
        public Panel Page2 => Pages[1];
        public Panel Page3 => Pages[2];
        public Panel Page4 => Pages[3];
        public Panel Page5 => Pages[4];
        public Panel Page6 => Pages[5];
        public Panel Page7 => Pages[6];
        public Panel Page8 => Pages[7];
        public Panel Page9 => Pages[8];
        public Panel Page10 => Pages[9];
        public Panel Page11 => Pages[10];
        public Panel Page12 => Pages[11];
        public Panel Page13 => Pages[12];
        public Panel Page14 => Pages[13];
        public Panel Page15 => Pages[14];
    }

    /// <summary>Draws the X and Y bits of the first words as lamps.</summary>
    public class IOControl : UserControl
    {
        private const int Words = 4;

        public BaseTheme.ThemeType CurrTheme { get; set; }

        public IOControl()
        {
            DoubleBuffered = true;
            Plc.Refresh(this, Invalidate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = Math.Max(1, ClientSize.Width / (2 * Words)), height = Math.Max(1, ClientSize.Height / 16);
            using (var text = new SolidBrush(ForeColor))
                for (int column = 0; column < 2 * Words; column++)
                    for (int bit = 0; bit < 16; bit++)
                    {
                        Bit_Type area = column < Words ? Bit_Type.X : Bit_Type.Y;
                        double address = column % Words + bit / 100.0;
                        int x = column * width, y = bit * height, d = Math.Min(height - 4, 16);
                        e.Graphics.FillEllipse(GetBit(area, address) ? Brushes.Lime : Brushes.DimGray, x + 2, y + 2, d, d);
                        e.Graphics.DrawString($"{area}{address:0.00}", Font, text, x + d + 6, y + 2);
                    }
        }
    }

    /// <summary>Re-parenting another program's window is not possible here: it shows the process's name and id.</summary>
    public class EmbeddedExeTool
    {
        public Process proApp;

        public bool LoadEXE(Process process, System.Windows.Forms.Control host)
        {
            proApp = process;
            host.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = $"{process.ProcessName} (PID {process.Id})" });
            return !process.HasExited;
        }
    }
}
