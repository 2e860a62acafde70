/*
 * NUnit tests for FileLorvelio. Text saved to a temporary file should read back unchanged, while a
 * path under an absent directory should make opening log an error and return empty, and saving
 * return false.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_FileLorvelio
    {
        [Test]
        public void SaveTextFileThenOpenFile()
        {
            string sFile = Path.GetTempFileName();
            try
            {
                Assert.IsTrue(FileLorvelio.SaveTextFile(sFile, "first line\nsecond line"));
                Assert.AreEqual("first line\nsecond line", FileLorvelio.OpenFile(sFile));
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Test]
        public void FailuresAreLogged()
        {
            // A fresh random directory name makes the path absent, so both the open and the save
            // fail.
            string sMissing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "missing.txt");
            // Console output is captured, then restored in finally so later tests do not write
            // into the buffer.
            TextWriter twConsole = Console.Out;
            StringWriter swLog = new StringWriter();
            Console.SetOut(swLog);
            try
            {
                Assert.AreEqual("", FileLorvelio.OpenFile(sMissing));
            }
            finally
            {
                Console.SetOut(twConsole);
            }
            StringAssert.Contains("OpenFile Error: Failed to open a file", swLog.ToString());

            Assert.IsFalse(FileLorvelio.SaveTextFile(sMissing, "text"));
        }
    }
}
