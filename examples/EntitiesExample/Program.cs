/*
 * Example of the Entities library: writes folder and file cache records to a file and reads them
 * back, asks a classifier about extensions, and prints a snapshot of each drive.
 * Usage: EntitiesExample [cache file]; without one it writes entities-example.cache in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Entities;

namespace EntitiesExample
{
    public class Program
    {
        static void Main(string[] args)
        {
            // The first argument, when given, names the cache file. Otherwise a fixed name in the
            // temp folder is used, and File.Create overwrites it.
            string cacheFile = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "entities-example.cache");

            // Disposing the writer flushes the file and closes it before the reading pass opens
            // it.
            using (BinaryWriter writer = new BinaryWriter(File.Create(cacheFile)))
            {
                // The reading pass below takes the records back in this same order and count: two
                // folders first, then two files.
                new AgentFolderInfo { RootId = null, Name = "Docs" }.WriteToStream(writer);
                new AgentFolderInfo { RootId = 1, Name = "Reports" }.WriteToStream(writer);
                new AgentFileInfo { Id = Guid.NewGuid(), Name = "report.docx", Size = 2048, LastModified = DateTime.UtcNow, FolderId = 2, CheckSumm = new byte[] { 0x0A, 0x1B, 0x2C }, IsEncrypted = true }.WriteToStream(writer, true);
                new AgentFileInfo { Id = Guid.NewGuid(), Name = "notes.txt", Size = 12, LastModified = DateTime.UtcNow, FolderId = 1 }.WriteToStream(writer, true);
            }

            Console.WriteLine("Cache records read back from " + cacheFile + ":");
            using (BinaryReader reader = new BinaryReader(File.OpenRead(cacheFile)))
            {
                for (int i = 0; i < 2; i++)
                {
                    AgentFolderInfo folder = new AgentFolderInfo();
                    folder.ReadFromStream(reader);
                    // The first folder was written with a null RootId, so it prints "none".
                    Console.WriteLine(string.Format("  folder {0}, RootId={1}", folder.Name, folder.RootId.HasValue ? folder.RootId.ToString() : "none"));
                }
                for (int i = 0; i < 2; i++)
                {
                    AgentFileInfo file = new AgentFileInfo();
                    file.ReadFromStream(reader);
                    // A null CheckSumm is printed as "none" rather than passed to
                    // BitConverter.ToString, which throws on null.
                    Console.WriteLine(string.Format("  file {0}, Size={1}, FolderId={2}, CheckSumm={3}, IsEncrypted={4}", file.Name, file.Size, file.FolderId,
                        file.CheckSumm != null ? BitConverter.ToString(file.CheckSumm) : "none", file.IsEncrypted));
                }
            }

            // Extensions are stored with and without a leading dot and in mixed case, to show how
            // ContainsExtension compares them.
            AgentClassifier classifier = new AgentClassifier { Name = "Office", Extensions = new List<string> { "docx", ".PDF" } };
            Console.WriteLine("Classifier " + classifier.Name + " with extensions " + string.Join(", ", classifier.Extensions) + ":");
            // In the unit test for this class, a query without a dot ("pdf") fails and a differing
            // case still matches.
            foreach (string name in new[] { ".docx", ".pdf", ".DOCX", "pdf", ".txt" })
                Console.WriteLine(string.Format("  ContainsExtension(\"{0}\") = {1}", name, classifier.ContainsExtension(name)));

            Console.WriteLine("Drives:");
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // The unit test expects an empty VolumeLabel from a drive that is not ready.
                AgentDriveInfo info = new AgentDriveInfo(drive);
                Console.WriteLine(string.Format("  {0}, {1}, label \"{2}\", network path \"{3}\"", info.Name, info.DriveType, info.VolumeLabel, info.NetworkPath));
            }
        }
    }
}
