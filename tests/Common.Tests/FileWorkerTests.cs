/*
 * Checks two FileWorker helpers against real files in the temp folder: FileCopy with a backup
 * path, and WriteAllBytes with FileMode.OpenOrCreate. Each test writes its own input bytes, calls
 * the helper once, reads the files back and deletes what it made.
 */
using System.IO;
using DALDATIX.FileWorker;
using Xunit;

namespace Common.Tests
{
    /// <summary>018: file helpers the programs copy and save files with.</summary>
    public class FileWorkerTests
    {
        [Fact]
        public void CopyOverAnExistingFileKeepsTheSourceAndBacksUpTheOldFile()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // All three paths share one random folder, so the files cannot clash with another
            // run's and a single recursive delete removes them.
            string source = Path.Combine(dir, "new.dll"), destination = Path.Combine(dir, "a.dll"), backup = Path.Combine(dir, "a.bak");
            File.WriteAllBytes(source, new byte[] { 1, 2 });
            File.WriteAllBytes(destination, new byte[] { 9 });

            FileWorker.FileCopy(source, destination, backup);

            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(source));
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(destination));
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(backup));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WritingOverALongerFileLeavesOnlyTheNewBytes()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllBytes(path, new byte[] { 9, 9, 9 });

            // OpenOrCreate writes over the start of an existing file, so one byte written into
            // three would leave the last two behind; expecting a one-byte result checks that the
            // helper cuts off the old tail.
            FileWorker.WriteAllBytes(path, new byte[] { 1 }, FileMode.OpenOrCreate);

            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(path));
            File.Delete(path);
        }
    }
}
