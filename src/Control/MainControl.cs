/*
 * Builds the main monitoring page. The designer code puts a product manager on page 14, a
 * seven-page log view on page 13 and a monitor form on page 12. Init fills the log pages with
 * alarm, report, process-data, link-wait and operation-log views, and it can also dock a camera on
 * page 15. Init then connects the alarm manager, the PLC alarm source, the product control and the
 * user manager to handlers that keep shared state in PLC.Data.PLC in step: the alarm list, the
 * current product id and the user level. Product create, load and delete events are copied onto
 * the camera's vision schemes, named by product id, whenever the camera has vision operations.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using PLC.Dispensing.Main.Camera;
using PLC.Data;
using PLC.Control;
using PLC.Control.Main;
using Garretor.User;
using Garretor.User.Entities.User;
using Garretor.Product;
using Garretor.Product.Entities;
using Garretor.Product.UI.UserControls;
using Garretor.Dispenser;
using Garretor.Dispenser.UI.UserControls.Reports;
using Garretor.Dispenser.UI.UserControls.Alarms;
using Garretor.Dispenser.UI.UserControls.ProcessDatas;
using Garretor.Dispenser.UI.UserControls.OperationLogs;
using Garretor.Dispenser.UI.UserControls.LinkWaits;
using Garretor.Dispenser.Core.Common;
using Garretor.Dispenser.Entities.Alarms;
using Garretor.Dispenser.Managers.Alarms;
using Garretor.Dispenser.Managers.OperationLogs;
using ZalbetoAvision;
using System.Xml.Serialization;

namespace PLC.MainForm.Control
{
    /// <summary>
    /// 监控界面
    /// </summary>
    public partial class MainControl : PLC.Control.Control.PageControlM
    {
        #region 数据保存参数
        public ushort DTSave_Count = 6000;
        public ushort HRSave_Count = 40;
        public ushort DTSave_StartNo = 60000;
        public ushort HRSave_StartNo = 200;

        #endregion

        public MainControl()
        {
            //This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        //Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.productManger1 = new ProductManger();
            this.log1 = new Log();
            this.monitorForm1 = new MonitorForm();
            this.Page14.SuspendLayout();
            this.Page13.SuspendLayout();
            this.Page12.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            resources.ApplyResources(this.Page1, "Page1");
            // 
            // Page8
            // 
            resources.ApplyResources(this.Page8, "Page8");
            // 
            // Page7
            // 
            resources.ApplyResources(this.Page7, "Page7");
            // 
            // Page6
            // 
            resources.ApplyResources(this.Page6, "Page6");
            // 
            // Page5
            // 
            resources.ApplyResources(this.Page5, "Page5");
            // 
            // Page4
            // 
            resources.ApplyResources(this.Page4, "Page4");
            // 
            // Page3
            // 
            resources.ApplyResources(this.Page3, "Page3");
            // 
            // Page2
            // 
            resources.ApplyResources(this.Page2, "Page2");
            // 
            // Page15
            // 
            resources.ApplyResources(this.Page15, "Page15");
            // 
            // Page14
            // 
            this.Page14.Controls.Add(this.productManger1);
            resources.ApplyResources(this.Page14, "Page14");
            // 
            // Page13
            // 
            this.Page13.Controls.Add(this.log1);
            resources.ApplyResources(this.Page13, "Page13");
            // 
            // Page12
            // 
            this.Page12.Controls.Add(this.monitorForm1);
            resources.ApplyResources(this.Page12, "Page12");
            // 
            // Page11
            // 
            resources.ApplyResources(this.Page11, "Page11");
            // 
            // Page10
            // 
            resources.ApplyResources(this.Page10, "Page10");
            // 
            // Page9
            // 
            resources.ApplyResources(this.Page9, "Page9");
            // 
            // productManger1
            // 
            this.productManger1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.productManger1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.productManger1.CurrTheme = PLC.Control.Main.BaseTheme.ThemeType.Dark;
            resources.ApplyResources(this.productManger1, "productManger1");
            this.productManger1.ForeColor = System.Drawing.Color.White;
            this.productManger1.Name = "productManger1";
            this.productManger1.PageCount = 1;
            this.productManger1.SidingWidth = 8F;
            this.productManger1.TitleHeight = 50F;
            // 
            // log1
            // 
            this.log1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.log1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.log1.CurrTheme = PLC.Control.Main.BaseTheme.ThemeType.Dark;
            resources.ApplyResources(this.log1, "log1");
            this.log1.ForeColor = System.Drawing.Color.White;
            this.log1.Name = "log1";
            this.log1.PageCount = 7;
            this.log1.SidingWidth = 8F;
            this.log1.TitleHeight = 50F;
            // 
            // monitorForm1
            // 
            this.monitorForm1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.monitorForm1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.monitorForm1.CurrTheme = PLC.Control.Main.BaseTheme.ThemeType.Dark;
            resources.ApplyResources(this.monitorForm1, "monitorForm1");
            this.monitorForm1.ForeColor = System.Drawing.Color.White;
            this.monitorForm1.Name = "monitorForm1";
            this.monitorForm1.PageCount = 3;
            this.monitorForm1.SidingWidth = 8F;
            this.monitorForm1.TitleHeight = 50F;
            // 
            // MainControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MainControl";
            this.TitleWidth = 150F;
            this.Load += new System.EventHandler(this.MainControl_Load);
            this.Page14.ResumeLayout(false);
            this.Page13.ResumeLayout(false);
            this.Page12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Assigned in Init from GlobalManager. AlarmListUpdate and OnAlmOccur dereference it, so
        /// they need Init to have run first.
        /// </summary>
        public IAlarmManager _alarmManager;
        /// <summary>
        /// Assigned in Init before Base.LogRecord is subscribed, so Base_LogRecord finds it already
        /// set.
        /// </summary>
        public IOperationLogManager _operationLogManager;
        public UcAlarmRealtime _alarmRealtime;
        public UcProduct ucProduct;
        public UcOperationLog ucOperationLog;
        public UcAlarmHistory ucAlarmHistory;
        public UcAlarmEdit alarmEdit;
        public UcProcessData ucProcessData;
        public UcLinkWait ucLinkWait;
        public UcProductionReport ucProductionReport;
        public MonitorForm monitorForm1;
        public ProductManger productManger1;
        public Log log1;

        private void MainControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Cam"></param>
        public void Init(PLC.Dispensing.Main.Camera.Camera Cam = null)
        {
            //报警 轮播组件
            UcAlarmCarousel carousel = new UcAlarmCarousel() { Dock = DockStyle.Fill };
            AlmPanle.Controls.Add(carousel);
            // The carousel copies AlmPanle's back colour so the docked control matches its host.
            carousel.BackColor = this.AlmPanle.BackColor;

            _alarmManager = GlobalManager.Instance.GetManager<IAlarmManager>("AlarmManager");
            _alarmRealtime = new UcAlarmRealtime() { Dock = DockStyle.Fill };
            // Log pages 1 to 7 receive, in order: realtime alarms, alarm history, alarm editing,
            // production report, process data, link wait and operation log. This matches
            // log1.PageCount of 7.
            log1.Page1.Controls.Add(_alarmRealtime);

            // Subscribed before the first AlarmListUpdate call, so an update raised during that
            // load also triggers a reload.
            _alarmManager.AlarmsUpdated += _alarmManager_AlarmsUpdated;

            ucAlarmHistory = new UcAlarmHistory() { Dock = DockStyle.Fill };
            log1.Page2.Controls.Add(ucAlarmHistory);

            alarmEdit = new UcAlarmEdit() { Dock = DockStyle.Fill };
            log1.Page3.Controls.Add(alarmEdit);

            // Loads the alarm list once now; later reloads come from AlarmsUpdated. PLC alarm
            // changes are forwarded to the database only after the next line subscribes.
            AlarmListUpdate();
            PLC.Data.PLC.Alm.AlmOccur += OnAlmOccur;

            ucProductionReport = new UcProductionReport() { Dock = DockStyle.Fill };
            log1.Page4.Controls.Add(ucProductionReport);

            ucProcessData = new UcProcessData() { Dock = DockStyle.Fill };
            log1.Page5.Controls.Add(ucProcessData);

            ucLinkWait = new UcLinkWait() { Dock = DockStyle.Fill };
            log1.Page6.Controls.Add(ucLinkWait);

            _operationLogManager = GlobalManager.Instance.GetManager<IOperationLogManager>("OperationLogManager");
            ucOperationLog = new UcOperationLog() { Dock = DockStyle.Fill };
            log1.Page7.Controls.Add(ucOperationLog);

            //产品信息控件
            ucProduct = new UcProduct()
            {
                Dock = DockStyle.Fill,
                SaveInterval = 10000//工单排队间隔 ms 
            };
            productManger1.infoProduct.Controls.Add(ucProduct);
            // Seeds the shared current product id from the product the control starts with.
            // UcProduct_OnAfterLoad updates it on each later load.
            PLC.Data.PLC.CurrentID = ucProduct.CurrentProductInfo.Id;

            // The before-create and before-load handlers return bool, while the after-create,
            // after-load and after-delete handlers only react.
            ucProduct.OnBeforeCreate += UcProduct_OnBeforeCreate;
            ucProduct.OnAfterCreate += UcProduct_OnAfterCreate;
            ucProduct.OnBeforeLoad += UcProduct_OnBeforeLoad;
            ucProduct.OnAfterLoad += UcProduct_OnAfterLoad;
            ucProduct.OnAfterDelete += UcProduct_OnAfterDelete;

            Base.LogRecord += Base_LogRecord;
            // Login and logout both set the PLC user level, and logout always drops it to
            // LowLevelUser.
            GlobalUserManager.Instance.OnUserLoginChanged += Instance_OnUserLoginChanged;
            GlobalUserManager.Instance.OnUserLogoutChanged += Instance_OnUserLogoutChanged;

            // The camera is optional; without it page 15 gets no control from Init.
            if (Cam != null)
            {
                Cam.Dock = DockStyle.Fill;
                Page15.Controls.Add(Cam);

            }

        }

        private void Instance_OnUserLogoutChanged(object sender, UserInfo e)
        {
            PLC.Data.PLC.User = Data.PLC.UserClass.LowLevelUser;
        }

        private void Instance_OnUserLoginChanged(object sender, UserInfo e)
        {
            // Administrator and SuperAdministrator share the Administrator level, and any role not
            // listed falls back to LowLevelUser.
            switch (e.Role)
            {
                case Garretor.User.Enums.RoleType.LowLevelUser:
                    PLC.Data.PLC.User = Data.PLC.UserClass.LowLevelUser;
                    break;
                case Garretor.User.Enums.RoleType.RegularUser:
                    PLC.Data.PLC.User = Data.PLC.UserClass.RegularUser;
                    break;
                case Garretor.User.Enums.RoleType.Technician:
                    PLC.Data.PLC.User = Data.PLC.UserClass.Technician;
                    break;
                case Garretor.User.Enums.RoleType.Engineer:
                    PLC.Data.PLC.User = Data.PLC.UserClass.Engineer;
                    break;
                case Garretor.User.Enums.RoleType.Administrator:
                case Garretor.User.Enums.RoleType.SuperAdministrator:
                    PLC.Data.PLC.User = Data.PLC.UserClass.Administrator;
                    break;
                default:
                    PLC.Data.PLC.User = Data.PLC.UserClass.LowLevelUser;
                    break;
            }

        }

        private void Base_LogRecord(string Log)
        {
            // Each text raised by Base is stored as an operation log entry, with null as the
            // second argument.
            _operationLogManager.InsertOperationLog(Log, null);
        }

        private void _alarmManager_AlarmsUpdated(object sender, EventArgs e)
        {
            AlarmListUpdate();
        }

        /// <summary>
        /// 加载报警列表  读数据库  增加时更改
        /// </summary>
        public void AlarmListUpdate()
        {
             // A failed query is shown to the operator, as OnAlmOccur does, and AlmList is kept.
             _alarmManager.GetAllAlarms().ContinueWith(T1 =>
            {
                if (T1.IsFaulted)
                {
                    System.Windows.Forms.MessageBox.Show(T1.Exception.ToString());
                    return;
                }
                // The list is rebuilt from scratch, so after a reload it holds exactly the alarms
                // the query returned, in their returned order.
                PLC.Data.PLC.Alm.AlmList.Clear();
                var AlarmList = T1.Result;
                for (int i = 0; i < AlarmList.Count; i++)
                {
                    // If a reset address does not parse, D is left at 0 and the alarm is still
                    // added.
                    double.TryParse(AlarmList[i].ResetAddress, out double D);

                    // The index is the list count before the add, so entries are numbered in
                    // order; for example, three alarms get indices 0, 1 and 2. The last argument
                    // is true for every entry.
                    PLC.Data.PLC.Alm.AlmList.Add(new Data.Main.AlmControler.AlmStruct((ushort)PLC.Data.PLC.Alm.AlmList.Count, AlarmList[i].Type, AlarmList[i].PorgramNum, AlarmList[i].SubIndex, AlarmList[i].UnitId, AlarmList[i].ALCD, D, true));
                }
                // Serialised once, after the whole list is built, rather than once per entry.
                PLC.Data.PLC.Alm.AlmListSerializer();
            });
        }
        
        /// <summary>
        /// 添加报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Alm"></param>
        public void OnAlmOccur(object sender, PLC.Data.Main.AlmControler.AlmStruct Alm)
        {
            // One address is built from the alarm's program number, sub-index and type; Index and
            // State are not passed to the manager.
            AlarmAddress[] arm = new AlarmAddress[] { new AlarmAddress()
            {
                PorgramNum = Alm.PorgramNum,
                SubIndex = Alm.SubIndex,
                Type = Alm.Type
            } };

            try
            {
                // A true state inserts the alarm, and a false state resets it.
                if (Alm.State)
                {

                    _alarmManager.InsertAlarms(arm);

                }
                else
                {
                    _alarmManager.ResetAlarms(arm);
                }
                // Written only when the insert or reset call did not throw.
                System.Diagnostics.Debug.WriteLine($"{DateTime.Now}   Index:{Alm.Index}   Type:{Alm.Type}   ObjIndex:{Alm.SubIndex}   State:{Alm.State}   PorgramNum:{Alm.PorgramNum}");
            }
            catch (Exception ex)
            {
                // Any exception from the manager calls is shown to the operator instead of
                // propagating back to the raiser of AlmOccur.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }

        bool UcProduct_OnBeforeCreate(ProductInfo productInfo)
        {

            // The product's data is written before creation, and the handler always returns true.
            Write_ProductData(productInfo);

            return true;
        }
        void UcProduct_OnAfterCreate(ProductInfo productInfo)
        {
            // A vision scheme is cloned under the new product's id only when the camera has vision
            // operations. Invoke runs the clone on the UI thread.
            if (Camera.Cam.cloneobject.visionOperates.Count > 0)
            {
                this.Invoke(new Action(() =>
                {
                    Camera.Cam.CloneScheme(productInfo.Id.ToString(), false);
                }));
            }

        }

        bool UcProduct_OnBeforeLoad(ProductInfo productInfo)
        {
            bool ret = false;
            // Invoke blocks until the delegate finishes, so ret is already set when it is returned
            // below.
            this.Invoke(new Action(() =>
            {
                if (Camera.Cam.cloneobject.visionOperates.Count > 0)
                {
                    if (Camera.Cam.OpenScheme(productInfo.Id.ToString(), false))
                    {
                        // The current product's data is written first. The incoming product's data
                        // is written too only when its Data is null.
                        Write_ProductData(ucProduct.CurrentProductInfo);
                        if (productInfo.Data == null)
                        {
                            Write_ProductData(productInfo);
                        }
                        ret = true;
                    }
                    else
                    {
                        // A failed scheme open is reported to the operator, and the handler
                        // returns false.
                        System.Windows.Forms.MessageBox.Show("视觉配方加载失败！！");
                        ret = false;
                    }
                }
                else
                {
                    // With no vision operations, the handler returns true without writing any
                    // product data.
                    ret = true;
                }
            }));

            return ret;
        }

        void UcProduct_OnAfterLoad(ProductInfo productInfo)
        {
            // The shared id is updated first, then the product data is read, and last Base is told
            // the load has finished.
            PLC.Data.PLC.CurrentID = ucProduct.CurrentProductInfo.Id;
            Read_ProductData(productInfo);
            Base.OnLoadProductAfter();
        }

        void UcProduct_OnAfterDelete(ProductInfo productInfo)
        {
            this.Invoke(new Action(() =>
            {
                // The vision scheme named by the product id is removed only if the camera has
                // vision operations.
                if (Camera.Cam.cloneobject.visionOperates.Count > 0)
                    Camera.Cam.DeleteScheme(productInfo.Id.ToString());
            }));
        }
    }
}
