// Stand-in for the camera and its vision library: a vision scheme is a list of named operations,
// saved per product as Vision/<name>.xml and shown in an editable list. No camera image is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalbetoAvision;

namespace ZalbetoAvision
{
    public class VisionScheme
    {
        public List<VisionOperate> visionOperates = new List<VisionOperate>();
    }

    public class VisionOperate
    {
        public string Name { get; set; }
    }
}

namespace PLC.Dispensing.Main.Camera
{
    public class Camera : UserControl
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(VisionScheme));
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly BindingSource operates = new BindingSource();

        public static Camera Cam { get; } = new Camera();

        public VisionScheme cloneobject = new VisionScheme();

        public Camera()
        {
            operates.DataSource = cloneobject.visionOperates;
            grid.DataSource = operates;
            var add = new Button { Text = "新增", Dock = DockStyle.Bottom };
            add.Click += (s, e) => operates.AddNew();
            Controls.Add(grid);
            Controls.Add(add);
        }

        public void CloneScheme(string name, bool showMessage)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SchemePath(name)));
            using (var file = File.Create(SchemePath(name)))
                Serializer.Serialize(file, cloneobject);
        }

        /// <summary>Loads Vision/&lt;name&gt;.xml; false when there is none.</summary>
        public bool OpenScheme(string name, bool showMessage)
        {
            if (!File.Exists(SchemePath(name)))
                return false;
            using (var file = File.OpenRead(SchemePath(name)))
                cloneobject = (VisionScheme)Serializer.Deserialize(file);
            operates.DataSource = cloneobject.visionOperates;
            return true;
        }

        public void DeleteScheme(string name) => File.Delete(SchemePath(name));

        private static string SchemePath(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vision", name + ".xml");
    }
}
