/*
 * xUnit facts for Generator's static helpers. Because the output is random, most range and format
 * checks repeat 50 times to sample many draws. The ISBN test recomputes the check digit itself.
 */
namespace ValraLin.ContactGenerator.Tests
{
    #region Using Directives

    using Internal;
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Xunit;

    #endregion Using Directives

    /// <summary>
    /// The static jobs of the Generator
    /// </summary>
    public class GeneratorTests
    {
        #region Public Methods

        [Fact]
        public void DateAndTime()
        {
            var min = new DateTime(2001, 2, 3);
            var max = min.AddDays(5);
            for (int i = 0; i < 50; i++)
                Assert.InRange(Generator.Date(min, max), min, max);
            // Without bounds, dates fall between 101 years ago and 30 years ahead.
            Assert.InRange(Generator.Date(), DateTime.Now.AddYears(-101), DateTime.Now.AddYears(30));
            // Time carries only a time of day, on the date of DateTime.MinValue.
            Assert.Equal(DateTime.MinValue.Date, Generator.Time().Date);
        }

        [Fact]
        public void NumberAndDecimal()
        {
            for (int i = 0; i < 50; i++)
            {
                // Number excludes its upper bound, so Number(5) gives 0 to 4 and Number(10, 12)
                // gives 10 or 11. The Decimal checks use inclusive bounds.
                Assert.InRange(Generator.Number(5), 0, 4);
                Assert.InRange(Generator.Number(10, 12), 10, 11);
                Assert.InRange(Generator.Decimal(2), 0M, 2M);
                Assert.InRange(Generator.Decimal(3, 4), 3M, 4M);
            }
        }

        [Fact]
        public void HexColorAndHexNumber()
        {
            Assert.Matches("^#[0-9A-F]{6}$", Generator.HexColor());
            for (int i = 0; i < 50; i++)
                Assert.Matches("^[1-9A-F][0-9A-F]{7}$", Generator.HexNumber(8, false));
        }

        [Fact]
        public void HousenumberExtAndZipCodeExt()
        {
            for (int i = 0; i < 50; i++)
            {
                Assert.Matches("^[A-G]?$", Generator.HousenumberExt());
                Assert.Matches("^[A-Z]{2}$", Generator.ZipCodeExt());
            }
        }

        [Fact]
        public void Initials()
        {
            Assert.Equal("J", Generator.Initials("jan"));
            // An empty name still yields one random capital.
            Assert.Matches("^[A-Z]$", Generator.Initials(""));
        }

        [Fact]
        public void IpAddressesAndMac()
        {
            var v4 = Generator.IpAddressV4().Split('.').Select(int.Parse).ToArray();
            Assert.Equal(4, v4.Length);
            // The test requires each octet to lie in 1 to 254, which excludes 0 and 255.
            Assert.All(v4, n => Assert.InRange(n, 1, 254));
            Assert.Matches("^[0-9A-F]{4}(:[0-9A-F]{4}){7}$", Generator.IpAddressV6());
            Assert.Matches("^[0-9A-F]{2}(:[0-9A-F]{2}){5}$", Generator.Mac());
        }

        [Fact]
        public void IsbnHasItsCheckDigit()
        {
            var isbn = Generator.Isbn();
            Assert.Matches(@"^\d{3}-\d{2}-\d{3}-\d{4}-\d$", isbn);
            var digits = isbn.Replace("-", "").Select(c => c - '0').ToArray();
            // ISBN-13 check: the first twelve digits are weighted 1, 3, 1, 3 and so on. A sum of
            // 87 needs check digit 3. A sum of 90 gives (10 - 0) % 10 = 0, and the outer modulo
            // keeps this from becoming 10.
            var sum = digits.Take(12).Select((d, i) => i % 2 == 0 ? d : d * 3).Sum();
            Assert.Equal((10 - sum % 10) % 10, digits[12]);
        }

        [Fact]
        public void LoremIpsum()
        {
            // The trailing period is removed before splitting. The first five words are fixed, and
            // the rest must come from Library.Instance.LorumIpsum.
            var words = Generator.LoremIpsum(12).TrimEnd('.').Split(' ');
            Assert.Equal(12, words.Length);
            Assert.Equal(new[] { "Lorem", "ipsum", "dolor", "sit", "amet" }, words.Take(5));
            Assert.All(words.Skip(5), w => Assert.Contains(w, Library.Instance.LorumIpsum));
            Assert.Equal("Lorem ipsum.", Generator.LoremIpsum(2));
            Assert.Equal("", Generator.LoremIpsum(0));
        }

        [Fact]
        public void NumbersPinCodeAndRandomText()
        {
            Assert.Matches("^[1-9][0-9]{5}$", Generator.Numbers(6, false));
            // PinCode keeps its length within bounds: 1 gives three digits and 50 gives twenty.
            Assert.Matches("^[0-9]{3}$", Generator.PinCode(1));
            Assert.Matches("^[0-9]{20}$", Generator.PinCode(50));
            Assert.Matches("^[xy]{7}$", Generator.RandomText("xy", 7));
            // An empty alphabet gives an empty string instead of an exception.
            Assert.Equal("", Generator.RandomText("", 7));
        }

        [Fact]
        public void Password()
        {
            var password = Generator.Password(12, 3);
            Assert.Equal(12, password.Length);
            // The second argument sets how many characters are neither letter nor digit, and a
            // length of zero throws ArgumentOutOfRangeException.
            Assert.Equal(3, password.Count(c => !char.IsLetterOrDigit(c)));
            Assert.Throws<ArgumentOutOfRangeException>(() => Generator.Password(0));
        }

        [Fact]
        public void Username()
        {
            Assert.Matches("^Muller[0-9A-F]{4}$", Generator.Username("Joëlle", "Müller"));
            Assert.Matches("^WuLi[0-9A-F]{6}$", Generator.Username("Li", "Wu"));
        }

        #endregion Public Methods
    }
}
