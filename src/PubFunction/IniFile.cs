/*
 * Reads and writes key=value entries in a sectioned UTF-8 text file. Each call loads every line
 * into a list, finds the section with FindSection and the key inside it with FindKey, then either
 * returns the trimmed value or edits the list and rewrites the whole file. Section and key names
 * match case-insensitively, and nothing parsed is kept between calls. The static string fields are
 * a shared holding area that other code fills and reads; this class never touches them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SMSSend.PubLibrary
{
    /// <summary>
    /// INI配置文件读写类(UTF-8文件,节和键名不区分大小写).
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Set once by the constructor; every read and write reopens this file.
        /// </summary>
        public string path;

        public static string strComPort;
        public static string strBaudRate;
        public static string strCsCa;
        public static string strFormText;
        public static string strLinkModem;

        /// <summary>
        /// These four are joined into Database.ConnectionString.
        /// </summary>
        public static string strServer;
        public static string strDatabase;
        public static string strUser;
        public static string strPwd;

        public static string strDSAComPort;
        public static string strDSABaudRate;
        public static string strDSADataBit;
        public static string strDSAStopBit;
        public static string strDSAParityBit;
        public static string strAddressId;
        public static string strReadTime;
        public static string strCodeAid;
        public static string strRegAid;
        public static string strRegNum;

        public static string strDTUTel1;
        public static string strDTUTel2;
        public static string strDTUTel3;
        public static string strDTUTel4;
        public static string strDTUTel5;
        public static string strDTUTel6;

        public static string strTime1Hour;
        public static string strTime1Minute;
        public static string strTime1Check;
        public static string strTime2Hour;
        public static string strTime2Minute;
        public static string strTime2Check;
        public static string strTime3Hour;
        public static string strTime3Minute;
        public static string strTime3Check;

        public static string strAlarmCheck;
        public static string strTimeCheck;
        public static string strNoDataAddress;
        public static string strTempValue;
        public static string strWetValue;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="INIPath">文件路径</param>
        public IniFile(string INIPath)
        {
            // Backslashes become the platform separator, so "conf\\set.ini" becomes "conf/set.ini"
            // where the separator is '/'. A null INIPath throws here.
            path = INIPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 写INI文件:替换键值,或在节末添加键,或在文件末添加节
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(path))
            {
                // A missing file counts as empty, so the first write creates it.
                lines.AddRange(File.ReadAllLines(path, Encoding.UTF8));
            }
            int nEnd;
            int nSection = FindSection(lines, Section, out nEnd);
            int nKey = FindKey(lines, nSection, nEnd, Key);
            if (nKey >= 0)
            {
                // The whole line is replaced, so any spacing or trailing text on the old line is
                // lost.
                lines[nKey] = Key + "=" + Value;
            }
            else if (nSection >= 0)
            {
                // nEnd follows the section's last non-blank line, so the new key goes before any
                // blank gap. Lines "[A]","x=1","","[B]" give nEnd=2, and inserting "y=2" yields
                // "[A]","x=1","y=2","","[B]".
                lines.Insert(nEnd, Key + "=" + Value);
            }
            else
            {
                // A section that is not found is appended at the end with no blank line before it.
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            // UTF8Encoding(false) writes no byte order mark.
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// 读INI文件,文件、节或键不存在时返回""
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(path, Encoding.UTF8));
            int nEnd;
            int nKey = FindKey(lines, FindSection(lines, Section, out nEnd), nEnd, Key);
            if (nKey < 0)
            {
                return "";
            }
            // Everything after the first '=' is the value, so "a=b=c" returns "b=c".
            return lines[nKey].Substring(lines[nKey].IndexOf('=') + 1).Trim();
        }

        // 返回节所在行,nEnd为节内最后一个非空行的下一行
        private static int FindSection(List<string> lines, string Section, out int nEnd)
        {
            int nSection = -1;
            nEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (nSection >= 0)
                    {
                        // The next header ends the section, so only the first matching section is
                        // used and later duplicates are ignored.
                        break;
                    }
                    // Outer brackets and spaces are stripped, so "[ DB ]" matches "db".
                    if (string.Equals(line.TrimStart('[').TrimEnd(']').Trim(), Section, StringComparison.OrdinalIgnoreCase))
                    {
                        nSection = i;
                        nEnd = i + 1;
                    }
                }
                else if (nSection >= 0 && line.Length > 0)
                {
                    // Blank lines do not move nEnd, but any other non-header line does.
                    nEnd = i + 1;
                }
            }
            return nSection;
        }

        private static int FindKey(List<string> lines, int nSection, int nEnd, string Key)
        {
            // A section of -1 stops the loop before the first pass, so FindKey returns -1.
            for (int i = nSection + 1; nSection >= 0 && i < nEnd; i++)
            {
                int nEqual = lines[i].IndexOf('=');
                // nEqual > 0 skips lines that start with '=' or contain none.
                if (nEqual > 0 && string.Equals(lines[i].Substring(0, nEqual).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
