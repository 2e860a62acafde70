/*
 * Reads or writes whole text files and turns any I/O exception into a logged error, so callers get
 * an empty string or false instead of an exception.
 */
using System;
using System.IO;

namespace TorlaBex
{
    public static class FileLorvelio
    {
        public static string OpenFile(string sFile)
        {
            try
            {
                // The using block disposes the reader whether ReadToEnd returns or throws.
                using (StreamReader sr = new StreamReader(sFile))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Debug.Log(0f, "OpenFile", Debug.DebugInfo.Error, "Failed to open a file: " + e.Message); 
            }
            // Reached only after a caught exception, so a failed read looks the same as an empty
            // file.
            return string.Empty;
        }

        public static bool SaveTextFile(string sFileName, string sFileText)
        {
            try
            {
                // CreateText creates the file or truncates an existing one, so old content is
                // replaced, not appended to.
                FileInfo file = new FileInfo(sFileName);
                StreamWriter sw = file.CreateText();
                sw.Write(sFileText);
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception e)
            {
                string sErrorMessage = "SaveTextFile failed to save a file: " + e.Message;
                Debug.Log(0f, "SaveTextFile", Debug.DebugInfo.Error, sErrorMessage);
                return false;
            }
        }

    }
}
