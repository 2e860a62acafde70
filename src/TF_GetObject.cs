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
            Assert.Fail();
        }
        [Test]
        public void BooleanMatrixFromString()
        {
            // A five by five grid where '1' is true. The asserts expect the first index to be the
            // column and the second the row, so b[1, 0] is the second character of the first row.
            string[] sRows = new string[] { "01110", "10000", "10000", "10000", "01110" };
            bool[,] b = GetObject.BooleanMatrixFromString(sRows);

            //Columns
            Assert.IsTrue(b[1, 0]);
            Assert.IsTrue(b[2, 0]);
            Assert.IsTrue(b[3, 0]);

            //Rows
            Assert.IsTrue(b[0, 1]);
            Assert.IsTrue(b[0, 2]);
            Assert.IsTrue(b[0, 3]);

            // The last column is '0' in the three middle rows.
            Assert.IsFalse(b[4, 1]);
            Assert.IsFalse(b[4, 2]);
            Assert.IsFalse(b[4, 3]);

            Assert.IsTrue(b[1, 4]);
            Assert.IsTrue(b[2, 4]);
            Assert.IsTrue(b[3, 4]);
        }

        /// <summary>
        /// Like the other value tests here, this has no body beyond Assert.Fail.
        /// </summary>
        [Test]
        public void DateTimeValue()
        {
            Assert.Fail();
        }
        [Test]
        public void DecimalValue()
        {
            Assert.Fail();
        }
        [Test]
        public void DoubleValue()
        {
            Assert.Fail();
        }
        [Test]
        public void IntValue()
        {
            Assert.Fail();
        }
        [Test]
        public void StringValue()
        {
            Assert.Fail();
        }
        [Test]
        public void ByteValue()
        {
            Assert.Fail();
        }
        #endregion//Method
    }
}
