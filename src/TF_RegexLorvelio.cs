/*
 * NUnit tests of RegexLorvelio's input checks on accepted and rejected samples, including empty
 * and null input.
 */
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_RegexLorvelio
    {
        [Test]
        public void InputChecks()
        {
            Assert.IsTrue(RegexLorvelio.IsWholeNumber("042"));
            Assert.IsFalse(RegexLorvelio.IsWholeNumber("4.2"));
            Assert.IsFalse(RegexLorvelio.IsWholeNumber(""));

            Assert.IsTrue(RegexLorvelio.IsAlphaNumericSpace("Torla Bex_42"));
            Assert.IsFalse(RegexLorvelio.IsAlphaNumericSpace("Torla-Bex"));
            Assert.IsFalse(RegexLorvelio.IsAlphaNumericSpace(""));

            Assert.IsTrue(RegexLorvelio.HasNoExcapes("hello world 42"));
            // A single hyphen passes, unlike the doubled one among the rejected samples.
            Assert.IsTrue(RegexLorvelio.HasNoExcapes("well-known"));
            // Each sample carries SQL or path syntax, such as a separator, a quote, a slash, a
            // comment marker or a procedure name, and doubles as the failure message.
            foreach (string sEscape in new string[] { "1; DROP TABLE users", "O'Brien", "a/b", "admin --", "exec xp_cmdshell" })
                Assert.IsFalse(RegexLorvelio.HasNoExcapes(sEscape), sEscape);
            Assert.IsFalse(RegexLorvelio.HasNoExcapes(null));
        }
    }
}
