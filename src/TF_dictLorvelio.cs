/*
 * NUnit tests for the two write helpers in dictLorvelio, run on a Dictionary<string, DateTime>.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_dictLorvelio
    {
        [Test]
        public void EditValue()
        {
            Dictionary<string, DateTime> test = new Dictionary<string, DateTime>();
            dictLorvelio.EditValue(test, "value", new DateTime(1970, 1, 1));
            Assert.AreEqual(new DateTime(1970, 1, 1), test["value"]);
            // A second EditValue on an existing key overwrites the entry, so the 2000 date
            // replaces the 1970 one.
            dictLorvelio.EditValue(test, "value", new DateTime(2000, 1, 1));
            Assert.AreEqual(new DateTime(2000, 1, 1), test["value"]);
        }

        [Test]
        public void DefaultValue()
        {
            Dictionary<string, DateTime> test = new Dictionary<string, DateTime>();
            dictLorvelio.DefaultValue(test, "value", new DateTime(1970, 1, 1));
            Assert.AreEqual(new DateTime(1970, 1, 1), test["value"]);
            // DefaultValue writes only when the key is missing, so this call leaves the 1970 value
            // in place.
            dictLorvelio.DefaultValue(test, "value", new DateTime(2000, 1, 1));
            Assert.AreEqual(new DateTime(1970, 1, 1), test["value"]);
        }
    }
}
