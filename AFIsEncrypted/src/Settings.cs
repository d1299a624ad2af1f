/*
 * Holds the parsed command line and splits the wildcard pattern into a folder prefix and a regular
 * expression for file names. ParsePattern must run after Pattern is set and before Mask or
 * FolderName are read.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace AFIsEncrypted
{
    [DebuggerDisplay("FolderName={FolderName}, Mask={Mask}, Recursive={Recursive}, Hash={Hash}")]
    public class Settings
    {

        public string Pattern { get; set; }
        public bool Recursive { get; set; }
        public string Hash { get; set; }

        public string FolderName { get; set; }
        public Regex Mask { get; set; }

        /// <summary>
        /// A null Pattern marks that no positional argument has been seen yet.
        /// </summary>
        public Settings()
        {
            Pattern = null;
            Recursive = false;
            Hash = null;
        }

        public void ParsePattern()
        {
            FolderName = "";
            Mask = null;
            int index = Pattern.LastIndexOf(@"\");
            String maskString;
            if (index >= 0)
            {
                FolderName = Pattern.Substring(0, index + 1);
                maskString = Pattern.Substring(index + 1);
            }
            else
            {
                maskString = this.Pattern;
            }
            // Dots become literal, "*" matches any run of characters and "?" matches one, anchored
            // at both ends. For example, "c:\Docs\*.docx" gives FolderName "c:\Docs\" and Mask
            // "^.*[.]docx$". Matching ignores case, as Windows file names do.
            Mask = new Regex("^" + maskString.Replace(".", "[.]").Replace("*", ".*").Replace("?", ".") + "$", RegexOptions.IgnoreCase);
        }





    }
}
