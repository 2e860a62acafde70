/*
 * NUnit tests for Die. They check the roll range from a caller's generator and from the die's own,
 * the dice-notation text of plain and weighted dice, and that PickX draws distinct members.
 */
using System;
using System.Linq;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_Die
    {
        [Test]
        public void Roll()
        {
            // The offset is added once per roll, so 3d6+2 lies in 5..20 and enough rolls reach both
            // ends, from the caller's generator and from the die's own.
            Die oDie = new Die(6, 3, 2);
            Random rng = new Random(1);
            AssertRollRange(() => oDie.Roll(rng));
            // The argument-free Roll is passed as a method group, so it uses this seeded field.
            oDie.rng = new Random(2);
            AssertRollRange(oDie.Roll);
        }

        private static void AssertRollRange(Func<int> fRoll)
        {
            // Starting at the opposite extremes lets the first roll set both bounds.
            int iMin = int.MaxValue, iMax = int.MinValue;
            for (int i = 0; i < 5000; i++)
            {
                int iRoll = fRoll();
                iMin = Math.Min(iMin, iRoll);
                iMax = Math.Max(iMax, iRoll);
            }
            Assert.AreEqual(5, iMin);
            Assert.AreEqual(20, iMax);
        }

        [Test]
        public void ToStringSet()
        {
            // Counts {3, 1} against values {5, 10} are expected to list 5 three times, and the
            // negative offset prints with its minus sign.
            Die oWeighted = new Die(2, -1, new int[] { 3, 1 }, new int[] { 5, 10 });
            Assert.AreEqual("2d{5, 5, 5, 10}-1", oWeighted.ToStringSet());
            Assert.AreEqual("output 2d{5, 5, 5, 10}-1", oWeighted.ToString());
            Assert.AreEqual("3d6+2", new Die(6, 3, 2).ToStringSet());
        }

        [Test]
        public void PickX()
        {
            Random rng = new Random(3);
            object[] oaSet = new object[] { 1, 2, 3, 4, 5 };
            object[] oaPicked = Die.PickX(rng, oaSet, 3);
            Assert.AreEqual(3, oaPicked.Distinct().Count());
            CollectionAssert.IsSubsetOf(oaPicked, oaSet);
            // Picking zero is expected to give null, and asking for 6 of 5 members to throw a
            // plain Exception.
            Assert.IsNull(Die.PickX(rng, oaSet, 0));
            Assert.Throws<Exception>(() => Die.PickX(rng, oaSet, 6));
        }
    }
}
