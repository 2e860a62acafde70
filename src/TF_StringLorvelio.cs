/*
 * Checks that FirstLetterToUpper capitalises only the first character, keeps the rest as written,
 * and leaves an already capital start alone.
 */
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_StringLorvelio
    {
        [Test]
        public void FirstLetterToUpper()
        {
            Assert.AreEqual("My input", StringLorvelio.FirstLetterToUpper("my input"));
            Assert.AreEqual("My INPUT", StringLorvelio.FirstLetterToUpper("my INPUT"));
            Assert.AreEqual("My INPUT", StringLorvelio.FirstLetterToUpper("My INPUT"));
        }
    }
}
