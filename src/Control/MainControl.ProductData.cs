/*
 * Moves DT and HR word values between the PLC tables and a product's Data field as XML. Writing
 * copies the configured slice of each table. Reading puts the stored values back from the start
 * numbers in force at that time, so the values land on other words if those numbers have changed.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Garretor.Product.Entities;

namespace PLC.MainForm.Control
{
    public partial class MainControl
    {
        /// <summary>
        /// 产品保存的PLC数据：数据保存参数指定的DT、HR字
        /// </summary>
        public class ProductData
        {
            public double[] DT;
            public double[] HR;
        }

        /// <summary>
        /// 把DT[DTSave_StartNo..]和HR[HRSave_StartNo..]写入产品数据(XML)
        /// </summary>
        public void Write_ProductData(ProductInfo productInfo)
        {
            // Skip and Take stop at the table's end, so a slice that runs past it gives a shorter
            // array instead of an error: start 100 with count 50 over 120 words gives 20 values.
            ProductData data = new ProductData()
            {
                DT = PLC.Data.PLC.DT.Skip(DTSave_StartNo).Take(DTSave_Count).Select(W => W.D).ToArray(),
                HR = PLC.Data.PLC.HR.Skip(HRSave_StartNo).Take(HRSave_Count).Select(W => W.D).ToArray()
            };
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(ProductData)).Serialize(writer, data);
                productInfo.Data = writer.ToString();
            }
        }

        /// <summary>
        /// 把产品数据写回PLC；没有数据的产品不改变PLC
        /// </summary>
        public void Read_ProductData(ProductInfo productInfo)
        {
            if (string.IsNullOrEmpty(productInfo.Data))
                return;
            ProductData data;
            using (StringReader reader = new StringReader(productInfo.Data))
                data = (ProductData)new XmlSerializer(typeof(ProductData)).Deserialize(reader);
            // These loops use the stored array lengths, not the current save counts.
            for (int i = 0; i < data.DT.Length; i++)
                PLC.Data.PLC.DT[DTSave_StartNo + i].D = data.DT[i];
            for (int i = 0; i < data.HR.Length; i++)
                PLC.Data.PLC.HR[HRSave_StartNo + i].D = data.HR[i];
        }
    }
}
