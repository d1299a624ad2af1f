/*
 * Integration tests that launch the published AFIsEncrypted.exe through wine, each in a working
 * folder of test files, then check the exit code and the CSV lines printed on standard output. Run
 * finds the executable by walking up to the repository root, and Win rewrites local paths into the
 * z: form the program receives. The exit codes expected are 3 for usage or argument errors, 0 when
 * no listed file is encrypted, 1 when one is, and 2 when a footer hash equals /hash. A file whose
 * footer cannot be read does not raise the code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace AFIsEncrypted.Tests
{
    /// <summary>
    /// Runs the published out/AFIsEncrypted.exe under Wine, the stand-in for its Windows host,
    /// with a Wine prefix of the tests' own.
    /// </summary>
    public class CliTests
    {
        /// <summary>
        /// Each data row has these seven comma-separated fields in this order, with a field left
        /// empty where its value does not apply.
        /// </summary>
        const string Header = "FileName,Status,Version,TenantId,Hash,Filters,Error";

        /// <summary>
        /// Hash of docs\b.txt, which is expected in the output as the uppercase hex ABCDEF.
        /// </summary>
        static readonly byte[] Hash = { 0xAB, 0xCD, 0xEF };

        static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs from the test output folder to the first parent that holds
            // AFIsEncrypted/AFIsEncrypted.csproj. Reaching the filesystem root leaves dir null,
            // and the assert then fails.
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "AFIsEncrypted", "AFIsEncrypted.csproj")))
                dir = dir.Parent;
            Assert.NotNull(dir);
            return dir.FullName;
        }

        /// <summary>
        /// This machine's path as Wine shows it under drive z:.
        /// </summary>
        static string Win(string path)
        {
            // For example, /tmp/x becomes z:\tmp\x, because Wine maps z: to the host root.
            return "z:" + path.Replace('/', '\\');
        }

        static (int Code, string[] Lines) Run(string workDir, params string[] args)
        {
            string exe = Path.Combine(RepoRoot(), "out", "AFIsEncrypted.exe");
            Assert.True(File.Exists(exe), exe + " is missing: publish the program first (see README)");
            var info = new ProcessStartInfo("wine") { WorkingDirectory = workDir, RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(exe);
            foreach (string arg in args)
                info.ArgumentList.Add(arg);
            // A prefix under the test binaries keeps the tests away from the user's default Wine
            // setup, and WINEDEBUG=-all silences Wine's debug output.
            info.Environment["WINEPREFIX"] = Path.Combine(AppContext.BaseDirectory, "wineprefix");
            info.Environment["WINEDEBUG"] = "-all";
            using (var process = Process.Start(info))
            {
                // Stderr is drained in the background so that a full stderr pipe cannot block the
                // child while stdout is read to its end.
                _ = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Carriage returns are dropped and blank lines removed, so Lines holds only
                // non-empty rows.
                string[] lines = output.Replace("\r", "").Split('\n', StringSplitOptions.RemoveEmptyEntries);
                return (process.ExitCode, lines);
            }
        }

        /// <summary>
        /// docs\a.txt plain, docs\b.txt encrypted, docs\sub\c.txt encrypted.
        /// </summary>
        static string MakeDocs()
        {
            string root = TestFiles.NewFolder();
            string docs = Path.Combine(root, "docs");
            Directory.CreateDirectory(Path.Combine(docs, "sub"));
            File.WriteAllText(Path.Combine(docs, "a.txt"), "plain text that has no footer");
            // b.txt has RealVersion 7, TenantId 42, hash ABCDEF and filter ids 5 and 7, which
            // print as "5;7".
            File.WriteAllBytes(Path.Combine(docs, "b.txt"), TestFiles.Encrypted(Encoding.ASCII.GetBytes("secret"), 7, 42, Hash, 5, 7));
            File.WriteAllBytes(Path.Combine(docs, "sub", "c.txt"), TestFiles.Encrypted(new byte[] { 1 }, 1, 2, new byte[] { 1, 2 }));
            return docs;
        }

        [Fact]
        public void NoArguments_PrintsUsage_Exit3()
        {
            var result = Run(Path.GetTempPath());
            Assert.Equal(3, result.Code);
            Assert.Equal("Usage:", result.Lines[0]);
            Assert.Contains("AFIsEncrypted MyDocument.docx", result.Lines);
        }

        [Theory]
        [InlineData("/x")]
        [InlineData("/hash=")]
        [InlineData("a.txt", "b.txt")]
        public void WrongArgument_PrintsOneErrorLine_Exit3(params string[] args)
        {
            var result = Run(Path.GetTempPath(), args);
            Assert.Equal(3, result.Code);
            Assert.Single(result.Lines);
            Assert.StartsWith("ERROR: ", result.Lines[0]);
        }

        [Fact]
        public void FolderPattern_ListsEachFile_ExitTellsWhetherOneIsEncrypted()
        {
            string docs = MakeDocs();
            // The mask a.* matches only the plain file. This gives exit 0 and a "not encrypted"
            // row with the other fields empty.
            var plain = Run(docs, Win(docs) + @"\a.*");
            Assert.Equal(0, plain.Code);
            Assert.Equal(new[] { Header, Win(docs) + @"\a.txt,not encrypted,,,,," }, plain.Lines);

            var all = Run(docs, Win(docs) + @"\*.txt");
            Assert.Equal(1, all.Code);
            Assert.Equal(Header, all.Lines[0]);
            // Rows are sorted before the comparison so the test does not depend on the order in
            // which the program lists files.
            Assert.Equal(new[] { Win(docs) + @"\a.txt,not encrypted,,,,,", Win(docs) + @"\b.txt,encrypted,7,42,ABCDEF,5;7," }, all.Lines.Skip(1).OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void Recursive_ListsSubfolders_OnlyWithR()
        {
            string docs = MakeDocs();
            string c = Win(docs) + @"\sub\c.txt,encrypted,1,2,0102,,";
            Assert.DoesNotContain(c, Run(docs, Win(docs) + @"\*.txt").Lines);
            // Without /r, sub\c.txt is not listed. With /r, its row appears with hash 0102 and an
            // empty filter field.
            Assert.Contains(c, Run(docs, Win(docs) + @"\*.txt", "/r").Lines);
        }

        [Fact]
        public void Hash_MarksTheMatchingRow_Exit2()
        {
            string docs = MakeDocs();
            var result = Run(docs, Win(docs) + @"\*.txt", "/hash=ABCDEF");
            Assert.Equal(2, result.Code);
            // The match is reported in the Error field and raises the exit code from 1 to 2.
            Assert.Contains(Win(docs) + @"\b.txt,encrypted,7,42,ABCDEF,5;7,Input hash detected", result.Lines);
        }

        [Fact]
        public void Hash_InLowercase_MatchesToo()
        {
            string docs = MakeDocs();
            var result = Run(docs, Win(docs) + @"\b.txt", "/hash=abcdef");
            Assert.Equal(2, result.Code);
            Assert.EndsWith(",Input hash detected", result.Lines[1]);
        }

        [Fact]
        public void BrokenFooter_GivesErrorRow_AndNoHigherExitCode()
        {
            string docs = TestFiles.NewFolder();
            // The trailer claims a 1000-byte body in an 18-byte file, so reading the footer fails.
            File.WriteAllBytes(Path.Combine(docs, "broken.txt"), TestFiles.WithTrailer(new byte[] { 1, 2 }, new byte[0], 1000));
            var result = Run(docs, Win(docs) + @"\*.txt");
            Assert.Equal(0, result.Code);
            Assert.Equal(2, result.Lines.Length);
            // The status fields stay empty, but some error text must follow them.
            Assert.StartsWith(Win(docs) + @"\broken.txt,,,,,,", result.Lines[1]);
            Assert.NotEqual(Win(docs) + @"\broken.txt,,,,,,", result.Lines[1]);
        }

        [Fact]
        public void RelativePatterns_FindFilesInTheCurrentFolder()
        {
            string docs = MakeDocs();
            // A bare name is resolved against the working folder and printed as given, without a
            // folder prefix.
            var bare = Run(docs, "b.txt");
            Assert.Equal(1, bare.Code);
            Assert.Equal(new[] { Header, "b.txt,encrypted,7,42,ABCDEF,5;7," }, bare.Lines);

            var mask = Run(docs, "*.txt");
            Assert.Equal(1, mask.Code);
            Assert.Equal(Header, mask.Lines[0]);
            Assert.Equal(new[] { "a.txt,not encrypted,,,,,", "b.txt,encrypted,7,42,ABCDEF,5;7," }, mask.Lines.Skip(1).OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void Mask_IgnoresCase()
        {
            string docs = MakeDocs();
            var result = Run(docs, Win(docs) + @"\B.TXT");
            Assert.Equal(1, result.Code);
            Assert.Equal(new[] { Header, Win(docs) + @"\b.txt,encrypted,7,42,ABCDEF,5;7," }, result.Lines);
        }
    }
}
