/*
 * Reads and writes key=value entries in named sections of one UTF-8 text file, rescanning the
 * whole file on every call. Section and key names are trimmed and compared case-insensitively, and
 * lines before the first header belong to no section. A read returns the first matching key found
 * under any header with that name. A write replaces that first match, or inserts a new line after
 * the last non-blank line of the section. If the section does not exist, the write appends a new
 * section at the end. Every write rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CloudFax.Quamevel.Framework
{
    /// <summary>
    /// Reads and writes one INI file: [section] headers and key=value lines.
    /// </summary>
    public class ClsINI
    {
        private readonly string _strPath;

        public ClsINI(string strPath)
        {
            _strPath = strPath;
        }

        /// <summary>The value of key in section, or "" when either is missing.</summary>
        public string INIReadValue(string strSection, string strKey)
        {
            if (!File.Exists(_strPath)) return string.Empty;
            string strCurrent = null;
            foreach (string strRaw in File.ReadAllLines(_strPath, Encoding.UTF8))
            {
                string strLine = strRaw.Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                    strCurrent = strLine.Substring(1, strLine.Length - 2).Trim();
                else if (strCurrent != null && string.Equals(strCurrent, strSection, StringComparison.OrdinalIgnoreCase))
                {
                    int intEq = strLine.IndexOf('=');
                    // Splitting at the first '=' lets values contain '=': "a=b=c" yields "b=c". A
                    // line such as "=v" has no key and is skipped.
                    if (intEq > 0 && string.Equals(strLine.Substring(0, intEq).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                        return strLine.Substring(intEq + 1).Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>Sets key in section, adding either when missing.</summary>
        public void INIWriteValue(string strSection, string strKey, string strValue)
        {
            List<string> lines = File.Exists(_strPath) ? new List<string>(File.ReadAllLines(_strPath, Encoding.UTF8)) : new List<string>();
            string strCurrent = null;
            // -1 means no header named strSection has been seen. Otherwise this holds the index
            // where a new key line will be inserted.
            int intSectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string strLine = lines[i].Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    strCurrent = strLine.Substring(1, strLine.Length - 2).Trim();
                    if (string.Equals(strCurrent, strSection, StringComparison.OrdinalIgnoreCase))
                        intSectionEnd = i + 1;
                    continue;
                }
                if (!string.Equals(strCurrent, strSection, StringComparison.OrdinalIgnoreCase)) continue;
                int intEq = strLine.IndexOf('=');
                if (intEq > 0 && string.Equals(strLine.Substring(0, intEq).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                {
                    // The replacement line is rebuilt, so the original spacing and key casing are
                    // lost, and strKey is written exactly as passed.
                    lines[i] = strKey + "=" + strValue;
                    File.WriteAllLines(_strPath, lines, Encoding.UTF8);
                    return;
                }
                // Blank lines do not move the insert point, so a new key lands after the section's
                // last entry. For example, [A], x=1, blank, [B] gives 2, and the new key goes
                // before the blank line.
                if (strLine.Length > 0) intSectionEnd = i + 1;
            }
            if (intSectionEnd < 0)
            {
                // A missing section is appended with its key at the very end of the file, with no
                // blank line added before the header.
                lines.Add("[" + strSection + "]");
                intSectionEnd = lines.Count;
            }
            lines.Insert(intSectionEnd, strKey + "=" + strValue);
            File.WriteAllLines(_strPath, lines, Encoding.UTF8);
        }
    }
}
