using System.Collections.Concurrent;

namespace MILELOR.Utility.BWSimpleCache
{
    /// <summary>
    /// 进程内数据缓存
    /// </summary>
    public static class DataCache
    {
        static readonly ConcurrentDictionary<string, object> cache = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// 删除缓存，key 为空时全部清除
        /// </summary>
        public static void DelCache(string key)
        {
            if (string.IsNullOrEmpty(key)) cache.Clear();
            else cache.TryRemove(key, out _);
        }
    }
}
