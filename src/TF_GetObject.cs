/*
 * NUnit tests pinning how GetObject converts loosely typed input. DBNull, null and unparseable
 * values fall back to false, 0 or 1970-01-01. Decimal and double parsing read '.' as the decimal
 * point. The out flags report whether the text was a valid value, even when a clamped result is
 * returned.
 */
using NUnit.Framework;
using MongoDB.Bson;

namespace TorlaBex
{
    [TestFixture]
    public class TF_GetObject
    {
        #region Methods
        [Test]
        public void BooleanValue()
        {
            Assert.IsFalse(GetObject.BooleanValue(System.DBNull.Value));
            Assert.IsFalse(GetObject.BooleanValue(null));
            Assert.IsFalse(GetObject.BooleanValue("maybe"));
            Assert.IsTrue(GetObject.BooleanValue("True"));
            Assert.IsTrue(GetObject.BooleanValue(1));
        }
        [Test]
        public void BooleanMatrixFromString()
        {
            string[] sRows = new string[] { "01110", "10000", "10000", "10000", "01110" };
            // The asserts show that the first index is the character position within a row and the
            // second index is the row. For example, b[1, 0] is character 1 of "01110" and b[0, 1]
            // is character 0 of "10000".
            bool[,] b = GetObject.BooleanMatrixFromString(sRows);

            //Columns
            Assert.IsTrue(b[1, 0]);
            Assert.IsTrue(b[2, 0]);
            Assert.IsTrue(b[3, 0]);

            //Rows
            Assert.IsTrue(b[0, 1]);
            Assert.IsTrue(b[0, 2]);
            Assert.IsTrue(b[0, 3]);

            Assert.IsFalse(b[4, 1]);
            Assert.IsFalse(b[4, 2]);
            Assert.IsFalse(b[4, 3]);

            Assert.IsTrue(b[1, 4]);
            Assert.IsTrue(b[2, 4]);
            Assert.IsTrue(b[3, 4]);

            // The result has one entry per character, and 'a' reads as false just as '0' does.
            CollectionAssert.AreEqual(new bool[] { true, false, false }, GetObject.BooleanArrayFromString("10a"));
        }

        [Test]
        public void DateTimeValue()
        {
            System.DateTime dtFallback = new System.DateTime(1970, 1, 1);
            Assert.AreEqual(dtFallback, GetObject.DateTimeValue(System.DBNull.Value));
            Assert.AreEqual(dtFallback, GetObject.DateTimeValue("not a date"));
            Assert.AreEqual(new System.DateTime(2021, 3, 4), GetObject.DateTimeValue("2021-03-04"));
        }
        [Test]
        public void DecimalValue()
        {
            Assert.AreEqual(0.25m, GetObject.DecimalValue(".25"));
            // Leading or trailing decimal points are accepted. In the next three lines, a comma, a
            // plus sign or an exponent makes the text invalid and gives 0.
            Assert.AreEqual(-3m, GetObject.DecimalValue("-3."));
            Assert.AreEqual(0m, GetObject.DecimalValue("1,5"));
            Assert.AreEqual(0m, GetObject.DecimalValue("+1"));
            Assert.AreEqual(0m, GetObject.DecimalValue("1e3"));
        }
        [Test]
        public void DottedNumbersUnderCommaCulture()
        {
            System.Globalization.CultureInfo ciBefore = System.Globalization.CultureInfo.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so these asserts would fail if parsing
            // followed the current culture. The finally block restores the culture so later tests
            // on this thread are unaffected.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.AreEqual(2.5m, GetObject.DecimalValue("2.5"));
                Assert.AreEqual(2.5, GetObject.DoubleValue("2.5"));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = ciBefore;
            }
        }
        [Test]
        public void DoubleValue()
        {
            bool isNumber;
            Assert.AreEqual(2.5, GetObject.DoubleValue("2.5", out isNumber));
            Assert.IsTrue(isNumber);
            Assert.AreEqual(0, GetObject.DoubleValue("two", out isNumber));
            Assert.IsFalse(isNumber);
        }
        [Test]
        public void IntValue()
        {
            bool isNumber;
            Assert.AreEqual(-42, GetObject.IntValue("-42", out isNumber));
            Assert.IsTrue(isNumber);
            // A minus sign is accepted only in front, so "4-2" returns 0 with the flag false.
            Assert.AreEqual(0, GetObject.IntValue("4-2", out isNumber));
            Assert.IsFalse(isNumber);
        }
        [Test]
        public void StringValue()
        {
            Assert.AreEqual("7", GetObject.StringValue(7));
        }
        [Test]
        public void ByteValue()
        {
            bool isByte;
            // Out-of-range text is clamped, 300 to 255 and −5 to 0, yet the flag is false, so
            // callers must check the flag rather than the value.
            Assert.AreEqual(255, GetObject.ByteValue("300", out isByte));
            Assert.IsFalse(isByte);
            Assert.AreEqual(0, GetObject.ByteValue("-5", out isByte));
            Assert.IsFalse(isByte);
            Assert.AreEqual(77, GetObject.ByteValue("77", out isByte));
            Assert.IsTrue(isByte);
        }
        #endregion//Method
    }
}
