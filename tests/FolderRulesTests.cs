/*
 * Tests frmMain's static folder helpers in a fresh temporary data directory. Folder() creates a
 * folder holding one file, at any subpath, whose text is the folder's name, so a copy can be
 * traced back to its source.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace Admin.Tests
{
    public class FolderRulesTests
    {
        /// <summary>
        /// Only DataDir is used, although the constructor also copies the install tree and sets the
        /// registry.
        /// </summary>
        readonly string dir = new Install().DataDir;

        string Folder(string name, string file)
        {
            string path = Path.Combine(dir, name);
            // Creates any intermediate folders of the file path, such as sub/deeper.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(path, file)));
            File.WriteAllText(Path.Combine(path, file), name);
            return path;
        }

        [Fact]
        public void MoveFolderReplacesTargetAndAcceptsMissingSource()
        {
            string source = Folder("source", "new.txt");
            string target = Folder("target", "old.txt");

            Assert.True(frmMain.MoveFolder(source, target, false));
            Assert.True(File.Exists(Path.Combine(target, "new.txt")));
            Assert.False(File.Exists(Path.Combine(target, "old.txt")));
            Assert.False(Directory.Exists(source));

            // Source is gone by now. The call still reports success and leaves the target as it
            // was.
            Assert.True(frmMain.MoveFolder(source, target, false));
            Assert.True(File.Exists(Path.Combine(target, "new.txt")));
        }

        [Fact]
        public void CopyFolderCopiesSubfolders()
        {
            string source = Folder("source", "sub/deeper/file.txt");

            Assert.True(frmMain.CopyFolder(source, Path.Combine(dir, "copy"), false));
            // The text "source" shows the nested file came from the source folder.
            Assert.Equal("source", File.ReadAllText(Path.Combine(dir, "copy/sub/deeper/file.txt")));
        }

        [Fact]
        public void DeleteFolderDeletesRecursivelyAndAcceptsMissingFolder()
        {
            string folder = Folder("gone", "sub/file.txt");
            // DeleteFolder is private and static, so it is reached by reflection.
            MethodInfo delete = typeof(frmMain).GetMethod("DeleteFolder", BindingFlags.Static | BindingFlags.NonPublic);

            Assert.True((bool)delete.Invoke(null, new object[] { folder, false }));
            Assert.False(Directory.Exists(folder));
            Assert.True((bool)delete.Invoke(null, new object[] { folder, false }));
        }
    }
}
