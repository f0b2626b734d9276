// Stand-in for the Garretor product library: the products and the current product's id, kept in
// Products.xml in the program's folder, and the plain page that creates, loads and deletes them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Garretor.Dispenser;
using Garretor.Product.Entities;
using Garretor.Product.Managers;

namespace Garretor.Product.Entities
{
    public class ProductInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>The product's PLC data; null until some is written.</summary>
        public string Data { get; set; }
    }
}

namespace Garretor.Product.Managers
{
    public interface IProductManager
    {
        List<ProductInfo> Products { get; }

        int CurrentProductId { get; set; }

        /// <summary>Gives the product the next Id and stores it.</summary>
        void AddProduct(ProductInfo product);

        void UpdateProduct(ProductInfo product);

        void DeleteProduct(ProductInfo product);
    }

    public class ProductManager : IProductManager
    {
        public class ProductStore
        {
            public List<ProductInfo> Products = new List<ProductInfo>();
            public int CurrentProductId;
        }

        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Products.xml");
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ProductStore));
        private readonly ProductStore store = new ProductStore();

        public ProductManager()
        {
            if (File.Exists(FilePath))
                using (var file = File.OpenRead(FilePath))
                    store = (ProductStore)Serializer.Deserialize(file);
        }

        public List<ProductInfo> Products => store.Products;

        public int CurrentProductId
        {
            get => store.CurrentProductId;
            set { store.CurrentProductId = value; Save(); }
        }

        public void AddProduct(ProductInfo product)
        {
            product.Id = Products.Select(p => p.Id).DefaultIfEmpty(0).Max() + 1;
            Products.Add(product);
            Save();
        }

        public void UpdateProduct(ProductInfo product)
        {
            Products[Products.FindIndex(p => p.Id == product.Id)] = product;
            Save();
        }

        public void DeleteProduct(ProductInfo product)
        {
            Products.RemoveAll(p => p.Id == product.Id);
            Save();
        }

        private void Save()
        {
            using (var file = File.Create(FilePath))
                Serializer.Serialize(file, store);
        }
    }
}

namespace Garretor.Product.UI.UserControls
{
    /// <summary>A list of products, a name box, and Create, Load and Delete.</summary>
    public class UcProduct : UserControl
    {
        private readonly IProductManager manager = GlobalManager.Instance.GetManager<IProductManager>("ProductManager");
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", IntegralHeight = false };
        private readonly TextBox name = new TextBox { Dock = DockStyle.Fill };
        private readonly Label current = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };

        public int SaveInterval { get; set; }

        public ProductInfo CurrentProductInfo { get; private set; }

        public event Func<ProductInfo, bool> OnBeforeCreate, OnBeforeLoad;
        public event Action<ProductInfo> OnAfterCreate, OnAfterLoad, OnAfterDelete;

        public UcProduct()
        {
            if (manager.Products.Count == 0)
            {
                var first = new ProductInfo { Name = "默认产品" };
                manager.AddProduct(first);
                manager.CurrentProductId = first.Id;
            }
            CurrentProductInfo = manager.Products.FirstOrDefault(p => p.Id == manager.CurrentProductId) ?? manager.Products[0];
            var bar = new TableLayoutPanel { Dock = DockStyle.Top, Height = 36, ColumnCount = 4 };
            bar.Controls.Add(name);
            foreach (var action in new (string Text, Action Click)[] { ("新建", CreateProduct), ("加载", LoadProduct), ("删除", DeleteProduct) })
            {
                var button = new Button { Text = action.Text, Dock = DockStyle.Fill, ForeColor = Color.White };
                button.Click += (s, e) => action.Click();
                bar.Controls.Add(button);
            }
            Controls.Add(list);
            Controls.Add(bar);
            Controls.Add(current);
            ShowProducts();
        }

        private void CreateProduct()
        {
            if (name.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请输入产品名称");
                return;
            }
            var product = new ProductInfo { Name = name.Text.Trim() };
            if (OnBeforeCreate?.Invoke(product) == false)
                return;
            manager.AddProduct(product);
            ShowProducts();
            OnAfterCreate?.Invoke(product);
        }

        private void LoadProduct()
        {
            if (!(list.SelectedItem is ProductInfo product) || OnBeforeLoad?.Invoke(product) == false)
                return;
            manager.UpdateProduct(CurrentProductInfo);
            manager.UpdateProduct(product);
            manager.CurrentProductId = product.Id;
            CurrentProductInfo = product;
            ShowProducts();
            OnAfterLoad?.Invoke(product);
        }

        private void DeleteProduct()
        {
            if (!(list.SelectedItem is ProductInfo product))
                return;
            if (product.Id == CurrentProductInfo.Id)
            {
                MessageBox.Show(this, "不能删除当前产品");
                return;
            }
            manager.DeleteProduct(product);
            ShowProducts();
            OnAfterDelete?.Invoke(product);
        }

        private void ShowProducts()
        {
            list.DataSource = null;
            list.DataSource = manager.Products.ToList();
            list.DisplayMember = "Name";
            current.Text = $"当前产品: {CurrentProductInfo.Name} (Id {CurrentProductInfo.Id})";
        }
    }
}
