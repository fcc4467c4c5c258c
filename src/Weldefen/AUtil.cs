using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Weldefen
{
    /// <summary>
    /// INI reading with the rules of the Windows profile functions, a blocking delay and a
    /// top-most message box.
    /// </summary>
    public class AUtil
    {
        /// <summary>
        /// Copies the value of [strApp] strKey into sbRet, or strDefault when the file, the
        /// section or the key is absent. Section and key names ignore case, the first match wins,
        /// and at most nSize - 1 characters are copied. Returns the number of characters copied.
        /// </summary>
        public static int GetPrivateProfileString(string strApp, string strKey, string strDefault, StringBuilder sbRet, int nSize, string strFile)
        {
            string strVal = ReadProfileValue(strApp, strKey, strFile);
            if (strVal == null)
                strVal = strDefault ?? "";

            if (strVal.Length > nSize - 1)
                strVal = strVal.Substring(0, Math.Max(nSize - 1, 0));

            sbRet.Clear();
            sbRet.Append(strVal);

            return strVal.Length;
        }

        /// <summary>
        /// Returns the value of [strApp] strKey as an integer, or nDefault when it is absent or
        /// empty. Only the leading sign and digits count: "12ms" gives 12 and "abc" gives 0.
        /// </summary>
        public static int GetPrivateProfileInt(string strApp, string strKey, int nDefault, string strFile)
        {
            StringBuilder sb = new StringBuilder(32);

            if (GetPrivateProfileString(strApp, strKey, "", sb, 32, strFile) == 0)
                return nDefault;

            string strVal = sb.ToString();
            int nPos = 0;
            bool bMinus = false;
            if (strVal[0] == '-' || strVal[0] == '+')
            {
                bMinus = strVal[0] == '-';
                nPos = 1;
            }

            int nVal = 0;
            while (nPos < strVal.Length && char.IsDigit(strVal[nPos]))
            {
                nVal = nVal * 10 + (strVal[nPos] - '0');
                nPos++;
            }

            return bMinus ? -nVal : nVal;
        }

        // The value text of the first matching key, trimmed, or null. The file name is written
        // with Windows separators; they are turned into this system's separator so that the same
        // name (C:\ATM\...) also opens C:/ATM/... below the working directory elsewhere.
        private static string ReadProfileValue(string strApp, string strKey, string strFile)
        {
            string strPath = strFile.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(strPath))
                return null;

            bool bInSection = false;
            foreach (string strRaw in File.ReadAllLines(strPath))
            {
                string strLine = strRaw.Trim();

                if (strLine.StartsWith("[") && strLine.Contains("]"))
                {
                    string strName = strLine.Substring(1, strLine.IndexOf(']') - 1).Trim();
                    bInSection = string.Equals(strName, strApp, StringComparison.OrdinalIgnoreCase);
                    continue;
                }

                int nEq = strLine.IndexOf('=');
                if (!bInSection || nEq < 0)
                    continue;

                if (string.Equals(strLine.Substring(0, nEq).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                    return strLine.Substring(nEq + 1).Trim();
            }

            return null;
        }

        /// <summary>
        /// Blocks the calling thread for nMs milliseconds.
        /// </summary>
        public static void Delay(int nMs)
        {
            System.Threading.Thread.Sleep(nMs);
        }

        /// <summary>
        /// A modal message box that stays above every other window, also during start-up before
        /// the main form is shown.
        /// </summary>
        public static class TopMostMessageBox
        {
            public static DialogResult Show(string strText)
            {
                using (Form owner = new Form())
                {
                    owner.TopMost = true;
                    owner.ShowInTaskbar = false;
                    owner.StartPosition = FormStartPosition.Manual;
                    owner.Location = new System.Drawing.Point(-32000, -32000);
                    owner.Size = new System.Drawing.Size(1, 1);
                    owner.Show();

                    return MessageBox.Show(owner, strText);
                }
            }
        }
    }
}
