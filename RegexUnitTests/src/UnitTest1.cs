/*
 * Unit tests for TextFilters.GetNumber. Each test passes one of its pattern fields (intPattern,
 * decPattern or currPattern), a string mixing digits with other characters, and a boolean flag,
 * then asserts the exact string returned. The tests share no state and can run in any order.
 * Together they fix how the flag treats a leading minus sign, where decimal extraction stops, and
 * how currency input handles a dollar sign and extra fraction digits.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Filters;

namespace RegexUnitTests
{
    [TestClass]
    public class UnitTest1
    {
        [TestMethod]
        public void PositiveInteger()
        {
            string testString = "124hg789";
            string expString = "124789";

            // Integer extraction is expected to keep every digit, even those after the letters, so
            // "124hg789" yields "124789".
            string result = TextFilters.GetNumber(TextFilters.intPattern, testString, true);
            Assert.AreEqual(expString, result, "Integer test worked.");
        }

        [TestMethod]
        public void NegativeInteger()
        {
            string testString = "-124hg789";
            string expString = "-124789";

            // With the flag false the leading minus is expected to survive: "-124hg789" gives
            // "-124789".
            string result = TextFilters.GetNumber(TextFilters.intPattern, testString, false);
            Assert.AreEqual(expString, result, "Negative Integer test worked.");
        }

        [TestMethod]
        public void PositiveOnlyinteger()
        {
            string testString = "-124hg789";
            string expString = "124789";

            // Same input as the negative test but with the flag true, so the expected result loses
            // the minus sign.
            string result = TextFilters.GetNumber(TextFilters.intPattern, testString, true);
            Assert.AreEqual(expString, result, "'Positive Only' Integer test worked.");
        }

        [TestMethod]
        public void PositiveDecimalFail()
        {
            string testString = "a123.7hj89";
            string expString = "123.7";

            // A leading letter is expected to be skipped and the digits after "hj" dropped,
            // leaving "123.7".
            string result = TextFilters.GetNumber(TextFilters.decPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void PositiveDecimalSucceed()
        {
            string testString = "123.7hj89";
            string expString = "123.7";

            string result = TextFilters.GetNumber(TextFilters.decPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void NegativeDecimalFail()
        {
            string testString = "-a123.7h89";
            string expString = "-123.7";

            // The minus is expected to be kept even though a letter separates it from the digits.
            string result = TextFilters.GetNumber(TextFilters.decPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void NegativeDecimalSucceed()
        {
            string testString = "-123.7h89";
            string expString = "-123.7";

            string result = TextFilters.GetNumber(TextFilters.decPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void CurrencyTest2Decs()
        {
            string testString = "123456.34";
            string expString = "123456.34";

            string result = TextFilters.GetNumber(TextFilters.currPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void CurrencyTest5Decs()
        {
            string testString = "123456.34458";
            string expString = "123456.34";

            // Five fraction digits are expected to be cut to two: ".34458" becomes ".34".
            string result = TextFilters.GetNumber(TextFilters.currPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void CurrencyTestDollarSym2Decs()
        {
            string testString = "$123456.34";
            string expString = "123456.34";

            // The dollar sign is expected to be absent from the result.
            string result = TextFilters.GetNumber(TextFilters.currPattern, testString, false);
            Assert.AreEqual(expString, result);
        }

        [TestMethod]
        public void CurrencyTestDollarSym5Decs()
        {
            string testString = "$123456.34458";
            string expString = "123456.34";

            // Combines both currency expectations: the "$" is dropped and the fraction is cut to
            // two digits.
            string result = TextFilters.GetNumber(TextFilters.currPattern, testString, false);
            Assert.AreEqual(expString, result);
        }
    }
}
