/*
 * Tests of the footer reader in Utils, of pattern parsing, and of the reparse-tag check. Files are
 * built with TestFiles. The NoFooter cases must make LoadVer3Footer return null. The BrokenBody
 * cases carry a valid trailer with an unreadable body, and must throw.
 */
using System;
using System.IO;
using System.Text;
using Entities.Encryption;
using Xunit;

namespace AFIsEncrypted.Tests
{
    public class ScannerRulesTests
    {
        [Fact]
        public void LoadVer3Footer_ReadsTheFooterBehindTheContent()
        {
            var stream = new MemoryStream(TestFiles.Encrypted(Encoding.ASCII.GetBytes("content"), 7, 42, new byte[] { 0x0A, 0x1B }, 5, 7));
            var footer = Utils.LoadVer3Footer(stream);
            Assert.Equal(7, footer.RealVersion);
            Assert.Equal(42, footer.TenantId);
            Assert.Equal(new byte[] { 0x0A, 0x1B }, footer.ContentHash);
            Assert.Equal(new[] { 5, 7 }, footer.FilterIds);
        }

        public static TheoryData<byte[]> NoFooter => new TheoryData<byte[]>
        {
            // Shorter than the trailer.
            Encoding.ASCII.GetBytes("AFFOOTER"),
            // Long enough, but plain content.
            Encoding.ASCII.GetBytes("plain text that has no footer"),
            // The signature behind another footer version.
            Replace(TestFiles.Encrypted(new byte[0], 1, 2, new byte[0]), 12, 2),
        };

        /// <summary>
        /// Overwrites the Int32 that starts fromEnd bytes before the end. At 12 this is the
        /// trailer's version field; in the 36-byte broken-body file, 24 is the filter count.
        /// </summary>
        static byte[] Replace(byte[] file, int fromEnd, int value)
        {
            BitConverter.GetBytes(value).CopyTo(file, file.Length - fromEnd);
            return file;
        }

        [Theory]
        [MemberData(nameof(NoFooter))]
        public void LoadVer3Footer_WithoutTrailer_ReturnsNull(byte[] file)
        {
            Assert.Null(Utils.LoadVer3Footer(new MemoryStream(file)));
        }

        /// <summary>
        /// A 1000-byte length makes the seek go before the start. Thirteen body bytes that claim a
        /// 50-byte hash leave ReadBytes short, so the length check throws. A count of 3 with one id
        /// hits end of stream.
        /// </summary>
        public static TheoryData<byte[]> BrokenBody => new TheoryData<byte[]>
        {
            // The body length runs before the start of the file.
            TestFiles.WithTrailer(new byte[] { 1, 2 }, new byte[0], 1000),
            // The hash length runs past the end of the body.
            TestFiles.WithTrailer(new byte[0], new byte[] { 1, 0, 0, 0, 2, 0, 0, 0, 50, 0, 0, 0, 9 }, 13),
            // The filter count runs past the end of the body.
            Replace(TestFiles.Encrypted(new byte[0], 1, 2, new byte[0], 5), 24, 3),
        };

        [Theory]
        [MemberData(nameof(BrokenBody))]
        public void LoadVer3Footer_WithBrokenBody_Throws(byte[] file)
        {
            // ThrowsAny is used because these cases fail with different exception types.
            Assert.ThrowsAny<Exception>(() => Utils.LoadVer3Footer(new MemoryStream(file)));
        }

        [Fact]
        public void ParsePattern_SplitsFolderAndMask_IgnoringCase()
        {
            // The folder part keeps its trailing backslash. The mask treats * and ? as wildcards,
            // matches the whole name and ignores case.
            var settings = new Settings { Pattern = @"c:\Docs\*.do?x" };
            settings.ParsePattern();
            Assert.Equal(@"c:\Docs\", settings.FolderName);
            Assert.Matches(settings.Mask, "Report.DOCX");
            Assert.DoesNotMatch(settings.Mask, "Report.docx.bak");
            Assert.DoesNotMatch(settings.Mask, "Reportxdocx");

            var bare = new Settings { Pattern = "MyDocument.docx" };
            bare.ParsePattern();
            // A pattern without a backslash gives an empty folder name.
            Assert.Equal("", bare.FolderName);
            Assert.Matches(bare.Mask, "mydocument.docx");
        }

        [Theory]
        [InlineData(FileAttributes.ReparsePoint, unchecked((int)0xA000000C), true)]
        [InlineData(FileAttributes.ReparsePoint | FileAttributes.Directory, unchecked((int)0xA0000003), true)]
        [InlineData(FileAttributes.ReparsePoint, unchecked((int)0x80000017), false)]
        [InlineData(FileAttributes.Directory, unchecked((int)0xA000000C), false)]
        public void IsSymlinkTag_NeedsReparsePointAndNameSurrogate(FileAttributes attributes, int tag, bool expected)
        {
            // The expected results show that a true result needs both the ReparsePoint attribute
            // and the name-surrogate bit set in the tag, 0x20000000. 0x80000017 lacks that bit.
            var findData = new WIN32_FIND_DATAW { dwFileAttributes = attributes, dwReserved0 = tag };
            Assert.Equal(expected, FileUtils.IsSymlinkTag(findData));
        }
    }
}
