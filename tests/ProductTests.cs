/*
 * Drives the product page through its buttons and checks the product manager, the PLC words
 * DT[60000] and HR[200], and each product's vision scheme file. Create sets the words and a name
 * and clicks the new button, and Select picks a list entry. Loading a product is expected to save
 * the live words into the current product before writing the chosen product's words to the PLC.
 * Products persist between tests, so each test takes the last created product rather than a fixed
 * index.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garretor.Dispenser;
using Garretor.Product.Entities;
using Garretor.Product.Managers;
using PLC.Dispensing.Main.Camera;
using Xunit;
using ZalbetoAvision;
using static PLC.Data.PLC;
using static Tests.App;

namespace Tests
{
    public class ProductTests
    {
        private static IProductManager Products => GlobalManager.Instance.GetManager<IProductManager>("ProductManager");

        private static string Scheme(ProductInfo product) => Path.Combine(Folder, "Vision", product.Id + ".xml");

        /// <summary>Creates a product by name on the product page while DT[60000] and HR[200] hold these words.</summary>
        private static ProductInfo Create(string name, double dt, double hr)
        {
            Click(Main, "产品");
            Ui(() =>
            {
                // Ensures the camera holds at least one vision operation before the product is
                // created.
                if (Camera.Cam.cloneobject.visionOperates.Count == 0)
                    Camera.Cam.cloneobject.visionOperates.Add(new VisionOperate { Name = "定位" });
                DT[60000].D = dt;
                HR[200].D = hr;
                Field<TextBox>(Main.ucProduct, "name").Text = name;
            });
            Click(Main.ucProduct, "新建");
            // The new product is taken as the last one in the list.
            return Products.Products.Last();
        }

        private static void Select(ProductInfo product) => Ui(() => Field<ListBox>(Main.ucProduct, "list").SelectedItem = product);

        [Fact]
        public void CreateTakesThePlcWordsAndSavesTheScheme()
        {
            ProductInfo product = Create("A", 11, 22);
            Assert.Equal("A", product.Name);
            Assert.Contains("<double>11</double>", product.Data);
            Assert.Contains("<double>22</double>", product.Data);
            Assert.True(File.Exists(Scheme(product)));
            int count = Products.Products.Count;
            // A name of only whitespace must give one dialog and no new product.
            Assert.Single(Dialogs(() => { Field<TextBox>(Main.ucProduct, "name").Text = " "; Click(Main.ucProduct, "新建"); }));
            Assert.Equal(count, Products.Products.Count);
        }

        [Fact]
        public void LoadPutsTheProductWordsIntoThePlc()
        {
            ProductInfo a = Create("A", 11, 22), b = Create("B", 33, 44);
            foreach (ProductInfo product in new[] { a, b })
            {
                Select(product);
                Click(Main.ucProduct, "加载");
                Assert.Equal(product.Id, CurrentID);
                Assert.Equal(product.Name, Window.配方名称.Text);
            }
            Assert.Equal(33, DT[60000].D);
            Assert.Equal(44, HR[200].D);
            // Changing the live word while B is current and then loading A must save 99 into B and
            // bring back A's 11.
            Ui(() => DT[60000].D = 99);
            Select(a);
            Click(Main.ucProduct, "加载");
            Assert.Equal(11, DT[60000].D);
            Assert.Contains("<double>99</double>", b.Data);
            ProductInfo empty = Create("C", 0, 0);
            // A product with null Data takes the live words when loaded, so 55 ends up both in its
            // data and still in DT[60000].
            Ui(() => { empty.Data = null; DT[60000].D = 55; });
            Select(empty);
            Click(Main.ucProduct, "加载");
            Assert.Contains("<double>55</double>", empty.Data);
            Assert.Equal(55, DT[60000].D);
        }

        [Fact]
        public void LoadStopsWhenTheSchemeDoesNotOpen()
        {
            ProductInfo a = Create("A", 11, 22);
            File.Delete(Scheme(a));
            int current = CurrentID;
            Select(a);
            // Without its scheme file, the load shows one dialog and leaves CurrentID as it was.
            Assert.Single(Dialogs(() => Click(Main.ucProduct, "加载")));
            Assert.Equal(current, CurrentID);
        }

        [Fact]
        public void DeleteRemovesTheProductAndItsSchemeButNotTheCurrentOne()
        {
            ProductInfo product = Create("D", 1, 2);
            Select(product);
            Click(Main.ucProduct, "删除");
            Assert.DoesNotContain(product, Products.Products);
            Assert.False(File.Exists(Scheme(product)));
            Select(Main.ucProduct.CurrentProductInfo);
            // The current product cannot be deleted: the attempt gives one dialog and it stays in
            // the list.
            Assert.Single(Dialogs(() => Click(Main.ucProduct, "删除")));
            Assert.Contains(Main.ucProduct.CurrentProductInfo, Products.Products);
        }

        [Fact]
        public void CameraPageShowsTheScheme()
        {
            Assert.Same(Camera.Cam, Main.Page15.Controls[0]);
        }

        [Fact]
        public void ProductsAndTheCurrentOneOutliveARestart()
        {
            Create("R", 5, 6);
            // A fresh ProductManager reads the stored products, so names, data and current id must
            // match the running one.
            var restarted = new ProductManager();
            Assert.Equal(Products.Products.Select(p => p.Name + p.Data), restarted.Products.Select(p => p.Name + p.Data));
            Assert.Equal(Products.CurrentProductId, restarted.CurrentProductId);
        }
    }
}
