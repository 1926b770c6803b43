/*
 * Tests IOHelper against real files, with each test working in its own uniquely named folder under
 * the system temp path. xUnit builds a new instance of the class for every test, so the
 * constructor creates a fresh folder and Dispose removes it with everything inside. At builds
 * paths within that folder. Besides the normal paths, the tests pin down the false or null results
 * IOHelper returns for missing files and folders, and check that a failed write is recorded in
 * error.log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace SOLTEZA
{
    //IOHelper 的测试,每个测试使用自己的临时文件夹
    public class IOHelperTests : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so separate test instances do not
        /// share a folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SOLTEZA-" + Guid.NewGuid().ToString("N"));

        public IOHelperTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string At(params string[] parts)
        {
            return Path.Combine(new[] { _dir }.Concat(parts).ToArray());
        }

        [Fact]
        public void ExistsAndExistsDir()
        {
            File.WriteAllText(At("a.txt"), "x");
            Directory.CreateDirectory(At("sub"));
            Assert.True(IOHelper.Exists(At("a.txt")));
            Assert.False(IOHelper.Exists(At("missing.txt")));
            Assert.True(IOHelper.ExistsDir(At("sub")));
            Assert.False(IOHelper.ExistsDir(At("missing")));
        }

        [Fact]
        public void CreateDirThenCreateFile()
        {
            Assert.True(IOHelper.CreateDir(At("new")));
            Assert.True(IOHelper.CreateFile(At("new", "a.txt")));
            Assert.True(Directory.Exists(At("new")));
            Assert.Equal(0, new FileInfo(At("new", "a.txt")).Length);
            // Creating a folder that already exists returns false.
            Assert.False(IOHelper.CreateDir(At("new")));
        }

        [Fact]
        public void WriteThenReadBack()
        {
            Assert.True(IOHelper.Write(At("a.txt"), "one\ntwo"));
            Assert.Equal("one\ntwo", IOHelper.Read(At("a.txt")));
            // ReadLine returns only the first line of one\ntwo.
            Assert.Equal("one", IOHelper.ReadLine(At("a.txt")));
            Assert.Equal(new List<string> { "one", "two" }, IOHelper.ReadAllLine(At("a.txt")));
            Assert.Null(IOHelper.Read(At("missing.txt")));
            Assert.Null(IOHelper.ReadLine(At("missing.txt")));
            Assert.Null(IOHelper.ReadAllLine(At("missing.txt")));
        }

        [Fact]
        public void WriteLineAppendsAndWriteOverwrites()
        {
            IOHelper.Write(At("a.txt"), "a");
            Assert.True(IOHelper.WriteLine(At("a.txt"), "b"));
            // WriteLine appends after the existing text and adds the platform newline, giving ab
            // followed by that newline.
            Assert.Equal("ab" + Environment.NewLine, IOHelper.Read(At("a.txt")));
            IOHelper.Write(At("a.txt"), "c");
            Assert.Equal("c", IOHelper.Read(At("a.txt")));
        }

        [Fact]
        public void DeleteLineLeavesTheOtherLines()
        {
            // DeleteLine writes the given list minus index 1 to the file, which did not exist
            // before, so the result comes only from that list.
            Assert.True(IOHelper.DeleteLine(new List<string> { "l0", "l1", "l2" }, At("a.txt"), new List<int> { 1 }));
            Assert.Equal(new List<string> { "l0", "l2" }, IOHelper.ReadAllLine(At("a.txt")));
        }

        [Fact]
        public void CopyDirCopiesSubfolders()
        {
            Directory.CreateDirectory(At("from", "sub"));
            File.WriteAllText(At("from", "sub", "a.txt"), "x");
            Assert.True(IOHelper.CopyDir(At("from"), At("to")));
            Assert.Equal("x", File.ReadAllText(At("to", "sub", "a.txt")));
            // A missing source folder gives false.
            Assert.False(IOHelper.CopyDir(At("missing"), At("to2")));
        }

        [Fact]
        public void DeleteFileAndDeleteDir()
        {
            File.WriteAllText(At("a.txt"), "x");
            Assert.True(IOHelper.DeleteFile(At("a.txt")));
            // Deleting the same file again returns false because it is gone.
            Assert.False(IOHelper.DeleteFile(At("a.txt")));
            Directory.CreateDirectory(At("d", "sub"));
            File.WriteAllText(At("d", "b.txt"), "x");
            File.WriteAllText(At("d", "sub", "c.txt"), "x");
            // Passing true removes nested files and subfolders as well.
            Assert.True(IOHelper.DeleteDir(At("d"), true));
            Assert.False(Directory.Exists(At("d")));
        }

        [Fact]
        public void FindFileSearchesSubfolders()
        {
            Directory.CreateDirectory(At("sub"));
            File.WriteAllText(At("sub", "a.txt"), "x");
            Assert.True(IOHelper.FindFile(_dir, "a.txt"));
            Assert.False(IOHelper.FindFile(_dir, "b.txt"));
            // A missing root folder gives false.
            Assert.False(IOHelper.FindFile(At("missing"), "a.txt"));
        }

        [Fact]
        public void FailedWriteIsLoggedToErrorLog()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
            // error.log lives in the shared base directory and may hold lines from earlier tests,
            // so only lines added after this count are checked.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            // The parent folder does not exist, so the write fails and must be logged.
            Assert.False(IOHelper.Write(At("missing", "a.txt"), "x"));
            string[] added = File.ReadAllLines(log).Skip(before).ToArray();
            Assert.Contains(added, line => line.Contains("文件操作错误"));
        }
    }
}
