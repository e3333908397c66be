using Microsoft.VisualStudio.TestTools.UnitTesting;
using Application;

namespace UnitTestProject
{
    [TestClass]
    public class FileSystemTest
    {
        [TestMethod]
        public void CheckCreateFile()
        {
            bool result1 = FileSystem.CreateFile("file.txt");
            // A name made of quote characters must make CreateFile return false rather than throw.
            bool result2 = FileSystem.CreateFile("\"\"");
            Assert.IsTrue(result1);
            Assert.IsFalse(result2);
        }
        [TestMethod]
        public void CreateFileRefusedBySystem()
        {
            // A name longer than the file system allows must give false rather than throw.
            Assert.IsFalse(FileSystem.CreateFile(new string('a', 300)));
        }
    }
}
