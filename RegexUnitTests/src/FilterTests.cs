/*
 * Unit tests for TextFilters, whose filter methods each take text by reference, rewrite it to a
 * number string and return a success flag plus an error message. Each test method passes one
 * filter to AssertFiltered or AssertRejected. Those helpers call it through the Filter delegate
 * and check the returned flag, the rewritten text and the message.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Filters;

namespace RegexUnitTests
{
    [TestClass]
    public class FilterTests
    {
        /// <summary>
        /// Each TextFilters filter must match this signature exactly, a bool result with text by
        /// ref and message out, for the method group conversions in the tests to compile.
        /// </summary>
        private delegate bool Filter(ref string SourceString, out string ErrorMessage);

        private readonly TextFilters filters = new TextFilters();

        /// <summary>
        /// Success means true, the text rewritten to expString and an empty, not null, error
        /// message.
        /// </summary>
        private static void AssertFiltered(Filter filter, string testString, string expString)
        {
            bool parsed = filter(ref testString, out string ErrorMessage);
            Assert.IsTrue(parsed);
            Assert.AreEqual(expString, testString);
            Assert.AreEqual(string.Empty, ErrorMessage);
        }

        /// <summary>
        /// Rejection still rewrites the text, so expString is checked on failure too. The message
        /// must contain the bounds as "between MinValue and MaxValue", built by concatenating the
        /// boxed values.
        /// </summary>
        private static void AssertRejected(Filter filter, string testString, string expString, object MinValue, object MaxValue)
        {
            bool parsed = filter(ref testString, out string ErrorMessage);
            Assert.IsFalse(parsed);
            Assert.AreEqual(expString, testString);
            StringAssert.Contains(ErrorMessage, "between " + MinValue + " and " + MaxValue);
        }

        [TestMethod]
        public void Int32Only()
        {
            // Letters are dropped and the digits on both sides joined, so "-12ab34" gives "-1234".
            AssertFiltered(filters.Int32Only, "-12ab34", "-1234");
        }

        [TestMethod]
        public void UInt32Only()
        {
            // Unsigned filters drop the minus sign as well, so the same input gives "1234".
            AssertFiltered(filters.UInt32Only, "-12ab34", "1234");
        }

        [TestMethod]
        public void Int64Only()
        {
            AssertFiltered(filters.Int64Only, "-12ab34", "-1234");
        }

        [TestMethod]
        public void UInt64Only()
        {
            AssertFiltered(filters.UInt64Only, "-12ab34", "1234");
        }

        [TestMethod]
        public void DoubleOnly()
        {
            // Unlike the integer filters, the double filter keeps only the part before the
            // letters: "-12.5ab34" gives "-12.5", not "-12.534".
            AssertFiltered(filters.DoubleOnly, "-12.5ab34", "-12.5");
        }

        [TestMethod]
        public void PositiveDoubleOnly()
        {
            AssertFiltered(filters.PositiveDoubleOnly, "12.5ab34", "12.5");
        }

        [TestMethod]
        public void NoDigitsRejected()
        {
            // Text with no digits filters to the empty string and fails with the type's full range
            // in the message.
            AssertRejected(filters.Int32Only, "abc", "", int.MinValue, int.MaxValue);
            AssertRejected(filters.UInt32Only, "abc", "", uint.MinValue, uint.MaxValue);
            AssertRejected(filters.Int64Only, "abc", "", long.MinValue, long.MaxValue);
            AssertRejected(filters.UInt64Only, "abc", "", ulong.MinValue, ulong.MaxValue);
            AssertRejected(filters.DoubleOnly, "abc", "", double.MinValue, double.MaxValue);
            // The positive double range is reported with 0 as its lower bound.
            AssertRejected(filters.PositiveDoubleOnly, "abc", "", 0, double.MaxValue);
        }

        [TestMethod]
        public void OutOfRangeRejected()
        {
            // Joining the digit runs gives ten nines, "-9999999999", below int's lower bound of
            // -2147483648, so the filter fails but leaves the joined text.
            AssertRejected(filters.Int32Only, "-99999x99999", "-9999999999", int.MinValue, int.MaxValue);
            AssertRejected(filters.UInt32Only, "99999x99999", "9999999999", uint.MinValue, uint.MaxValue);
            // Twenty nines exceed both long.MaxValue, which has 19 digits, and ulong.MaxValue,
            // 18446744073709551615.
            AssertRejected(filters.Int64Only, "-9999999999x9999999999", "-99999999999999999999", long.MinValue, long.MaxValue);
            AssertRejected(filters.UInt64Only, "9999999999x9999999999", "99999999999999999999", ulong.MinValue, ulong.MaxValue);
        }
    }
}
