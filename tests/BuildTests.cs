/*
 * Checks that the main window's pages hold the expected controls, and that the product page sits
 * inside the product manager's first page.
 */
using Xunit;
using static Tests.App;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void MainPanelHoldsMainControlWithItsPages()
        {
            Assert.Same(Main.monitorForm1, Main.Page12.Controls[0]);
            Assert.Same(Main.log1, Main.Page13.Controls[0]);
            Assert.Same(Main.productManger1, Main.Page14.Controls[0]);
            Assert.Same(Main.productManger1.Page1, Main.ucProduct.Parent.Parent);
        }
    }
}
