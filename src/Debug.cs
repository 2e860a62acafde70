using System;

namespace TorlaBex
{
    /// <summary>
    /// Writes one console line per message with its level, source, kind where one is given, and
    /// the message.
    /// </summary>
    public static class Debug
    {
        public enum DebugInfo
        {
            Error
        }

        // A found setting is the chattier message, so it logs at the higher level.
        public static float fFoundSettingDebugLevel = 2f;
        public static float fFailedSettingDebugLevel = 1f;

        public static void Log(float fLevel, string sSource, DebugInfo eInfo, string sMessage)
        {
            Console.WriteLine("[" + fLevel + "] " + sSource + " " + eInfo + ": " + sMessage);
        }

        public static void Log(float fLevel, string sSource, string sMessage)
        {
            Console.WriteLine("[" + fLevel + "] " + sSource + ": " + sMessage);
        }
    }
}
