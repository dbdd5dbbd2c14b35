using System;
using System.IO;
using System.Xml.Serialization;

namespace MILELOR.Utility
{
    /// <summary>
    /// 配置文件（程序目录下的 xml）读写
    /// </summary>
    public static class Xml
    {
        /// <summary>
        /// 读取配置，文件不存在或无法读取时返回 null
        /// </summary>
        public static T LoadCoinfig<T>(string fileName) where T : class
        {
            try
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
                if (!File.Exists(file)) return null;
                using (var fs = File.OpenRead(file))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(Xml), ex);
                return null;
            }
        }

        /// <summary>
        /// 保存配置，path 为空时保存在程序目录
        /// </summary>
        public static bool SaveConfig<T>(T obj, string path, string fileName)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path ?? "");
                Directory.CreateDirectory(dir);
                using (var fs = File.Create(Path.Combine(dir, fileName)))
                    new XmlSerializer(typeof(T)).Serialize(fs, obj);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(Xml), ex);
                return false;
            }
        }
    }
}
