/*
 * Reads one value from an INI-style text file. Each call rescans every line, tracks the current
 * [section], and matches section and key without regard to case. Nothing is cached, so the next
 * call sees any edit to the file.
 */
using System;
using System.IO;

namespace MedicalInsurance.Common
{
    /// <summary>
    /// 读取 ini 配置文件
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取节点下的键值，文件、节点或键不存在时返回空串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return "";
            string currentSection = "";
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                // Lines that start with ; or # are comments and never match.
                if (line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Whitespace inside the brackets is trimmed, so "[ SM4 ]" counts as section
                    // SM4.
                    currentSection = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int index = line.IndexOf('=');
                // index > 0 skips lines that have no = or have an empty key. The line is split at
                // its first =, so "a=b=c" gives "b=c" for key a. The first match in file order
                // wins.
                if (index > 0 && string.Equals(currentSection, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, index).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(index + 1).Trim();
            }
            return "";
        }
    }
}
