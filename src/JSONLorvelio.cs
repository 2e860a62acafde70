/*
 * Reads settings out of Newtonsoft JSON objects by key paths and by lists of alternative names,
 * and wraps parsing and serialization with logging. A deep lookup walks one level at a time: each
 * level's value is fetched as text with JSONGetFirstAvailableSetting and reparsed as an object, or
 * as an array whose first element is used, before the last key is read. Lookups try each
 * alternative in three casings, log the hit or miss through Debug.Log, and return an empty string
 * when nothing matches. The Try parse methods turn parse exceptions into empty containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorlaBex
{
    public class JSONLorvelio
    {
        public static string JSONGetDeepSetting(JObject oJObject, string ssSetting)
        {
            List<string> ssSettingSplit = new List<string>();
            // Here '|' separates path levels, so "a|b" means key b inside key a and each level is
            // a single name; empty pieces from "a||b" are dropped. The list overload can instead
            // pass '|'-separated alternatives per level.
            foreach (string sSetting in ssSetting.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                ssSettingSplit.Add(sSetting);

            return JSONGetDeepSetting(oJObject, ssSettingSplit);
        }

        public static string JSONGetDeepSetting(JObject oJObject, List<string> saSetting)
        {
            JObject oTemp = new JObject(oJObject);
            for (int i = 0; i < saSetting.Count - 1; i++)
            {
                // A missing level yields an empty string, which JSONParseJObject turns into an
                // empty object, so every later level also comes back empty and the final lookup
                // returns an empty string.
                string sNextString = JSONGetFirstAvailableSetting(oTemp, saSetting[i]);

                // For an array value only its first element is followed, and it has to be an
                // object for the cast.
                if (sNextString.Trim().StartsWith("["))
                    oTemp = (JObject)JSONParseJArray(sNextString)[0];
                else
                    oTemp = JSONParseJObject(sNextString);
            }
            // With a one-element list the loop does not run and this reads the key straight from
            // the copied object.
            return JSONGetFirstAvailableSetting(oTemp, saSetting[saSetting.Count - 1]);
        }

        public static string JSONGetFirstAvailableSetting(JObject oJObject, string ssSettings)
        {
            StringBuilder sb = new StringBuilder();
            string sValue = string.Empty;

            foreach (string sSetting in ssSettings.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each alternative is tried as given, then lowercased, then uppercased: "Name"
                // finds "Name", "name" or "NAME" but not "nAME". Object and array values come back
                // as their JSON text.
                if (oJObject[sSetting] != null) sValue = oJObject[sSetting].ToString();
                else if (oJObject[sSetting.ToLower()] != null) sValue = oJObject[sSetting.ToLower()].ToString();
                else if (oJObject[sSetting.ToUpper()] != null) sValue = oJObject[sSetting.ToUpper()].ToString();
                // A key present with an empty value counts as missing, so the next alternative is
                // tried: for "x|y" with x set to "" and y to "5", "5" is returned.
                if (sValue.Length > 0)
                {
                    sb.Append(sSetting);
                    sb.Append(" - ");
                    sb.Append(sValue);
                    Debug.Log(Debug.fFoundSettingDebugLevel, "JSON Setting", sb.ToString());
                    return sValue;
                }
            }

            sb.Append("Setting not found: ");
            sb.Append(ssSettings);
            Debug.Log(Debug.fFailedSettingDebugLevel, "JSON Setting", sb.ToString());
            return string.Empty;
        }

        /// <summary>
        /// Same search as the JObject overload, written against JToken so any token indexed by
        /// string keys can be searched.
        /// </summary>
        public static string JSONGetFirstAvailableSetting(JToken oJObject, string ssSettings)
        {
            StringBuilder sb = new StringBuilder();
            string sValue = string.Empty;

            foreach (string sSetting in ssSettings.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (oJObject[sSetting] != null) sValue = oJObject[sSetting].ToString();
                else if (oJObject[sSetting.ToLower()] != null) sValue = oJObject[sSetting.ToLower()].ToString();
                else if (oJObject[sSetting.ToUpper()] != null) sValue = oJObject[sSetting.ToUpper()].ToString();
                if (sValue.Length > 0)
                {
                    sb.Append(sSetting);
                    sb.Append(" - ");
                    sb.Append(sValue);
                    Debug.Log(Debug.fFoundSettingDebugLevel, "JSON Setting", sb.ToString());
                    return sValue;
                }
            }

            sb.Append("Setting not found: ");
            sb.Append(ssSettings);
            Debug.Log(Debug.fFailedSettingDebugLevel, "JSON Setting", sb.ToString());
            return string.Empty;
        }

        /// <summary>
        /// Looks for each alternative in the array's object elements and returns its value from
        /// the first element that holds it.
        /// </summary>
        public static string JSONGetFirstAvailableSetting(JArray oJObject, string ssSettings)
        {
            StringBuilder sb = new StringBuilder();
            string sValue = string.Empty;

            foreach (string sSetting in ssSettings.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Elements that are not objects are skipped, and the first object holding any
                // casing of the key wins, so an earlier element with only the uppercase form beats
                // a later one with the exact name.
                JToken oFound = oJObject.Children<JObject>().Select(o => o[sSetting] ?? o[sSetting.ToLower()] ?? o[sSetting.ToUpper()]).FirstOrDefault(t => t != null);
                if (oFound != null) sValue = oFound.ToString();
                if (sValue.Length > 0)
                {
                    sb.Append(sSetting);
                    sb.Append(" - ");
                    sb.Append(sValue);
                    Debug.Log(Debug.fFoundSettingDebugLevel, "JSON Setting", sb.ToString());
                    return sValue;
                }
            }

            sb.Append("Setting not found: ");
            sb.Append(ssSettings);
            Debug.Log(Debug.fFailedSettingDebugLevel, "JSON Setting", sb.ToString());
            return string.Empty;
        }

        public static JObject JSONParseJObject(object oJSON)
        {
            // Blank or whitespace-only input gives an empty object instead of a parse error; a
            // null argument throws a NullReferenceException from ToString before this check.
            if (oJSON.ToString().Trim().Length == 0)
                return new JObject();

            try
            {
                // Any parse failure, including valid JSON that is an array rather than an object,
                // is logged and rethrown as a plain Exception carrying only the fixed message.
                return JObject.Parse(oJSON.ToString());
            }
            catch
            {
                string sErrorMsg = "A JSON Object provided was not reconized as correctly formated JSON.";
                Debug.Log(0f, "Utility.JSONParseJObject", Debug.DebugInfo.Error, sErrorMsg);
                throw new Exception(sErrorMsg);
            }
        }

        public static JArray JSONParseJArray(object oJSON)
        {
            if (oJSON.ToString().Trim().Length == 0)
                return new JArray();

            try
            {
                return JArray.Parse(oJSON.ToString());
            }
            catch
            {
                string sErrorMsg = "A JSON Array provided was not reconized as correctly formated JSON.";
                Debug.Log(0f, "Utility.JSONParseJArray", Debug.DebugInfo.Error, sErrorMsg);
                throw new Exception(sErrorMsg);
            }
        }

        public static JToken JSONParseJToken(object oJSON)
        {
            try
            {
                // Unlike the two parsers above, blank input is not special-cased: it goes to
                // JToken.Parse and is reported like any other bad input.
                return JToken.Parse(oJSON.ToString());
            }
            catch
            {
                string sErrorMsg = "A JSON Array provided was not reconized as correctly formated JSON.";
                Debug.Log(0f, "Utility.JSONParseJToken", Debug.DebugInfo.Error, sErrorMsg);
                throw new Exception(sErrorMsg);
            }
        }

        public static JArray JSONArrayFromList(List<string> oaList){
            JArray oaRetVal = new JArray();
            // Each item becomes a JSON string element, keeping list order.
            foreach (Object oItem in oaList)
                oaRetVal.Add(oItem.ToString());
            return oaRetVal;
        }

        /// <summary>
        /// Every exception, including the one raised for null input, is swallowed and gives an
        /// empty object, so callers cannot tell bad JSON from blank input.
        /// </summary>
        public static JObject JSONTryParseJObject(object oJSON)
        {
            try
            {
                return JSONParseJObject(oJSON);
            }
            catch { }

            return new JObject();
        }

        public static JArray JSONTryParseJArray(object oJSON)
        {
            try
            {
                return JSONParseJArray(oJSON);
            }
            catch { }

            return new JArray();
        }

        public static JObject SerializeToJObject(Object oDataObject)
        {
            JsonSerializerSettings oSerializerSetting = new JsonSerializerSettings();
            // Null properties are left out, so they are absent from the resulting JObject rather
            // than present as null; a value that serializes to something other than an object,
            // such as a list, makes JSONParseJObject throw.
            oSerializerSetting.NullValueHandling = NullValueHandling.Ignore;

            return JSONParseJObject(JsonConvert.SerializeObject(oDataObject, Formatting.None, oSerializerSetting));
        }

    }
}
