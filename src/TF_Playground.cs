/*
 * The first test is marked Explicit, so it runs only when chosen by hand. It scans a fixed folder
 * for JSON files with one name prefix and rebuilds the start of each file's text in a
 * StringBuilder, escaping the quotes in its last field. The second test prints how many times a
 * for loop runs for several start and stop pairs and asserts nothing.
 */
using System;
using System.Text;
using System.IO;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_Playground
    {
        [Test]
        [Explicit("Reads a hard-coded Windows folder that no machine here has.")]
        public void FixTheFiles()
        {
            string[] sFiles = Directory.GetFiles(@"C:\My Work\2015.04.08Recovery\", "*.json");
            string sNewFile;
            string sCurrentFileName;
            StringBuilder sb;
            int iPos;
            string sInnerData;

            foreach (string sFile in sFiles)
            {
                // The file name is the text after the last backslash, so this parsing assumes
                // Windows paths.
                sCurrentFileName = sFile.Substring(sFile.LastIndexOf(@"\") + 1);

                if (sCurrentFileName.StartsWith("Mivevo_Messaging-MassMailRecieve.cs-ImportUserEmail_") == false)
                {
                    continue;
                }

                sNewFile = FileLorvelio.OpenFile(sFile);
                sb = new StringBuilder();
                
                /* Start bson file */
                iPos = sNewFile.IndexOf("[\"");
                // Everything before the first [" is copied through unchanged. If that marker is
                // missing, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* Start inner array */
                iPos = sNewFile.IndexOf(",") + 1;
                // Each of these steps moves the text up to and including the next comma into the
                // builder. With no comma left, IndexOf gives -1 and iPos becomes 0, so nothing
                // moves.
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* _id data */
                iPos = sNewFile.IndexOf(",") + 1;
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* error data */
                iPos = sNewFile.IndexOf(",") + 1;
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* flag data */
                iPos = sNewFile.IndexOf(",") + 1;
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* userEmail data */
                iPos = sNewFile.IndexOf(",") + 1;
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* userFirstName data */
                iPos = sNewFile.IndexOf(",") + 1;
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* userLastName data */
                iPos = sNewFile.IndexOf(",") + 1;
                sb.Append(sNewFile.Substring(0, iPos));
                sNewFile = sNewFile.Substring(iPos);

                /* raw data */
                iPos = sNewFile.IndexOf("\"],\n\t\t[\"");
                // The rest up to the "],\n\t\t[" marker has each double quote escaped with a
                // backslash. A missing marker makes Substring throw.
                sInnerData = sNewFile.Substring(0, iPos).Replace("\"", "\\\"");
                sb.Append(sInnerData);
            }
        }

        [Test]
        public void ForLoopCounts()
        {
            forloop(0, 4);
            forloop(4, 3);
            forloop(4, 4);
            forloop(4, 5);
        }

        /// <summary>
        /// The count is stop minus start when stop is larger, and 0 otherwise: (0,4) gives 4, (4,3)
        /// and (4,4) give 0, and (4,5) gives 1.
        /// </summary>
        private void forloop(int iStart, int iStop)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Forloop:\tStart: ");
            sb.Append(iStart);
            sb.Append("\tStop: ");
            sb.Append(iStop);

            int iFrameIterator = 0;
            for (int j = iStart; j < iStop; j++)
            {
                iFrameIterator++;
            }
            sb.Append("\tCount: ");
            sb.Append(iFrameIterator);
            Console.WriteLine(sb.ToString());
        }

    }
}
