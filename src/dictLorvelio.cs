/*
 * Adds or replaces dictionary entries by string key, with overloads for object, DateTime, int and
 * string values. EditValue always leaves the given value under the key, overwriting any existing
 * one, while DefaultValue adds only when the key is absent and otherwise keeps the stored value.
 */
using System;
using System.Collections.Generic;

namespace TorlaBex
{
    public static class dictLorvelio
    {

        public static void EditValue(Dictionary<string, Object> dic, string sKey, Object oValue)
        {
            // Either branch ends with oValue stored under sKey; a null key makes ContainsKey throw
            // ArgumentNullException.
            if (dic.ContainsKey(sKey))
                dic[sKey] = oValue;
            else
                dic.Add(sKey, oValue);
        }

        public static void EditValue(Dictionary<string, DateTime> dic, string sKey, DateTime oValue)
        {
            if (dic.ContainsKey(sKey))
                dic[sKey] = oValue;
            else
                dic.Add(sKey, oValue);
        }

        public static void EditValue(Dictionary<string, int> dic, string sKey, int oValue)
        {
            if (dic.ContainsKey(sKey))
                dic[sKey] = oValue;
            else
                dic.Add(sKey, oValue);
        }

        public static void EditValue(Dictionary<string, string> dic, string sKey, string oValue)
        {
            if (dic.ContainsKey(sKey))
                dic[sKey] = oValue;
            else
                dic.Add(sKey, oValue);
        }

        public static void DefaultValue(Dictionary<string, Object> dic, string sKey, Object oValue)
        {
            // An existing entry, even one holding null, is left as it is, so the first value
            // stored wins over later defaults.
            if (dic.ContainsKey(sKey)) return;
            dic.Add(sKey, oValue);
        }

        public static void DefaultValue(Dictionary<string, DateTime> dic, string sKey, DateTime oValue)
        {
            if (dic.ContainsKey(sKey)) return;
            dic.Add(sKey, oValue);
        }


    }
}
