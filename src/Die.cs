/*
 * Models a roll of iCount dice plus a fixed iOffset. Each die either shows a face from 1 to iSides
 * or draws uniformly from an explicit face array, which can be built by repeating values according
 * to integer weights. Constructors only set fields. Roll sums one face per die onto the offset,
 * using either the instance generator or one passed in. ToStringSet and ToString render the same
 * dice notation. Static helpers pick one or several distinct elements from an object array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorlaBex
{
    public class Die
    {
        /// <summary>
        /// A value of -1 marks iSides and iCount as unset; with iCount at -1, Roll's loop never
        /// runs and only iOffset is returned.
        /// </summary>
        public int iSides = -1;
        public int iCount = -1;
        public int iOffset = 0;

        /// <summary>
        /// When this array is non-null it takes precedence over iSides in Roll and in the string
        /// output, and each entry is one equally likely face.
        /// </summary>
        public int[] iaSides = null;

        /// <summary>
        /// Each Die has its own generator; Roll(Random) lets callers share one instead.
        /// </summary>
        public Random rng = new Random();

        public Die() { }

        public Die(int _iSides, int _iCount)
        {
            iSides = _iSides;
            iCount = _iCount;
        }

        public Die(int _iSides, int _iCount, int _iOffset)
        {
            iSides = _iSides;
            iCount = _iCount;
            iOffset = _iOffset;
        }

        public Die(int _iCount, int _iOffset, params int[] _iaSides)
        {
            PrepareSides (_iCount,_iOffset,_iaSides);
        }

        public Die(int _iCount, int _iOffset, List<int> _iaSides) 
        {
            PrepareSides(_iCount, _iOffset, _iaSides.ToArray());
        }

        void PrepareSides (int _iCount, int _iOffset, int[] _iaSides)
        {
            iCount = _iCount;
            // The array is stored by reference, so later changes to the caller's array change the
            // faces.
            iaSides = _iaSides;
            iOffset = _iOffset;
        }

        public Die(int _iCount, int _iOffset, int[] iaWeights, int[] iaValues)
        {
            PrepareWeights(_iCount, _iOffset, iaWeights, iaValues);
        }

        public Die(int _iCount, int _iOffset, List<int> iaWeights, List<int> iaValues)
        {
            PrepareWeights(_iCount, _iOffset, iaWeights.ToArray(), iaValues.ToArray());
        }

        void PrepareWeights(int _iCount, int _iOffset, int[] iaWeights, int[] iaValues)
        {
            iCount = _iCount;
            iOffset = _iOffset;

            // Entries beyond the shorter array's length are ignored.
            int iWeightLength = Math.Min(iaWeights.Length, iaValues.Length);

            List<int> lTempSides = new List<int>();
            // Each value is repeated as many times as its weight, so weights {3, 1} with values
            // {5, 9} give sides {5, 5, 5, 9}, and a die rolls 5 three times in four. A zero or
            // negative weight contributes no face.
            for (int iWeight = 0; iWeight < iWeightLength; iWeight++)
                for (int iWeightCount = 0; iWeightCount < iaWeights[iWeight]; iWeightCount++)
                    lTempSides.Add(iaValues[iWeight]);

            iaSides = lTempSides.ToArray();
        }

        public int Roll () 
        {
            // For example, 2d6+1 starts at 1 and adds two values from 1 to 6, so the result ranges
            // from 3 to 13.
            int iResult = iOffset;
            for (int iThisRoll = 0; iThisRoll < iCount; iThisRoll++)
            {
                // With no sides array and no positive iSides, each pass adds nothing, so only the
                // offset is returned.
                if (iaSides != null)
                    iResult += iaSides[rng.Next(iaSides.GetLength(0))];
                else if (iSides > 0)
                    iResult += rng.Next(iSides) + 1;
            }

            return iResult;
        }
        /// <summary>
        /// Works the same as Roll(), but draws from the supplied generator.
        /// </summary>
        public int Roll(Random _rng)
        {
            int iResult = iOffset;
            for (int iThisRoll = 0; iThisRoll < iCount; iThisRoll++)
            {
                if (iaSides != null)
                    iResult += iaSides[_rng.Next(iaSides.GetLength(0))];
                else if (iSides > 0)
                    iResult += _rng.Next(iSides) + 1;
            }

            return iResult;
        }


        /// <summary>
        /// For example, iCount 3, iSides 6 and iOffset -2 give "3d6-2", while sides {1, 2} with
        /// offset 0 give "3d{1, 2}". A negative offset's own minus sign acts as the separator, and
        /// a zero offset is left out.
        /// </summary>
        public string ToStringSet ()
        {
            StringBuilder sbResponse = new StringBuilder ();
            sbResponse.Append (iCount);
            sbResponse.Append ("d");

            if (iaSides != null) {
                sbResponse.Append("{");
                bool bFirstLine = true;
                foreach (int iThisSide in iaSides) {
                    if (bFirstLine)
                        bFirstLine = false;
                    else
                        sbResponse.Append(", ");
                    sbResponse.Append(iThisSide);
                }
                sbResponse.Append("}");
            }
            else if (iSides > 0)
                sbResponse.Append (iSides);
            else
                sbResponse.Append ("(nothing)");

            if (iOffset > 0) {
                sbResponse.Append ("+");
                sbResponse.Append (iOffset);
            } else if (iOffset < 0) {
                sbResponse.Append (iOffset);
            }

            return sbResponse.ToString ();
        }

        /// <summary>
        /// Produces the same text as ToStringSet, prefixed with "output ".
        /// </summary>
        public override string ToString ()
        {
            StringBuilder sbResponse = new StringBuilder ();
            sbResponse.Append ("output ");
            sbResponse.Append (iCount);
            sbResponse.Append ("d");

            if (iaSides != null) {
                sbResponse.Append("{");
                bool bFirstLine = true;
                foreach (int iThisSide in iaSides) {
                    if (bFirstLine)
                        bFirstLine = false;
                    else
                        sbResponse.Append(", ");
                    sbResponse.Append(iThisSide);
                }
                sbResponse.Append("}");
            }
            else if (iSides > 0)
                sbResponse.Append (iSides);
            else
                sbResponse.Append ("(nothing)");

            if (iOffset > 0) {
                sbResponse.Append ("+");
                sbResponse.Append (iOffset);
            } else if (iOffset < 0) {
                sbResponse.Append (iOffset);
            }

            return sbResponse.ToString ();
        }



#region PICK METHODS
        /// <summary>
        /// Allows you to select one object at random from a given set
        /// </summary>
        /// <returns>Random object from set</returns>
        /// <param name="oaAvailable">Array of available objects to select from</param>
        public static object Pick1(Random rng, object[] oaAvailable)
        {
            // An empty array throws here instead of reaching Next(0, 0). The upper bound of Next
            // is exclusive, so any index can be chosen.
            if (oaAvailable.Length == 0) throw new Exception("A set of expected responses can't be created with nothing to pick from. oaAvailable.Length must be > 0.");

            int iWinner = rng.Next(0, oaAvailable.Length);

            return  oaAvailable[iWinner];

        }

        /// <summary>
        /// Allows selecting iWanted objects from the given ovjects array
        /// </summary>
        /// <returns>Array of selected objects, including null, if null was selected, 
        /// otherwise, only an array of objects selected is returned</returns>
        /// <param name="oaAvailable">Array of available objects to select from</param>
        /// <param name="iWanted">Integer number of objects wanted from the available objects</param>
        public static object[] PickX(Random rng, object[] oaAvailable, int iWanted)
        {
            if (iWanted < 0) throw new Exception("A set of expected responses can't be negitive. iWanted must be >= 0.");
            if (iWanted > oaAvailable.Length) throw new Exception("A set of expected responses can't be larger than the available set. iWanted must be <= oaAvailable.");
            // Because of this check order, an empty array always throws, even when iWanted is 0.
            if (oaAvailable.Length == 0) throw new Exception("A set of expected responses can't be created with nothing to pick from. oaAvailable.Length must be > 0.");

            // Asking for zero items returns null rather than an empty array. Asking for all of
            // them returns the caller's own array instance in its original order, without
            // shuffling.
            if (iWanted == 0)
                return null;
            else if (iWanted == 1)
                return new object[] { Pick1(rng, oaAvailable)};
            else if (iWanted == oaAvailable.Length)
                return oaAvailable;
            else
            {
                // Picked items are removed from a copy, so no element is chosen twice and the
                // caller's array is untouched. For example, picking 2 from {a, b, c} calls Next(0,
                // 3) and then Next(0, 2) on the two items left.
                List<object> loWork = oaAvailable.ToList<object>();
                List<object> loResponse = new List<object> ();
                for (int iRotation = 0; iRotation < iWanted; iRotation++)
                {
                    int iIndex = rng.Next(0, loWork.Count);
                    loResponse.Add(loWork[iIndex]);
                    loWork.RemoveAt(iIndex);
                }

                return loResponse.ToArray();
            }
        }
#endregion


    }
}
