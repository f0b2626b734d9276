// Stand-in for the PLC.Control UI framework's statics (PLC.Control.Main) and its base window
// (PLC.Control.Forms.MainForm): events, theme, language texts and the refresh timer.
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace PLC.Control.Main
{
    public static class Base
    {
        public enum SetType { ExactnessResetting, Reverse }

        public delegate void LogRecordEventHandler(string Log);

        /// <summary>Raised by the controls when an operator writes to the PLC.</summary>
        public static event LogRecordEventHandler LogRecord;
        public static event Action LoadProductAfter;

        public static void OnLoadProductAfter() => LoadProductAfter?.Invoke();

        internal static void OnLogRecord(string log) => LogRecord?.Invoke(log);
    }

    public static class BaseTheme
    {
        public enum ThemeType { Dark, 系统设置 }

        public delegate void ThemeChageEventHandler(ThemeType Theme);

        public static event ThemeChageEventHandler ThemeChage;

        private static ThemeType theme;

        public static ThemeType Theme
        {
            get => theme;
            set
            {
                if (theme == value)
                    return;
                theme = value;
                ThemeChage?.Invoke(value);
            }
        }
    }

    public static class Language
    {
        private static readonly string[] Languages = { "zh", "en", "ja", "ko", "vi" };

        /// <summary>One text in Chinese, English, Japanese, Korean and Vietnamese.</summary>
        public class Message
        {
            private readonly string[] texts;

            public Message(string zh, string en, string ja, string ko, string vi) => texts = new[] { zh, en, ja, ko, vi };

            public string String => texts[Index];
        }

        public class Messages
        {
            private readonly string[][] texts;

            public Messages(string[] zh, string[] en, string[] ja, string[] ko, string[] vi) => texts = new[] { zh, en, ja, ko, vi };

            public string[] String => texts[Index];
        }

        public delegate void FormLanguageChangeEventHandler(string OldLanguage, string NewLanguage);

        public static event FormLanguageChangeEventHandler FormLanguageChange;

        private static string cultureLanguage = "zh-CN";

        /// <summary>The UI thread's culture follows the language from the start.</summary>
        static Language() => System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureLanguage);

        public static string CultureLanguage
        {
            get => cultureLanguage;
            set
            {
                if (cultureLanguage == value)
                    return;
                string old = cultureLanguage;
                cultureLanguage = value;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(value);
                FormLanguageChange?.Invoke(old, value);
            }
        }

        private static int Index => Math.Max(0, Array.IndexOf(Languages, cultureLanguage.Split('-')[0]));

        /// <summary>Sets Text of the control, its children and its ToolStrip items from "&lt;Name&gt;.Text".</summary>
        public static void ApplyResouce(System.Windows.Forms.Control control, ResourceManager manager)
        {
            ResourceSet set;
            try
            {
                set = manager.GetResourceSet(new CultureInfo(cultureLanguage), true, true);
            }
            catch (MissingManifestResourceException)
            {
                return;
            }
            Apply(control, set);
        }

        private static void Apply(System.Windows.Forms.Control control, ResourceSet set)
        {
            control.Text = set.GetString(control.Name + ".Text") ?? control.Text;
            if (control is ToolStrip strip)
                foreach (ToolStripItem item in strip.Items)
                    item.Text = set.GetString(item.Name + ".Text") ?? item.Text;
            foreach (System.Windows.Forms.Control child in control.Controls)
                Apply(child, set);
        }

        public static DialogResult MessageBox_Show(IWin32Window owner, Message message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(owner, message.String, "", buttons, icon, defaultButton);
    }
}

namespace PLC.Control.Forms
{
    public class MainForm : Form
    {
        public delegate void TimerWorkEventHandler(object sender);

        /// <summary>Raised about every 200 ms once the form is loaded.</summary>
        public event TimerWorkEventHandler TimerWork;

        private readonly Timer timer = new Timer { Interval = 200 };

        public MainForm() => timer.Tick += (s, e) => TimerWork?.Invoke(this);

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
