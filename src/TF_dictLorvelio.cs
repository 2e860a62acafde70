using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_dictLorvelio
    {
        /// <summary>
        /// Runs the helper on an empty dictionary, then always fails because nothing checks the
        /// result.
        /// </summary>
        [Test]
        public void EditValue()
        {
            Dictionary<string, DateTime> test = new Dictionary<string, DateTime>();
            dictLorvelio.EditValue(test, "value", new DateTime(1970, 1, 1));
            Assert.Fail();
        }

        [Test]
        public void DefaultValue()
        {
            // As above: the key is not there beforehand, and the test ends with Assert.Fail
            // whatever the helper does.
            Dictionary<string, DateTime> test = new Dictionary<string, DateTime>();
            dictLorvelio.DefaultValue(test, "value", new DateTime(1970, 1, 1));
            Assert.Fail();
        }
    }
}
