/*
 * Checks the user menu on the main window: login and logout, the level label, and which popups
 * each menu item opens for each user level and mode. Menu items are found by field name and
 * clicked directly. Dialogs reports the forms they open by type name.
 */
using System.Windows.Forms;
using Garretor.User;
using Garretor.User.Enums;
using Xunit;
using static PLC.Data.PLC;
using static Tests.App;

namespace Tests
{
    public class UserTests
    {
        private static GlobalUserManager Users => GlobalUserManager.Instance;

        /// <summary>
        /// The login name doubles as the password.
        /// </summary>
        private static void Login(string name) => Ui(() => Users.UserLogin(name, name));

        private static void ClickMenu(string item) => Field<ToolStripMenuItem>(Window, item + "ToolStripMenuItem").PerformClick();

        [Fact]
        public void DoubleClickOpensTheMenuAndItsLoginItemTheLoginForm()
        {
            var menu = Field<ContextMenuStrip>(Window, "UserContextMenuStrip");
            Raise(Window.用户名称, "OnDoubleClick", System.EventArgs.Empty);
            Until(() => menu.Visible, "menu");
            Ui(() => menu.Close());
            Assert.Equal(new[] { "FrmUserLogin" }, Dialogs(() => ClickMenu("用户登录")));
        }

        /// <summary>
        /// Both manufacturer and integrator land on the Supplier level with the same label.
        /// </summary>
        [Theory]
        [InlineData("guest", UserClass.Guest, "来宾")]
        [InlineData("operator", UserClass.Operator, "操作员")]
        [InlineData("engineer", UserClass.Maintain, "工程师")]
        [InlineData("admin", UserClass.Admin, "管理员")]
        [InlineData("manufacturer", UserClass.Supplier, "厂商")]
        [InlineData("integrator", UserClass.Supplier, "厂商")]
        public void LoginSetsTheLevelOfTheRoleAndTheLabel(string name, UserClass level, string levelName)
        {
            Login(name);
            Assert.Equal(level, User);
            // The label is expected as the level name, a newline, then the login name in angle
            // brackets.
            Until(() => Window.用户名称.Text == levelName + "\n<" + name + ">", "label");
        }

        [Fact]
        public void LogoutIsAskedForAndFallsToGuest()
        {
            Login("admin");
            // The logout item only asks first: after its one dialog the user is still admin, and
            // only the explicit UserLogout drops to Guest.
            Assert.Single(Dialogs(() => ClickMenu("用户登出")));
            Assert.Equal("admin", Users.CurrentUserInfo.Dicname);
            Ui(() => Users.UserLogout(LogoutStatusType.Manual, Users.CurrentUserInfo));
            Assert.Equal(UserClass.Guest, User);
            Until(() => Window.用户名称.Text == "来宾\n<未登录>", "label");
        }

        [Fact]
        public void CardBindingOpensForAdminAndAboveOnly()
        {
            Login("engineer");
            // An engineer gets a single dialog other than the popup, while an admin gets the
            // generic popup form.
            string warning = Assert.Single(Dialogs(() => ClickMenu("卡号绑定")));
            Assert.NotEqual("FrmPopupBase`1", warning);
            Login("admin");
            Assert.Equal(new[] { "FrmPopupBase`1" }, Dialogs(() => ClickMenu("卡号绑定")));
        }

        [Fact]
        public void UserManagementOpensTheUserList()
        {
            Assert.Equal(new[] { "FrmPopupBase`1" }, Dialogs(() => ClickMenu("用户管理")));
        }

        [Fact]
        public void LockScreenOpensInManualModeOnly()
        {
            // Outside manual mode the lock screen opens nothing.
            Manual[0] = false;
            Assert.Empty(Dialogs(() => ClickMenu("锁屏界面")));
            Manual[0] = true;
            Assert.Equal(new[] { "FrmPopupLockBase`1" }, Dialogs(() => ClickMenu("锁屏界面")));
            Manual[0] = false;
        }
    }
}
