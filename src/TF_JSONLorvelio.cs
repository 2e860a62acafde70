/*
 * NUnit tests for JSONLorvelio. They cover lookups by pipe-separated keys, the strict and lenient
 * parsers, and serialising an object to a JObject.
 */
using System;
using NUnit.Framework;
using Newtonsoft.Json.Linq;

namespace TorlaBex
{
    [TestFixture]
    public class TF_JSONLorvelio
    {
        [Test]
        public void JSONGetDeepSetting()
        {
            JObject oSettings = JObject.Parse("{\"db\": {\"Servers\": [{\"host\": \"first\"}, {\"host\": \"second\"}]}, \"NAME\": \"torla\"}");
            // The path steps through the Servers array, and the first element's host is expected.
            Assert.AreEqual("first", JSONLorvelio.JSONGetDeepSetting(oSettings, "db|Servers|host"));
            // Lower-case name is expected to match NAME, and a missing key to give an empty
            // string.
            Assert.AreEqual("torla", JSONLorvelio.JSONGetDeepSetting(oSettings, "name"));
            Assert.AreEqual("", JSONLorvelio.JSONGetDeepSetting(oSettings, "missing"));
        }

        [Test]
        public void JSONGetFirstAvailableSettingInArray()
        {
            JArray oServers = JArray.Parse("[{\"host\": \"first\"}, {\"port\": \"8080\"}]");
            // No element has missing, yet 8080 is expected, found under port in the second element
            // despite the different case.
            Assert.AreEqual("8080", JSONLorvelio.JSONGetFirstAvailableSetting(oServers, "missing|Port"));
            Assert.AreEqual("", JSONLorvelio.JSONGetFirstAvailableSetting(oServers, "missing"));
        }

        [Test]
        public void JSONParseJObject()
        {
            // Blank text gives an empty object, while broken JSON throws from the strict parser
            // and gives an empty object from the Try one.
            Assert.AreEqual(0, JSONLorvelio.JSONParseJObject("  ").Count);
            Assert.Throws<Exception>(() => JSONLorvelio.JSONParseJObject("{\"a\":"));
            Assert.AreEqual(0, JSONLorvelio.JSONTryParseJObject("{\"a\":").Count);
        }

        [Test]
        public void SerializeToJObject()
        {
            // The null member is expected to be left out rather than stored.
            JObject oResult = JSONLorvelio.SerializeToJObject(new { sName = "torla", sNothing = (string)null });
            Assert.AreEqual("torla", (string)oResult["sName"]);
            Assert.IsFalse(oResult.ContainsKey("sNothing"));
        }
    }
}
