using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Filters
{
    /// <summary>
    /// Turns free text into the characters of one number and checks that the result parses as the
    /// named type. Each filter writes its filtered text back through the ref argument whether or
    /// not it parses.
    /// </summary>
    public class TextFilters
    {
        /// <summary>
        /// Every digit; each match is one digit, so all of them are gathered
        /// </summary>
        public const string intPattern = "(?<Number>[0-9])";

        /// <summary>
        /// The first number in the text, with one OR NO '.'
        /// </summary>
        public const string decPattern = @"^[^0-9]*(?<Number>[0-9]+(\.[0-9]*)?)";

        /// <summary>
        /// The first number in the text, with at most two decimals; a leading '$' is dropped
        /// </summary>
        public const string currPattern = @"^[^0-9]*(?<Number>[0-9]+(\.[0-9]{0,2})?)";

        /// <summary>
        /// Returns the Number groups that Pattern finds in the text, with a leading '-' kept unless PositiveOnly
        /// </summary>
        /// <param name="Pattern">intPattern, decPattern or currPattern</param>
        /// <param name="SourceString"></param>
        /// <param name="PositiveOnly">true drops a leading '-'</param>
        /// <returns>A string</returns>
        public static string GetNumber(string Pattern, string SourceString, bool PositiveOnly)
        {
            // With intPattern every digit in the text is appended, so "-12ab34" gives "-1234".
            // decPattern and currPattern are anchored with '^', so the loop finds at most one
            // match and only the first number is kept.
            Regex _match = new Regex(Pattern);
            string Temp = String.Empty;

            // The sign comes only from the first character, because no pattern puts a '-' in
            // Number. With decPattern the leading '-' is consumed by [^0-9]*, so it is not added
            // twice.
            if (!PositiveOnly && SourceString.StartsWith("-"))
                Temp += "-";

            Match m = _match.Match(SourceString);
            while (m.Success)
            {
                Temp += m.Groups["Number"].Value;

                m = m.NextMatch();
            }

            return Temp;
        }

        /// <summary>
        /// Returns a string that is only numbers including leading '-'
        /// </summary>
        /// <param name="SourceString"></param>
        /// <returns>A string</returns>
        private string GetInteger(string SourceString)
        {
            string r = "(?<Number>[0-9])";

            Regex _match = new Regex(r); 
			string Temp = String.Empty;
            Match m;

            // A '-' is kept only when it is the first character, and digits are then gathered from
            // anywhere, so "-12ab34" gives "-1234". Text with no digits gives "" or "-", and every
            // integer parse fails on both.
            if (SourceString.StartsWith("-"))
                Temp += "-";

            SourceString.Replace("-", String.Empty);

            m = _match.Match(SourceString);
            while (m.Success)
            {
                Temp += m.Groups["Number"].Value;

                m = m.NextMatch();
            }

            return Temp;
        }

        /// <summary>
        /// Returns a string that is only numbers
        /// </summary>
        /// <param name="SourceString"></param>
        /// <returns>A string</returns>
        private string GetPosInteger(string SourceString)
        {
            // Every digit is kept and every sign dropped, so "-12ab34" gives "1234".
            string r = "(?<Number>[0-9])";

            Regex _match = new Regex(r);
            Match m = _match.Match(SourceString);

            string Temp = String.Empty;
            while (m.Success)
            {
                Temp += m.Groups["Number"].Value;

                m = m.NextMatch();
            }

            return Temp;
        }
        /// <summary>
        /// Returns a number with the allowance of having one '.'
        /// </summary>
        /// <param name="SourceString"></param>
        /// <returns>a string</returns>
        private string GetDecimal(string SourceString)
        {
            // The number should be one OR NO '.' Character
            string r = @"(?<Number>^-?[0-9]*\.?[0-9]*)";

            // The pattern can match empty and is anchored at the start, so the first match always
            // succeeds and is the only one. Scanning stops at the first character that does not
            // fit: "-12.5ab34" gives "-12.5" and "abc" gives "".
            Regex _match = new Regex(r);
            Match m = _match.Match(SourceString);

            string Temp = String.Empty;
            while (m.Success)
            {
                Temp += m.Groups["Number"].Value;

                m = m.NextMatch();
            }

            return Temp;

        }
        /// <summary>
        /// Returns a string having only one '.' and no negative values.
        /// </summary>
        /// <param name="SourceString"></param>
        /// <returns></returns>
        private string GetPosDecimal(string SourceString)
        {
            // The user could only enter one '.'
            string r = @"(?<Number>^[0-9]*\.?[0-9]*)";

            // Same as GetDecimal without the sign, so "-5" gives "" and is rejected rather than
            // turned positive.
            Regex _match = new Regex(r);
            Match m = _match.Match(SourceString);

            string Temp = String.Empty;
            while (m.Success)
            {
                Temp += m.Groups["Number"].Value;

                m = m.NextMatch();
            }

            return Temp;

        }

        /// <summary>
        /// Whatever the outcome, SourceString becomes the filtered text; only the return value and
        /// the message differ.
        /// </summary>
        public bool Int32Only(ref string SourceString, out string ErrorMessage)
        {
            string FilteredString = GetInteger(SourceString);
            ErrorMessage = string.Empty;
            int value;
            // Fails on "", on a lone "-" and on values outside Int32, such as "-9999999999".
            if (!Int32.TryParse(FilteredString, out value))
            {
                SourceString = FilteredString;
                ErrorMessage = String.Format("'{0}' : Is not an Int32.  Must be between {1} and {2}", SourceString, Int32.MinValue, Int32.MaxValue);
                return false;
            }
            else
            {
                SourceString = FilteredString;
                return true;
            }
        }
        
        public bool UInt32Only(ref string SourceString, out string ErrorMessage)
        {
            // Signs are dropped before parsing, so "-5" is accepted as "5" rather than rejected.
            string FilteredString = this.GetPosInteger(SourceString);
            ErrorMessage = string.Empty;
            UInt32 value;
            if (!UInt32.TryParse(FilteredString, out value))
            {
                SourceString = FilteredString;
                ErrorMessage = String.Format("'{0}' : Is not an Int32.  Must be between {1} and {2}", SourceString, UInt32.MinValue, UInt32.MaxValue);
                return false;
            }
            else
            {
                SourceString = FilteredString;
                return true;
            }
        }
        /// <summary>
        /// Only allows an Int64 ( Long )
        /// </summary>
        /// <param name="StringToTest"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Int64Only(ref string StringToTest, out string ErrorMessage)
        {
            // GetInteger keeps a leading '-', so negative values pass, while twenty digits already
            // exceed the range.
            string FilteredText = GetInteger(StringToTest);
            ErrorMessage = string.Empty;
            long value;
            if (!Int64.TryParse(FilteredText, out value))
            {
                StringToTest = FilteredText;
                ErrorMessage = String.Format("'{0}' : Is not an Int64.  Must be between {1} and {2}", FilteredText, Int64.MinValue, Int64.MaxValue);
                return false;
            }
            else
            {
                StringToTest = FilteredText;
                return true;
            }

        }
        public bool UInt64Only(ref string SourceString, out string ErrorMessage)
        {
            // Get a string with numbers only
            string FilteredText = this.GetPosInteger(SourceString);
            ErrorMessage = string.Empty;
            UInt64 value;
            // The filtered text never has a sign, so the only failures are no digits or a value
            // above 18446744073709551615.
            if (!UInt64.TryParse(FilteredText, out value))
            {
                SourceString = FilteredText;
                ErrorMessage = String.Format("'{0}' : Is not an Int64.  Must be between {1} and {2}", FilteredText, UInt64.MinValue, UInt64.MaxValue);
                return false;
            }
            else
            {
                SourceString = FilteredText;
                return true;
            }
        }
        public bool DoubleOnly(ref string SourceString, out string ErrorMessage)
        {
            string FilteredString = this.GetDecimal(SourceString);
            ErrorMessage = string.Empty;
            double value;
            // InvariantCulture makes '.' the decimal separator on every machine, which matches the
            // only separator GetDecimal lets through.
            if (!double.TryParse(FilteredString, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                SourceString = FilteredString;
                ErrorMessage = String.Format("'{0}' : Is not a double. Must be between {1} and {2}", FilteredString, double.MinValue, double.MaxValue);
                return false;
            }
            else
            {
                SourceString = FilteredString;
                return true;
            }


        }
        public bool PositiveDoubleOnly(ref string SourceString, out string ErrorMessage)
        {
            string FilteredString = this.GetPosDecimal(SourceString);
            ErrorMessage = string.Empty;
            double value;
            // As in DoubleOnly, the invariant culture matches the '.' that GetPosDecimal keeps.
            if (!double.TryParse(FilteredString, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                SourceString = FilteredString;
                ErrorMessage = String.Format("'{0}' : Is not a double.  Must be between 0 and {1}", FilteredString, double.MaxValue);
                return false;
            }
            else
            {
                SourceString = FilteredString;
                return true;
            }
        }

    }
}
