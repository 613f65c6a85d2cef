// Stand-in for the maker's client cache library (Fenbevel.Data.DataCache, DataCachePolic): the
// file extension used for each kind of locally cached file.
namespace Fenbevel.Data
{
    /// <summary>
    /// 缓存策略
    /// </summary>
    public enum DataCachePolic
    {
        File,
        ModifyLocalCacheType,
        OfflineLocalCacheType
    }

    /// <summary>
    /// 本地缓存
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 缓存文件的扩展名
        /// </summary>
        public static string GetExt(DataCachePolic policy)
        {
            switch (policy)
            {
                case DataCachePolic.ModifyLocalCacheType: return ".mlc";
                case DataCachePolic.OfflineLocalCacheType: return ".olc";
                default: return ".dat";
            }
        }
    }
}
