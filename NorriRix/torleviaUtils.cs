/*
 * Static helpers that format phone numbers, test numeric text, strip punctuation, compare bitmaps
 * pixel by pixel and report whether any network is available. formatPhone uses IsNumeric to decide
 * each step.
 */
using System;
using System.Net.NetworkInformation;

namespace NorriRix
{
    public class torleviaUtils
    {
        /// <summary>
        /// Example: "+15551234567" has 12 characters, drops "+1" to become "5551234567", and is
        /// then formatted as "(555) 123-4567". Text that already has punctuation fails IsNumeric
        /// and comes back unchanged, so callers can run removeLiterals first.
        /// </summary>
        public static String formatPhone(string numberPhone)
        {
            string originalNumber = numberPhone;

            if (IsNumeric(originalNumber) && originalNumber.Length == 12 && numberPhone.StartsWith("+1"))
            {
                originalNumber = numberPhone.Substring(2);
            }
            if (IsNumeric(originalNumber) && originalNumber.Length == 11 && numberPhone.StartsWith("1"))
            {

                originalNumber = numberPhone.Substring(1);
            }
            if (IsNumeric(originalNumber) && originalNumber.Length == 10)
            {
                // Parsing to double lets the custom numeric mask place the digits.
                return String.Format("{0:(###) ###-####}", double.Parse(originalNumber));
            }
            return originalNumber;
        }

        /// <summary>
        /// float.TryParse follows the current culture and also accepts signs, decimal points and
        /// exponents, so "1e5" counts as numeric.
        /// </summary>
        public static Boolean IsNumeric(String s)
        {
            float output;
            return float.TryParse(s, out output);
        }

        public static String removeLiterals(String s)
        {
            return s.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "").Replace(".", "");
        }

        /// <summary>
        /// Bitmaps of different sizes never match; otherwise the scan goes column by column and
        /// stops at the first differing pixel.
        /// </summary>
        public static Boolean compareBitmap(System.Drawing.Bitmap bmp1, System.Drawing.Bitmap bmp2)
        {
            Boolean match = true;
            Boolean keepComparing = true;
            if (bmp1.Size == bmp2.Size)
            {
                for (int x = 0; x < bmp1.Width; x++)
                {
                    for (int y = 0; y < bmp1.Height; y++)
                    {
                        if (bmp1.GetPixel(x, y) != bmp2.GetPixel(x, y))
                        {
                            match = false;
                            keepComparing = false;
                            break;
                        }
                    }
                    if (!keepComparing)
                        break;
                }
            }
            else
            {
                match = false;
            }

            return match;
        }

        public static Boolean validateConnection()
        {
            // True when any network connection is available, not when a particular host can be
            // reached.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                return true;
            }
            return false;
        }
    }

}
