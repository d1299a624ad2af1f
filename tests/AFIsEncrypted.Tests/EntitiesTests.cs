/*
 * Unit tests for the Entities records: binary round trips of file and folder records through a
 * MemoryStream, extension matching in AgentClassifier, and the AgentDriveInfo snapshot. Reader
 * copies the written bytes into a fresh stream, so each read starts at position zero and does not
 * depend on the writer's position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Entities;
using Xunit;

namespace AFIsEncrypted.Tests
{
    public class EntitiesTests
    {
        static BinaryReader Reader(MemoryStream written)
        {
            return new BinaryReader(new MemoryStream(written.ToArray()));
        }

        [Fact]
        public void AgentFileInfo_RoundTrip_KeepsFieldsNullChecksumAndOrder()
        {
            var first = new AgentFileInfo
            {
                Id = Guid.NewGuid(), Name = "report.docx", LastModified = new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc), Size = 12345,
                AmazonFileId = "file-1", AmazonVersion = "v2", FolderId = 9, CheckSumm = new byte[] { 1, 2, 3 },
                Deleted = true, WipeKey = true, IsReallyOnCloud = true, IsEncrypted = true,
            };
            // The second record has a null CheckSumm and default flags, to show that null and
            // false survive the round trip.
            var second = new AgentFileInfo { Id = Guid.NewGuid(), Name = "plain.txt", CheckSumm = null };
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            first.WriteToStream(writer, true);
            second.WriteToStream(writer, true);

            var reader = Reader(stream);
            var a = new AgentFileInfo();
            a.ReadFromStream(reader);
            // b starts with a non-null CheckSumm, so the null assert proves that ReadFromStream
            // overwrote it rather than left it alone.
            var b = new AgentFileInfo { CheckSumm = new byte[] { 7 } };
            b.ReadFromStream(reader);

            Assert.Equal(first.Id, a.Id);
            Assert.Equal(first.Name, a.Name);
            Assert.Equal(first.LastModified, a.LastModified);
            // DateTime equality ignores Kind, so Utc is checked on its own.
            Assert.Equal(DateTimeKind.Utc, a.LastModified.Kind);
            Assert.Equal(first.Size, a.Size);
            Assert.Equal(first.AmazonFileId, a.AmazonFileId);
            Assert.Equal(first.AmazonVersion, a.AmazonVersion);
            Assert.Equal(first.FolderId, a.FolderId);
            Assert.Equal(first.CheckSumm, a.CheckSumm);
            Assert.True(a.Deleted && a.WipeKey && a.IsReallyOnCloud && a.IsEncrypted);
            Assert.Equal(second.Id, b.Id);
            Assert.Equal("plain.txt", b.Name);
            Assert.Null(b.CheckSumm);
            Assert.False(b.Deleted || b.WipeKey || b.IsReallyOnCloud || b.IsEncrypted);
            // The reader ends exactly at the stream's end, so the two records were read with no
            // byte left over or read past.
            Assert.Equal(stream.Length, reader.BaseStream.Position);
        }

        [Theory]
        [InlineData(17)]
        [InlineData(null)]
        public void AgentFolderInfo_RoundTrip_WithAndWithoutRootId(int? rootId)
        {
            var stream = new MemoryStream();
            new AgentFolderInfo { RootId = rootId, Name = "Docs" }.WriteToStream(new BinaryWriter(stream));
            // RootId starts at 99, so the null case proves that reading clears it.
            var read = new AgentFolderInfo { RootId = 99 };
            read.ReadFromStream(Reader(stream));
            Assert.Equal(rootId, read.RootId);
            Assert.Equal("Docs", read.Name);
        }

        [Fact]
        public void AgentClassifier_ContainsExtension_NormalisesStoredDotAndCase()
        {
            var classifier = new AgentClassifier { Extensions = new List<string> { "PDF", ".docx" } };
            Assert.True(classifier.ContainsExtension(".pdf"));
            Assert.True(classifier.ContainsExtension(".DocX"));
            // The query needs its leading dot: "pdf" fails even though "PDF" is stored.
            Assert.False(classifier.ContainsExtension("pdf"));
            Assert.False(classifier.ContainsExtension(".txt"));
        }

        [Fact]
        public void AgentDriveInfo_FromRootDrive_TakesNameTypeAndLabel()
        {
            var drive = new DriveInfo(Path.GetPathRoot(AppContext.BaseDirectory));
            var snapshot = new AgentDriveInfo(drive);
            Assert.Equal(drive.Name, snapshot.Name);
            Assert.Equal(drive.DriveType, snapshot.DriveType);
            // A drive that is not ready should give an empty label, since DriveInfo.VolumeLabel
            // throws for such a drive.
            Assert.Equal(drive.IsReady ? drive.VolumeLabel : "", snapshot.VolumeLabel);
        }
    }
}
