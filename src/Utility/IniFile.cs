using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MILELOR.Utility
{
    /// <summary>
    /// INI 文件：[节] 键=值
    /// </summary>
    public class IniFile
    {
        readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 写入键值；节或键不存在时添加，文件不存在时新建
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            var lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            int sec = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (sec < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int i = sec + 1;
                for (; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
                {
                    if (lines[i].Split('=')[0].Trim() == key)
                    {
                        lines[i] = key + "=" + value;
                        break;
                    }
                }
                if (i == lines.Count || lines[i].Trim().StartsWith("[")) lines.Insert(i, key + "=" + value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }
    }
}
