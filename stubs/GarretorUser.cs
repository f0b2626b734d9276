// Stand-in for the Garretor user (sign-in) library: users kept in Users.xml in the program's
// folder, a login by name and password, and the plain forms and controls the HMI opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Garretor.User.Entities.User;
using Garretor.User.Enums;

namespace Garretor.User.Enums
{
    public enum RoleType { Guest, Operator, Engineer, Admin, Manufacturer, Integrator, Technician, LowLevelUser = Guest, RegularUser = Operator, Administrator = Admin, SuperAdministrator = Manufacturer }

    public enum LogoutStatusType { Manual }
}

namespace Garretor.User.Entities.User
{
    public class UserInfo
    {
        public string Dicname { get; set; }
        public RoleType Role { get; set; }
        public string Password { get; set; }
        public string CardNo { get; set; }
    }
}

namespace Garretor.User
{
    public interface IUserManager
    {
    }

    public class GlobalUserManager : IUserManager
    {
        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users.xml");
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<UserInfo>));

        public static GlobalUserManager Instance { get; } = new GlobalUserManager();

        public UserInfo CurrentUserInfo { get; private set; }

        public List<UserInfo> Users { get; set; }

        public event EventHandler<UserInfo> OnUserLoginChanged, OnUserLogoutChanged;

        private GlobalUserManager()
        {
            if (File.Exists(FilePath))
                using (var file = File.OpenRead(FilePath))
                    Users = (List<UserInfo>)Serializer.Deserialize(file);
            else
                Users = new List<UserInfo>();
        }

        /// <summary>Logs in the user of that name when the password is his; false otherwise.</summary>
        public bool UserLogin(string name, string password)
        {
            UserInfo user = Users.FirstOrDefault(u => u.Dicname == name && u.Password == password);
            if (user == null)
                return false;
            CurrentUserInfo = user;
            OnUserLoginChanged?.Invoke(this, user);
            return true;
        }

        public void UserLogout(LogoutStatusType status, UserInfo user)
        {
            CurrentUserInfo = null;
            OnUserLogoutChanged?.Invoke(this, user);
        }

        public void Save()
        {
            using (var file = File.Create(FilePath))
                Serializer.Serialize(file, Users);
        }
    }
}

namespace Garretor.User.UI.Forms
{
    /// <summary>A dialog that hosts a new T.</summary>
    public class FrmPopupBase<T> : Form where T : System.Windows.Forms.Control, new()
    {
        public FrmPopupBase(string title, int width, int height)
        {
            Text = title;
            ClientSize = new Size(width, height);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new T { Dock = DockStyle.Fill });
        }
    }

    /// <summary>Lays out labelled fields and one button in a small dialog or control.</summary>
    internal static class Fields
    {
        public static TextBox[] Add(System.Windows.Forms.Control host, string button, Action<TextBox[]> click, params string[] labels)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(20) };
            var boxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Right }, 0, i);
                table.Controls.Add(boxes[i] = new TextBox { Width = 200, UseSystemPasswordChar = labels[i].Contains("密码") }, 1, i);
            }
            var ok = new Button { Text = button, AutoSize = true };
            ok.Click += (s, e) => click(boxes);
            table.Controls.Add(ok, 1, labels.Length);
            host.Controls.Add(table);
            return boxes;
        }
    }
}

namespace Garretor.User.UI.Forms.Lock
{
    /// <summary>Hosts the lock screen T over the whole screen; it closes when T unlocks.</summary>
    public class FrmPopupLockBase<T> : Garretor.User.UI.Forms.FrmPopupBase<T> where T : System.Windows.Forms.Control, new()
    {
        public FrmPopupLockBase() : base("", 400, 200)
        {
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
        }
    }
}

namespace Garretor.User.UI.Forms.Login
{
    public class FrmUserLogin : Form
    {
        public FrmUserLogin()
        {
            Text = "用户登录";
            ClientSize = new Size(360, 160);
            StartPosition = FormStartPosition.CenterScreen;
            Garretor.User.UI.Forms.Fields.Add(this, "登录", boxes =>
            {
                if (GlobalUserManager.Instance.UserLogin(boxes[0].Text, boxes[1].Text))
                    Close();
                else
                    MessageBox.Show(this, "用户名或密码错误");
            }, "用户名", "密码");
        }
    }

    public class FrmPasswordReset : Form
    {
        public FrmPasswordReset()
        {
            Text = "修改密码";
            ClientSize = new Size(360, 160);
            StartPosition = FormStartPosition.CenterScreen;
            Garretor.User.UI.Forms.Fields.Add(this, "确定", boxes =>
            {
                UserInfo user = GlobalUserManager.Instance.CurrentUserInfo;
                if (user == null || user.Password != boxes[0].Text)
                {
                    MessageBox.Show(this, "原密码错误");
                    return;
                }
                user.Password = boxes[1].Text;
                GlobalUserManager.Instance.Save();
                Close();
            }, "原密码", "新密码");
        }
    }
}

namespace Garretor.User.UI.UserControls.Bind
{
    /// <summary>Binds a card number to a user and saves it.</summary>
    public class UcUserCardBind : UserControl
    {
        public UcUserCardBind()
        {
            var users = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Dicname" };
            users.Items.AddRange(GlobalUserManager.Instance.Users.ToArray());
            Garretor.User.UI.Forms.Fields.Add(this, "绑定", boxes =>
            {
                if (users.SelectedItem is UserInfo user)
                {
                    user.CardNo = boxes[0].Text;
                    GlobalUserManager.Instance.Save();
                }
            }, "卡号");
            Controls.Add(users);
        }
    }
}

namespace Garretor.User.UI.UserControls.Lock
{
    /// <summary>The current user's password closes the form that holds it.</summary>
    public class UcDefaultLockScreen : UserControl
    {
        public UcDefaultLockScreen()
        {
            Garretor.User.UI.Forms.Fields.Add(this, "解锁", boxes =>
            {
                if (boxes[0].Text == (GlobalUserManager.Instance.CurrentUserInfo?.Password ?? ""))
                    FindForm()?.Close();
                else
                    MessageBox.Show(this, "密码错误");
            }, "密码");
        }
    }
}

namespace Garretor.User.UI.UserControls.UserManager
{
    /// <summary>The users in a grid: add, change and delete rows, then save.</summary>
    public class UcUserManager : UserControl
    {
        public UcUserManager()
        {
            var users = new BindingList<UserInfo>(GlobalUserManager.Instance.Users.ToList());
            var save = new Button { Text = "保存", Dock = DockStyle.Bottom };
            save.Click += (s, e) =>
            {
                GlobalUserManager.Instance.Users = users.ToList();
                GlobalUserManager.Instance.Save();
            };
            var add = new Button { Text = "新增", Dock = DockStyle.Bottom };
            add.Click += (s, e) => users.AddNew();
            Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = users, AllowUserToAddRows = false, AllowUserToDeleteRows = true });
            Controls.Add(save);
            Controls.Add(add);
        }
    }
}
