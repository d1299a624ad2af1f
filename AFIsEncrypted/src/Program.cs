/*
 * Parses the arguments into a shared Settings instance, then walks the pattern's folder with the
 * Win32 find calls, going into subfolders when /r is given. Each file whose name matches the mask
 * is opened, its version-3 footer is read, and one CSV row is written under a fixed header. Every
 * file yields a level: 0 for none, 1 for encrypted, 2 for a hash match. The scan keeps the highest
 * level, and Main passes it out as the exit code, with 3 for help or any error.
 */
using System;
using System.IO;
using System.Linq;
using Entities.Encryption;

namespace AFIsEncrypted
{
    public class Program
    {
        /// <summary>
        /// Filled once by ParseSettings in Main; ScanFolder, CheckFile and PrintFile read it
        /// afterwards.
        /// </summary>
        private static Settings settings = new Settings();

        /// <summary>
        /// "/r" is matched in any case. Otherwise the value must split on "=" into exactly two
        /// parts, the first being "/hash" in any case and the second non-empty. So "/Hash=AB12" is
        /// accepted, but "/hash=" and "/hash=a=b" throw.
        /// </summary>
        private static void ParseParam(string value)
        {
            bool invalid = false;
            if (value.ToLower() == "/r")
            {
                settings.Recursive = true;
            }
            else
            {
                string[] parsed = value.Split('=');

                if (parsed.Length == 2)
                {
                    if (parsed[0].Trim().ToLower() == "/hash")
                    {
                        settings.Hash = parsed[1].Trim();
                        if (string.IsNullOrEmpty(settings.Hash))
                            invalid = true;
                    }
                    else
                        invalid = true;
                }
                else
                {
                    invalid = true;
                }
            }
            if (invalid)
                throw new Exception(string.Format("Invalid parameter {0}", value));
        }

        /// <summary>
        /// Options may appear anywhere in the argument list. Only one positional argument is
        /// allowed, trimmed of spaces and quotes, and a second one throws. Without a pattern the
        /// run stops with an error before any output.
        /// </summary>
        private static void ParseSettings(string[] args)
        {
            foreach (string value in args)
            {
                if (value.StartsWith("/"))
                {
                    ParseParam(value.Trim());
                }
                else
                {
                    if (settings.Pattern == null)
                    {
                        settings.Pattern = value.Trim(' ', '\"');
                    }
                    else
                        throw new Exception(string.Format("Invalid parameter {0}", value));
                }
            }

            if (!string.IsNullOrEmpty(settings.Pattern))
            {
                settings.ParsePattern();
            }
            else
                throw new Exception("Folder to scan is not set");
        }

        static string ContentHashToString(byte[] hash)
        {
            // BitConverter yields "0A-1B" and removing the dashes gives "0A1B", which is uppercase
            // hex. PrintFile compares it ignoring case, so a /hash value in lowercase matches too.
            return BitConverter.ToString(hash).Replace("-", "");
        }

        private static string EscapeComma(string value)
        {
            // Wraps the whole value in quotes when it holds a comma or semicolon, so the field
            // stays in one CSV column.
            if (value.Contains(",") || value.Contains(";"))
            {
                return "\"" + value + "\"";
            }
            else
                return value;
        }
        private static void PrintFile(string fileName, IEncryptionFooter footer, out bool hashFound)
        {
            // A missing footer never counts as a match. With no /hash given, settings.Hash is
            // null, which the built string never equals.
            hashFound = footer != null && string.Equals(ContentHashToString(footer.ContentHash), settings.Hash, StringComparison.OrdinalIgnoreCase);
            // Writes seven fields in the header's order. For a file without a footer, only the
            // file name and status columns are filled. Filter ids are joined with semicolons.
            Console.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6}", 
                EscapeComma(fileName), 
                (footer != null ? "encrypted" : "not encrypted"),
                (footer != null ? footer.RealVersion.ToString() : ""),
                (footer != null ? footer.TenantId.ToString() : ""),
                (footer != null ? ContentHashToString(footer.ContentHash) : ""),
                (footer != null && footer.FilterIds != null ? string.Join(";", footer.FilterIds) : ""),
                (hashFound ? "Input hash detected" : "")
                ));
        }
        private static void PrintError(string fileName, string error)
        {
            // Leaves the five middle columns empty so the message lands in the Error column; the
            // message is quoted like the file name, so a comma in it stays in that column.
            Console.WriteLine(string.Format("{0},,,,,,{1}", EscapeComma(fileName), EscapeComma(error)));
        }




        private static int CheckFile(string fileName)
        {
            try
            {
                // Shares read, write and delete, so a file another process holds open for writing
                // can still be read.
                using (FileStream stream = new FileStream(FileUtils.LongPath(fileName), FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete))
                {
                    // A null footer is reported and counted as not encrypted.
                    var footer = Utils.LoadVer3Footer(stream);
                    bool hashFound;
                    PrintFile(fileName, footer, out hashFound);
                    if (hashFound)
                        return 2;
                    else if (footer != null)
                        return 1;
                    else
                        return 0;
                }
            }
            catch (Exception ex)
            {
                // An error is printed as a row and returns 0, so an unreadable file never raises
                // the exit code.
                PrintError(fileName, ex.Message);
                return 0;
            }
        }





        private static void PrintHelp()
        {
            Console.WriteLine("");
            Console.WriteLine("Usage:");
            Console.WriteLine("");
            Console.WriteLine("AFIsEncrypted MyDocument.docx");
            Console.WriteLine("or");
            Console.WriteLine("AFIsEncrypted \"c:\\My Folder\\*.*\"");
            Console.WriteLine("or");
            Console.WriteLine("AFIsEncrypted c:\\Documents\\*.docx /r /Hash=AAA");
            Console.WriteLine("");
        }

        /// <summary>
        /// folderName comes from ParsePattern or from the recursion below, and ends in a backslash
        /// when non-empty, so appending "*" lists every entry. The mask is applied here to file
        /// names only, and subfolders are entered regardless of it. Returns the highest level seen:
        /// files giving 0, 1 and 2 yield 2, and a folder that cannot be opened yields 0 with no
        /// rows.
        /// </summary>
        private static int ScanFolder(string folderName)
        {
            int result = 0;

            IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
            IntPtr hFind = FileUtils.FindFirstFileW(FileUtils.LongPath(folderName) + "*", out WIN32_FIND_DATAW findData);
            try
            {
                if (hFind != INVALID_HANDLE_VALUE)
                {
                    do
                    {
                        // Skips the self and parent entries and name-surrogate reparse points such
                        // as symlinks and junctions, so linked files and folders are not followed.
                        if (findData.cFileName != "." && findData.cFileName != ".." && !FileUtils.IsSymlinkTag(findData))
                        {
                            string fileName = folderName + findData.cFileName;
                            bool isDir = (findData.dwFileAttributes & FileAttributes.Directory) != 0;
                            int r = 0;
                            if (!isDir)
                            {
                                if (settings.Mask.IsMatch(findData.cFileName))
                                {
                                    r = CheckFile(fileName);
                                }
                            }
                            else
                            {
                                // The child path gets a trailing backslash so the nested call can
                                // again append "*" and plain file names.
                                if (settings.Recursive)
                                    r = ScanFolder(fileName + @"\");
                            }
                            if (r > result)
                                result = r;
                        }
                    }
                    while (FileUtils.FindNextFile(hFind, out findData));
                }
            }
            finally
            {
                // Runs even when handling an entry throws, so a handle that was opened is always
                // released.
                if (hFind != INVALID_HANDLE_VALUE)
                    FileUtils.FindClose(hFind);
            }
            return result;
        }

        static void Main(string[] args)
        {
            int retCode;
            try
            {
                // With no arguments only the usage text is printed, and the exit code is 3.
                if (args.Length == 0)
                {
                    PrintHelp();
                    retCode = 3;
                }
                else
                {
                    ParseSettings(args);
                    // Printed only after parsing succeeds, so argument errors produce just the
                    // "ERROR:" line.
                    Console.WriteLine("FileName,Status,Version,TenantId,Hash,Filters,Error");
                    retCode = ScanFolder(settings.FolderName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR: " + ex.Message);
                retCode = 3;
            }
            // Exit codes are 0 when nothing encrypted was found, 1 for at least one encrypted
            // file, 2 for a file with the given hash, and 3 for usage or an error.
            Environment.Exit(retCode);
        }


    }
}
