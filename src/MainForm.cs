/*
 * Mirrors live PLC state onto the header bar of the main screen and turns it into a recorded
 * equipment status. On each TimerWork tick of the base form, Form1_TimerWork updates the clock,
 * scan cycle, run time, running lamp and user label, then sets EQPCurrentStatus from the PLC mode
 * flags; the setter stores a record only on a change and always refreshes the 状态 label. Form1_Load
 * maps the current user's role to PLC.Data.PLC.User, fetches the managers from GlobalManager by
 * name, and hooks UPH refreshes that write counts into the DT registers read by the output
 * displays. Login and logout events keep the PLC user level in step, and the user menu, opened by
 * double-clicking the user name, opens the account dialogs.
 */
using Garretor.Dispenser.Entities.EQPStatuses;
using Garretor.Dispenser.Managers.EQPStatuses;
using Garretor.Dispenser.Managers.LinkWaits;
using Garretor.Dispenser.Managers.ProcessDatas;
using Garretor.Dispenser.Managers.ProcessUPHs;
using Garretor.Product.Managers;
using Garretor.User;
using Garretor.User.Entities.User;
using Garretor.User.Enums;
using Garretor.User.UI.Forms;
using Garretor.User.UI.Forms.Lock;
using Garretor.User.UI.Forms.Login;
using Garretor.User.UI.UserControls.Bind;
using Garretor.User.UI.UserControls.Lock;
using Garretor.User.UI.UserControls.UserManager;
using PLC.Control.Control;
using PLC.Control.Forms;
using PLC.Control.Main;
using PLC.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.MainForm
{
    public partial class MainForm : PLC.Control.Forms.MainForm
    {
        /// <summary>
        /// States chosen in Form1_TimerWork. Only Manual, Home, Runing and Idle lead to a stored
        /// status record; every value, stored or not, is shown by its enum name in the 状态 label.
        /// </summary>
        [Description("设备状态")]
        [Browsable(true)]
        [Category("PLC")]
        public enum StatusType
        {
            None,
            Manual,
            Home,
            /// <summary>
            /// Auto mode selected but AutoStart not set.
            /// </summary>
            Auto,
            /// <summary>
            /// Auto, AutoStart, no AutoStop, no Wait and UpStreamWait false; the same flags with
            /// UpStreamWait true give Idle instead.
            /// </summary>
            Runing,
            Pause,
            Stop,
            Idle,
            PM,
        }

        #region Property

        /// <summary>
        /// Has no field of its own; it reads and writes LogoPanel.BackgroundImage directly.
        /// </summary>
        [Description("Logo图片")]
        [Category("PLC")]
        [DefaultValue(null)]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Image LogoImage
        {
            get { return LogoPanel.BackgroundImage; }
            set { LogoPanel.BackgroundImage = value; }
        }
        #region IProcessUPHManager _processUPHManager

        /// <summary>
        /// Assigned in Form1_Load; its two refresh events feed the shift and cumulative output
        /// registers, and the double-click handlers call its clear methods.
        /// </summary>
        public Garretor.Dispenser.Managers.ProcessUPHs.IProcessUPHManager _processUPHManager;

        #endregion IProcessUPHManager _processUPHManager

        #region IProcessDataManager _processDataManager

        /// <summary>
        /// Fetched in Form1_Load under the name "ProcessDataManager"; it stays null until then.
        /// </summary>
        public Garretor.Dispenser.Managers.ProcessDatas.IProcessDataManager _processDataManager;

        #endregion IProcessDataManager _processDataManager

        #region IProductManager _productManager
        public Garretor.Product.Managers.IProductManager _productManager;

        #endregion IProductManager _productManager

        #region IUserManager _userManager

        public Garretor.User.IUserManager _userManager;

        #endregion IUserManager _userManager
        #region Lock UpStreamWait

        /// <summary>
        /// Backing field for UpStreamWait. Its default of false means a first assignment of false
        /// calls neither start nor end.
        /// </summary>
        private bool MyUpStreamWait = false;
        /// <summary>
        /// Besides driving the link-wait manager, this flag is the only thing that separates Runing
        /// from Idle in Form1_TimerWork.
        /// </summary>
        [Description("上游空闲使能")]
        [Category("PLC")]
        [Browsable(true)]
        public bool UpStreamWait
        {
            get => MyUpStreamWait; set
            {
                // Only a real change calls the manager, so repeated assignments of the same value
                // give exactly one start or end call. If _linkWaitManager is still null, the value
                // is stored but no call is made, and none follows later.
                if (UpStreamWait != value)
                {
                    MyUpStreamWait = value;
                    if (UpStreamWait)
                        _linkWaitManager?.UpStreamWaitStart();
                    else
                        _linkWaitManager?.UpStreamWaitEnd();
                }
            }
        }
        #endregion

        #region Lock DownStreamWait

        private bool MyDownStreamWait = false;
        /// <summary>
        /// Works like UpStreamWait, but it plays no part in the status decision in Form1_TimerWork.
        /// </summary>
        [Description("下游空闲使能")]
        [Category("PLC")]
        [Browsable(true)]
        public bool DownStreamWait
        {
            get => MyDownStreamWait;
            set
            {
                if (DownStreamWait != value)
                {
                    MyDownStreamWait = value;
                    if (DownStreamWait)
                        _linkWaitManager?.DownStreamWaitStart();
                    else
                        _linkWaitManager?.DownStreamWaitEnd();
                }
            }
        }
        #endregion
        #region ILinkWaitManager _linkWaitManager

        /// <summary>
        /// Fetched in Form1_Load; both wait setters reach it through ?. and skip the call while it
        /// is null.
        /// </summary>
        public Garretor.Dispenser.Managers.LinkWaits.ILinkWaitManager _linkWaitManager;

        #endregion ILinkWaitManager _linkWaitManager

        #region IEQPCurrentStatusManager _EQPCurrentStatusManager

        /// <summary>
        /// Must be assigned before EQPCurrentStatus changes to Manual, Home, Runing or Idle,
        /// because the setter calls it without a null check.
        /// </summary>
        public Garretor.Dispenser.Managers.EQPStatuses.IEQPCurrentStatusManager _EQPCurrentStatusManager;
        /// <summary>
        /// Starts at None, so the first status derived that is not None counts as a change and is
        /// recorded.
        /// </summary>
        private StatusType MyEQPCurrentStatus = StatusType.None;
        public PLC.MainForm.MainForm.StatusType EQPCurrentStatus
        {
            get => MyEQPCurrentStatus; set
            {
                // Form1_TimerWork assigns this on every tick; this check means a record is
                // inserted and the label updated only on transitions.
                if (EQPCurrentStatus != value)
                {
                    MyEQPCurrentStatus = value;
                    // Maps Manual to 1, Home to 2, Runing to 3 and Idle to 0. Auto, Pause, Stop
                    // and None fall to default and insert nothing.
                    switch (EQPCurrentStatus)
                    {
                        case StatusType.Manual:
                            _EQPCurrentStatusManager.InsertEQPCurrentStatus(new EQPCurrentStatusEntity() { Status = 1 });
                            break;

                        case StatusType.Home:
                            _EQPCurrentStatusManager.InsertEQPCurrentStatus(new EQPCurrentStatusEntity() { Status = 2 });
                            break;

                        case StatusType.Runing:
                            _EQPCurrentStatusManager.InsertEQPCurrentStatus(new EQPCurrentStatusEntity() { Status = 3 });
                            break;

                        case StatusType.Idle:
                            _EQPCurrentStatusManager.InsertEQPCurrentStatus(new EQPCurrentStatusEntity() { Status = 0 });
                            break;

                        default:
                            break;
                    }
                    // Shows the enum name itself, e.g. "Runing", so this text is not translated.
                    UpdateStatusText(EQPCurrentStatus.ToString());
                }
            }
        }

        // 更新状态文本框的方法，处理跨线程访问
        private void UpdateStatusText(string text)
        {
            // The setter may run on another thread; Invoke runs the assignment on the label's UI
            // thread and waits for it to finish.
            if (状态.InvokeRequired)
            {
                状态.Invoke(new Action(() => 状态.Text = text));
            }
            else
            {
                状态.Text = text;
            }
        }
        #endregion IEQPCurrentStatusManager _EQPCurrentStatusManager

        #endregion Property

        /// <summary>
        /// Texts in Chinese, English, Japanese, Korean and Vietnamese order; the String property
        /// supplies the prefix for the scan-cycle label.
        /// </summary>
        private  PLC.Control.Main.Language.Message CycleMessage = new PLC.Control.Main.Language.Message(
        "周期:"
, "Cycle:"
, "サイクル:"
, "주기:"
, "Chu kỳ:"
        );
        private  PLC.Control.Main.Language.Message RunTimeMessage = new PLC.Control.Main.Language.Message(
        "运行时间:"
, "RunTime:"
, "実行時間:"
, "실행 시간:"
, "Thời gian chạy:"
        );
        /// <summary>
        /// Second line of the user label while GlobalUserManager has no current user.
        /// </summary>
        private  PLC.Control.Main.Language.Message UserMessage = new PLC.Control.Main.Language.Message(
        "<未登录>"
, "<Not Logged>"
, "<ログインしていません>"
, "<로그인하지 않음>"
, "<Chưa đăng nhập>"
        );
        /// <summary>
        /// Confirmation shown before a manual logout.
        /// </summary>
        private  PLC.Control.Main.Language.Message LogoutMessage = new PLC.Control.Main.Language.Message(
        "用户将登出"
, "user will log out"
, "ユーザーがログインする"
, "사용자가 로그아웃됨"
, "Người dùng sẽ đăng xuất"
        );
        /// <summary>
        /// Shown when card binding is requested below Admin level.
        /// </summary>
        private  PLC.Control.Main.Language.Message CardBindMessage = new PLC.Control.Main.Language.Message(
        "请把权限登录到管理员级别再进行卡号绑定"
, "Please log in to the administrator level before binding the card number"
, "管理者レベルに権限を登録してカード番号のバインドを行ってください"
, "권한을 관리자 레벨에 로그인하고 카드 번호 바인딩을 진행하십시오"
, "Vui lòng đăng nhập quyền vào cấp quản trị viên trước khi liên kết số thẻ"
        );
        /// <summary>
        /// Confirmation shown before clearing the shift output.
        /// </summary>
        private  PLC.Control.Main.Language.Message BatchUPHsClearMessage = new PLC.Control.Main.Language.Message(
        "确认要把当班产量清零?"
, "Are you sure you want to reset the on duty output to zero?"
, "当直生産量をゼロにすることを確認しますか？"
, "당번 생산량을 제로로 해야 한다는 것을 확인합니까?"
, "Xác nhận phải làm sạch sản lượng trực ban?"
        );
        /// <summary>
        /// Confirmation shown before clearing the cumulative output.
        /// </summary>
        private  PLC.Control.Main.Language.Message ProcessUPHsClearMessage = new PLC.Control.Main.Language.Message(
        "确认要把累计产量清零?"
, "Are you sure you want to reset the cumulative production to zero?"
, "累計生産量をゼロにすることを確認しますか？"
, "누계 생산량을 청산해야 한다는 것을 확인합니까?"
, "Xác nhận phải thanh toán hết sản lượng tích lũy?"
        );

        /// <summary>
        /// One name per user level in each of the five languages. It is indexed with
        /// (int)PLC.Data.PLC.User, so every level's integer value must lie in 0–4.
        /// </summary>
        private  PLC.Control.Main.Language.Messages UserStrMessages = new PLC.Control.Main.Language.Messages(new string[] {
            "来宾"
,
            "操作员"
,
            "工程师"
,
            "管理员"
,
            "厂商"

        }, new string[] {
            "Guest"
,
            "Operator"
,
            "Engineer"
,
            "Admin"
,
            "Mfr"

        }, new string[] {
            "来賓"
,
            "操作員"
,
            "工程師"
,
            "管理員"
,
            "廠商"

        }, new string[] {
            "내빈"
,
            "운영자"
,
            "엔지니어"
,
            "관리자"
,
            "공급업체"

        }, new string[] {
            "Khách mời"
,
            "Nhà điều hành"
,
            "Kỹ sư"
,
            "Trang chủ"
,
            "Nhà máy"

        });

        public MainForm()
        {
            // Creates the designer controls before the renderer and event hooks below touch
            // UserContextMenuStrip.
            InitializeComponent();
            #region Menu Right clicked theme change

            UserContextMenuStrip.Renderer = new CustomProfessionalRenderer();

            #endregion
            #region Load events and parent form timers

            // The base form raises TimerWork on its timer; every periodic refresh on this form
            // hangs off this handler.
            this.TimerWork += new PLC.Control.Forms.MainForm.TimerWorkEventHandler(Form1_TimerWork);
            PLC.Control.Main.BaseTheme.ThemeChage += BaseTheme_ThemeChage;
            PLC.Control.Main.Language.FormLanguageChange += Language_FormLanguageChange;

            #endregion
        }
        /// <summary>
        /// Reapplies form resources, then sets the user library's language from the prefix of
        /// CultureLanguage: "zh…" gives "zh_ww", "ja…" gives "ja_jp", and anything else, e.g.
        /// "ko-KR", falls back to "en_ww".
        /// </summary>
        private void Language_FormLanguageChange(string OldLanguage, string NewLanguage)
        {
            LanguageEx();
            if (PLC.Control.Main.Language.CultureLanguage.StartsWith("zh"))
            {
                Garretor.Internationalization.GlobalInternationalizationManager.Language.SetCurrentLanguage("zh_ww");
            }
            else if (PLC.Control.Main.Language.CultureLanguage.StartsWith("ja"))
            {
                Garretor.Internationalization.GlobalInternationalizationManager.Language.SetCurrentLanguage("ja_jp");
            }
            else
            {
                Garretor.Internationalization.GlobalInternationalizationManager.Language.SetCurrentLanguage("en_ww");
            }

        }
        /// <summary>
        /// The context menu repaints itself for the new theme; the other controls are not touched
        /// here.
        /// </summary>
        private void BaseTheme_ThemeChage(PLC.Control.Main.BaseTheme.ThemeType Theme)
        {
            UserContextMenuStrip.ThemeChage();
        }

        #region Parent form timers

        /// <summary>
        /// Marked unsafe because it reads the system block through the PLC.Data.PLC.Sys pointer.
        /// </summary>
        private unsafe void Form1_TimerWork(object sender)
        {
            // Formats with the current UI culture, so the weekday name follows the thread's UI
            // language.
            TimeStr.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss dddd", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // Divides Cycle by 1000 and pads the F3 text to six characters with leading zeros,
            // e.g. Cycle 1500 becomes 1.5, then "1.500", then "01.500ms".
            ScanTimeStr.Text = CycleMessage.String + ((*PLC.Data.PLC.Sys).Cycle / 1000.0d).ToString("F3").PadLeft(6, '0') + "ms";
            // Multiplies RunTime by 10 to get TimeSpan ticks of 100 ns, so one RunTime unit is 1
            // µs; e.g. 90,061,000,000 becomes "01.01:01:01".
            RunTimeStr.Text = RunTimeMessage.String + new TimeSpan((long)(*PLC.Data.PLC.Sys).RunTime * 10L).ToString(@"dd\.hh\:mm\:ss");
            // While running, the lamp switches between Lime and Olive on each tick: any colour
            // other than Lime becomes Lime, and Lime becomes Olive. When not running it stays a
            // steady Red.
            if (PLC.Data.PLC.Runing)
            {
                if (RunStr.BackColor != Color.Lime)
                    RunStr.BackColor = Color.Lime;
                else if (RunStr.BackColor != Color.Olive)
                    RunStr.BackColor = Color.Olive;
            }
            else
            {

                if (RunStr.BackColor != Color.Red)
                    RunStr.BackColor = Color.Red;

            }

            // With no logged-in user, the label shows the level name over the not-logged text.
            // Otherwise it shows the level name over "<" plus Dicname plus ">", and it is assigned
            // only when the text differs, so an unchanged label is not reset on every tick.
            if (Garretor.User.GlobalUserManager.Instance.CurrentUserInfo == null)
            {
                用户名称.Text = UserStrMessages.String[(int)PLC.Data.PLC.User] + "\n" + UserMessage.String;
            }
            else
            {
                if (用户名称.Text != UserStrMessages.String[(int)PLC.Data.PLC.User] + "\n<" + Garretor.User.GlobalUserManager.Instance.CurrentUserInfo?.Dicname + ">")
                {
                    用户名称.Text = UserStrMessages.String[(int)PLC.Data.PLC.User] + "\n<" + Garretor.User.GlobalUserManager.Instance.CurrentUserInfo?.Dicname + ">";
                }
            }

            #region Equipment status switching
            // The first matching branch wins. Homeing beats Manual, and Auto without AutoStart
            // stops the chain, so every later branch already implies AutoStart. For example,
            // Auto=1, AutoStart=1, AutoStop=0 and Wait=1 give Pause. With none of Manual, Homeing
            // or Auto set, the result is None.
            if (PLC.Data.PLC.Manual[0] && !PLC.Data.PLC.Homeing[0])
            {
                EQPCurrentStatus = StatusType.Manual;

            }
            else if (PLC.Data.PLC.Homeing[0])
            {
                EQPCurrentStatus = StatusType.Home;

            }
            else if (PLC.Data.PLC.Auto[0] && !PLC.Data.PLC.AutoStart[0])
            {
                EQPCurrentStatus = StatusType.Auto;

            }
            else if (PLC.Data.PLC.Auto[0] && PLC.Data.PLC.AutoStart[0] && !PLC.Data.PLC.AutoStop[0] && !PLC.Data.PLC.Wait[0] && !UpStreamWait)
            {
                EQPCurrentStatus = StatusType.Runing;

            }
            else if (PLC.Data.PLC.Auto[0] && PLC.Data.PLC.AutoStop[0])
            {
                EQPCurrentStatus = StatusType.Stop;

            }
            else if (PLC.Data.PLC.Auto[0] && !PLC.Data.PLC.AutoStop[0] && PLC.Data.PLC.Wait[0])
            {
                EQPCurrentStatus = StatusType.Pause;

            }
            else if (PLC.Data.PLC.Auto[0] && PLC.Data.PLC.AutoStart[0] && !PLC.Data.PLC.AutoStop[0] && !PLC.Data.PLC.Wait[0] && UpStreamWait)
            {
                EQPCurrentStatus = StatusType.Idle;

            }
            else
            {
                EQPCurrentStatus = StatusType.None;

            }
            #endregion

        }

        #endregion

        #region Form load

        /// <summary>
        /// ThemeChage runs before the DesignMode check, so the designer also shows the themed menu.
        /// The rest needs the runtime managers and is skipped at design time.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            UserContextMenuStrip.ThemeChage();
            if (DesignMode)
                return;

            LanguageEx();
            _userManager = Garretor.User.GlobalUserManager.Instance;

            // Role is read through ?., so with no current user the switch gets null, takes
            // default, and the level becomes Guest. Engineer maps to Maintain, and Manufacturer
            // and Integrator both map to Supplier.
            switch (Garretor.User.GlobalUserManager.Instance.CurrentUserInfo?.Role)
            {
                case RoleType.Guest:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Guest;
                    break;
                case RoleType.Operator:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Operator;
                    break;
                case RoleType.Engineer:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Maintain;
                    break;
                case RoleType.Admin:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Admin;
                    break;
                case RoleType.Manufacturer:
                case RoleType.Integrator:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Supplier;
                    break;
                default:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Guest;
                    break;
            }
            // Managers are looked up by string name, and each name must match the interface it is
            // registered under. All later uses of these fields depend on this step.
            _processDataManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<Garretor.Dispenser.Managers.ProcessDatas.IProcessDataManager>("ProcessDataManager");
            _productManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<Garretor.Product.Managers.IProductManager>("ProductManager");
            _linkWaitManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<Garretor.Dispenser.Managers.LinkWaits.ILinkWaitManager>("LinkWaitManager");
            _EQPCurrentStatusManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<Garretor.Dispenser.Managers.EQPStatuses.IEQPCurrentStatusManager>("EQPCurrentStatusManager");

            _processUPHManager = Garretor.Dispenser.GlobalManager.Instance.GetManager<IProcessUPHManager>("ProcessUPHManager");
            // Adds the two parts of each refresh and writes the sum into the DT register at the
            // display's own Addr, so changing Addr in the designer also moves where this value is
            // written.
            _processUPHManager.OnBatchUPHRefresh += (obj, value) => { PLC.Data.PLC.DT[当班产量NumShow.Addr].L = value.Item1 + value.Item2; };
            _processUPHManager.OnProcessUPHRefresh += (obj, value) => { PLC.Data.PLC.DT[累计产量NumShow.Addr].L = value.Item1 + value.Item2; };
            // These subscriptions keep PLC.Data.PLC.User in step with later logins and logouts;
            // the switch above covers only the user present at load.
            GlobalUserManager.Instance.OnUserLogoutChanged += Instance_OnUserLogoutChanged;
            GlobalUserManager.Instance.OnUserLoginChanged += Instance_OnUserLoginChanged;

        }

        #endregion
        #region User关联用户

        #region Other events

        private void 用户名称_DoubleClick(object sender, EventArgs e)
        {
            // Opens the user menu just below the name label, with its top-left corner at (0, label
            // height).
            UserContextMenuStrip.Show(用户名称, 0, 用户名称.Height);
        }

        /// <summary>
        /// Modal login. The user level changes through OnUserLoginChanged, not through this
        /// handler.
        /// </summary>
        private void 用户登录ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FrmUserLogin frm = new FrmUserLogin();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void 用户登出ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Logs out only on OK; the logout event then sets the level to Guest.
            if (PLC.Control.Main.Language.MessageBox_Show(this, LogoutMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                GlobalUserManager.Instance.UserLogout(LogoutStatusType.Manual, GlobalUserManager.Instance.CurrentUserInfo);
        }

        private void 卡号绑定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Compares enum values, so Admin and any level above it may open binding; lower levels
            // get CardBindMessage.
            if (PLC.Data.PLC.User >= Data.PLC.UserClass.Admin)
            {
                using (Garretor.User.UI.Forms.FrmPopupBase<Garretor.User.UI.UserControls.Bind.UcUserCardBind> frm = new Garretor.User.UI.Forms.FrmPopupBase<Garretor.User.UI.UserControls.Bind.UcUserCardBind>("", 900, 600))
                {

                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            else
            {
                PLC.Control.Main.Language.MessageBox_Show(this, CardBindMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void 修改密码ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Garretor.User.UI.Forms.Login.FrmPasswordReset frm = new Garretor.User.UI.Forms.Login.FrmPasswordReset();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Opened modeless with Show, so the main form stays usable while user management is open;
        /// this handler checks no user level.
        /// </summary>
        private void 用户管理ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FrmPopupBase<UcUserManager> frm = new Garretor.User.UI.Forms.FrmPopupBase<Garretor.User.UI.UserControls.UserManager.UcUserManager>("用户管理", 900, 600);
            frm.Show();
        }

        private void 锁屏界面ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The lock screen opens only while Manual[0] is set; otherwise the click does nothing.
            if (PLC.Data.PLC.Manual[0])
            {
                FrmPopupLockBase<UcDefaultLockScreen> frm = new Garretor.User.UI.Forms.Lock.FrmPopupLockBase<UcDefaultLockScreen>();
                frm.ShowDialog();
                frm.Dispose();
            }
        }
        #endregion

        #endregion

        #region Event members

        /// <summary>
        /// Drops to Guest whoever logged out, regardless of the UserInfo passed in.
        /// </summary>
        private void Instance_OnUserLogoutChanged(object sender, UserInfo e)
        {
            PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Guest;

        }

        /// <summary>
        /// Same role-to-level mapping as Form1_Load; the two switches must change together.
        /// </summary>
        private void Instance_OnUserLoginChanged(object sender, UserInfo e)
        {
            switch (e.Role)
            {
                case RoleType.Guest:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Guest;
                    break;
                case RoleType.Operator:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Operator;
                    break;
                case RoleType.Engineer:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Maintain;
                    break;
                case RoleType.Admin:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Admin;
                    break;
                case RoleType.Manufacturer:
                case RoleType.Integrator:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Supplier;
                    break;
                default:
                    PLC.Data.PLC.User = PLC.Data.PLC.UserClass.Guest;
                    break;
            }
        }
        #endregion Event members
        /// <summary>
        /// Looks up resources for the type one level above the runtime type and reapplies them to
        /// the whole form.
        /// </summary>
        public virtual void LanguageEx()
        {
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(this.GetType().BaseType);
            PLC.Control.Main.Language.ApplyResouce(this, manager);
        }

        /// <summary>
        /// Same lookup as LanguageEx, applied only to the user menu; it runs each time the menu
        /// opens.
        /// </summary>
        public virtual void UserMenuLanguageEx()
        {
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(this.GetType().BaseType);
            PLC.Control.Main.Language.ApplyResouce(UserContextMenuStrip, manager);
        }

        private void 当班产量NumShow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Operator level or higher may clear the shift output, and only after a Yes answer.
            if (PLC.Data.PLC.User >= Data.PLC.UserClass.Operator)
            {
                DialogResult dr = PLC.Control.Main.Language.MessageBox_Show(this, BatchUPHsClearMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                    _processUPHManager.BatchUPHsClear();
            }
        }

        private void 累计产量NumShow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same rule as the shift counter, but clears the cumulative output through
            // ProcessUPHsClear.
            if (PLC.Data.PLC.User >= Data.PLC.UserClass.Operator)
            {
                DialogResult dr = PLC.Control.Main.Language.MessageBox_Show(this, ProcessUPHsClearMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                    _processUPHManager.ProcessUPHsClear();
            }
        }

        /// <summary>
        /// Refreshes the menu texts on each opening, so a language change made while the menu was
        /// closed shows the next time it opens.
        /// </summary>
        private void UserContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (DesignMode)
                return;

            UserMenuLanguageEx();
        }

        private void MainPanel_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
