/*
 * Converts loosely typed values, such as database fields or strings, to bool, DateTime, decimal,
 * double, int and byte, returning a fixed default instead of throwing when the input cannot be
 * read. Decimal and double parsing first normalize the text with DecimalString, then accept only
 * plain signed digits with an optional fraction, read with the invariant culture. Byte conversion
 * builds on the int conversion and bounds its result.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions; 

namespace TorlaBex
{
    public class GetObject
    {
        public static bool BooleanValue(object oValue)
        {
            bool retVal = false;
            // DBNull and null both give false; any value Convert.ToBoolean rejects, such as the
            // string "yes", also leaves false.
            if (oValue is DBNull) return retVal;

            if (oValue == null) return retVal;

            try
            {
                retVal = Convert.ToBoolean(oValue);
            }
            catch { }

            return retVal;
        }

        public static bool[,] BooleanMatrixFromString(string[] saValue)
        {
            // An empty array or rows of unequal length give a 0 by 0 matrix rather than a partial
            // one.
            if (saValue.Length == 0) return new bool[0, 0];
            for (int i = 1; i < saValue.Length; i++) if (saValue[i].Length != saValue[i - 1].Length) return new bool[0, 0];
            // The first index is the column and the second the row: for {"10","01"}, [0,0] and
            // [1,1] are true. Only '1' counts as true; every other character is false.
            bool[,] baRetVal = new bool[saValue[0].Length, saValue.Length];
            for (int y = 0; y < saValue.Length; y++)
            {
                char[] caRow = saValue[y].ToCharArray();
                for (int x = 0; x < saValue[0].Length; x++)
                    baRetVal[x, y] = caRow[x] == '1';
            }
            return baRetVal;
        }

        public static bool[] BooleanArrayFromString(string sValue)
        {
            if (sValue.Length == 0) return new bool[0];
            char[] caValue = sValue.ToCharArray();
            bool[] baRetVal = new bool[sValue.Length];
            for (int x = 0; x < sValue.Length; x++) baRetVal[x] = caValue[x] == '1';
            return baRetVal;
        }

        public static DateTime DateTimeValue(object oValue)
        {
            DateTime retVal = new DateTime(1970, 1, 1);

            // Text of two characters or fewer after trimming, including null, which
            // Convert.ToString turns into an empty string, skips parsing and keeps the default.
            if (!(oValue is DBNull) && Convert.ToString(oValue).Trim().Length > 2)
            {
                try
                {
                    retVal = Convert.ToDateTime(oValue);
                }
                catch
                {
                    retVal = new DateTime(1970, 1, 1);
                }
            }
            return retVal;
        }

        private static string DecimalString(string sTemp)
        {
            // Normalizes a dotted number: ".5" becomes "0.5" and "3." becomes "3". Text with more
            // than one dot keeps all its parts and later fails the number pattern.
            if ((sTemp.Trim().Length > 0) && (sTemp.Contains( "."))) {

                string[] aTemp = sTemp.Split(new char[] { '.' });
                   if (aTemp[0].Trim().Length == 0) {
                        aTemp[0] =  "0";
                    }
                    if (aTemp[1].Trim().Length != 0 || aTemp.Length > 2) {
                        sTemp = String.Join(".", aTemp);
                } else {
                        sTemp = aTemp[0];
                    }
                }
            return sTemp;
            }

        public static decimal DecimalValue(object oValue)
        {
            decimal retVal = 0;

            string sTemp = DecimalString(Convert.ToString(oValue));
            // The pattern allows an optional leading minus but no plus sign, exponent, thousands
            // separator or surrounding spaces, so "1e3" and " 5" both give 0.
            Regex isNumber = new Regex(@"^[-]?\d+(\.\d+)?$");

            if (isNumber.IsMatch(sTemp))
            {
                retVal = Convert.ToDecimal(sTemp, CultureInfo.InvariantCulture);
            } 

            return retVal;
        }

        public static double DoubleValue(object oValue)
        {
            double retVal = 0;

            string sTemp = DecimalString(Convert.ToString(oValue));
            Regex isNumber = new Regex(@"^[-]?\d+(\.\d+)?$");

            if (isNumber.IsMatch(sTemp))
            {
                retVal = Convert.ToDouble(sTemp, CultureInfo.InvariantCulture);
            } 

            return retVal;
        }

        public static double DoubleValue(object oValue, out bool isNumber)
        {
            double retVal = 0;
            // isNumber is false both for non-numeric text and for null, since null becomes an
            // empty string that fails the pattern.
            isNumber = false;

            string sTemp = DecimalString(Convert.ToString(oValue));
            Regex regexIsNumber = new Regex(@"^[-]?\d+(\.\d+)?$");

            if (regexIsNumber.IsMatch(sTemp))
            {
                retVal = Convert.ToDouble(sTemp, CultureInfo.InvariantCulture);
                isNumber = true;
            }

            return retVal;
        }

        public static int IntValue(object oValue)
        {
            bool temp;
            return IntValue(oValue, out temp);
        }

        public static int IntValue(object oValue, out bool isNumber)
        {
            int retVal = 0;
            isNumber = false;

            // A leading minus is handled in the branch below: the text after it is tested with
            // IsWholeNumber, and on success the whole value, sign included, is converted.
            // LastIndexOf("-") == 0 rejects text with a second minus, such as "-1-2".
            if (RegexLorvelio.IsWholeNumber(Convert.ToString(oValue)))
            {
                retVal = Convert.ToInt32(oValue);
                isNumber = true;
            }
            else if (Convert.ToString(oValue).LastIndexOf("-") == 0)
            {
                if (RegexLorvelio.IsWholeNumber(Convert.ToString(oValue).Remove(0, 1)))
                {
                    retVal = Convert.ToInt32(oValue);
                    isNumber = true;
                }
            }
            return retVal;
        }

        public static String StringValue(object oValue)
        {
            return Convert.ToString(oValue);
        }


        public static byte ByteValue(object oValue)
        {
            bool temp;
            return ByteValue(oValue, out temp);
        }

        public static byte ByteValue(object oValue, out bool isByte)
        {
            int iTemp = IntValue(oValue, out isByte);

            // Values outside 0 to 255 set isByte false, and the value passes through
            // MathLorvelio.Clamp with bounds 0 and 255 before the cast to byte.
            if ((iTemp > 255) || (iTemp < 0))
                isByte = false;

            return (byte)MathLorvelio.Clamp(iTemp, 0, 255);
        }

    }
    
}
