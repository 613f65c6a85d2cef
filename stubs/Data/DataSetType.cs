// Stand-in for the maker's DataSet file helpers (Fenbevel.Data.DataSetType): a DataSet saved to a
// file in binary form, or as XML with its schema, and read back.
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Fenbevel.Data
{
    /// <summary>
    /// DataSet与文件的转换
    /// </summary>
    public class DataSetType
    {
        public static void SaveBinaryFile(DataSet dset, string path)
        {
            dset.RemotingFormat = SerializationFormat.Binary;
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                new BinaryFormatter().Serialize(fs, dset);
        }

        public static DataSet ReadBinaryFile(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                return (DataSet)new BinaryFormatter().Deserialize(fs);
        }

        public static void SaveCodeFile(DataSet dset, string path)
        {
            dset.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        public static DataSet ReadCodeFile(string path)
        {
            DataSet dset = new DataSet();
            dset.ReadXml(path, XmlReadMode.ReadSchema);
            return dset;
        }
    }
}
