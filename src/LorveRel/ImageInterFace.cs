/*
 * Fetches a customer's image index through two native libraries and loads it into a DataTable, and
 * passes audit calls on to BaseService.service. On the first GetImage call the server address and
 * port are read from the service and handed to WriteDllReg, and later calls reuse those cached
 * values. getimagepath is then asked to place the files under the temp directory. The index.xml
 * left in the customer's folder there becomes one row per child element of its root.
 */
using System.Data;
using System.Xml;
using System.IO;

namespace Fenbevel.ImageManage.LorveRel
{
	public class ImageInterFace
	{
		[System.Runtime.InteropServices.DllImport("WriteDllReg.dll")]
		public static extern bool WriteDllReg(string strip,string strport);
		[System.Runtime.InteropServices.DllImport("imagepath2.dll")]
		public static extern bool getimagepath(string strCustNo,string strimagepath,string strimagesort);

        /// <summary>
        /// Stays null until the first GetImage call and serves as the flag showing that WriteDllReg
        /// has already run.
        /// </summary>
        private static string ServerIp = null;
        private static string ServerPort = null;

		public static DataTable GetImage (string strCustNo,string strimagesort)
		{
            if (ServerIp == null)
            {
                ServerIp = Fenbevel.Services.BaseService.service.GetIndivParamValue("imageserverip");
                ServerPort = Fenbevel.Services.BaseService.service.GetIndivParamValue("imageserverport");
                WriteDllReg(ServerIp, ServerPort);
            }

            string strimagepath = Path.GetTempPath();
            DataTable dt = null;
            // Returns null rather than an empty table when the native call fails or no index file
            // exists.
            if (getimagepath(strCustNo, strimagepath, strimagesort))
            {
                string strIndexPath = Path.Combine(strimagepath, strCustNo, "index.xml");
                if (File.Exists(strIndexPath))
                {
                    dt = new DataTable();
                    XmlDocument doc = new XmlDocument();
                    // A null resolver keeps external entities and DTDs from being fetched while
                    // the index loads.
                    doc.XmlResolver = null;
                    doc.Load(strIndexPath);
                    XmlElement root = doc.DocumentElement;
                    XmlNodeList nodes = root.ChildNodes;
                    foreach (XmlNode node in nodes)
                    {
                        // Columns come from the first child's attributes only, so a later element
                        // with an extra attribute makes dr[atr.Name] throw.
                        if (dt.Columns.Count == 0)
                        {
                            foreach (XmlAttribute atr in node.Attributes)
                            {
                                dt.Columns.Add(atr.Name);
                            }
                        }
                        DataRow dr = dt.NewRow();
                        foreach (XmlAttribute atr in node.Attributes)
                        {
                            dr[atr.Name] = atr.Value;
                        }
                        dt.Rows.Add(dr);

                    }
                }
            }

			return dt;

		}

		public static void ImageAuditCheck(string capital_account,string status,string memo)
		{
			Fenbevel.Services.BaseService.service.ImageAuditCheck(capital_account,status,memo);
		}

		public static DataTable GetimageAuditInfo(string capital_account)
		{
			return Fenbevel.Services.BaseService.service.GetimageAuditInfo(capital_account).Tables[0];
		}
	}
}
