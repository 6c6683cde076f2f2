/*
 * xUnit tests that build a Generator for each language and check each model. Picked values must
 * occur in generator.Repository's lists, generated parts must match per-language patterns, and the
 * plural methods must return the requested count. The IBAN and credit card tests also run the
 * check-digit validators on generated values, and the IBAN test runs it on altered ones too.
 */
namespace ValraLin.ContactGenerator.Tests
{
    #region Using Directives

    using Enums;
    using Internal;
    using System.Linq;
    using Xunit;

    #endregion Using Directives

    /// <summary>
    /// The models of the Generator, per language
    /// </summary>
    public class ModelTests
    {
        #region Public Methods

        [Theory]
        [InlineData(Language.Netherlands)]
        [InlineData(Language.Belgium)]
        [InlineData(Language.UnitedStates)]
        public void Person(Language language)
        {
            var generator = new Generator(language);
            var person = generator.Person;
            Assert.Contains(person.FirstName, generator.Repository.FirstNames);
            Assert.Contains(person.LastName, generator.Repository.LastNames);
            Assert.Equal(person.FirstName.Substring(0, 1).ToUpper(), person.Initials);
            // Username starts with the first six ASCII characters of last name plus first name and
            // is always ten characters long.
            Assert.StartsWith(General.Left(General.OnlyAscii(person.LastName + person.FirstName), 6), person.Username);
            Assert.Equal(10, person.Username.Length);
            Assert.StartsWith("+", person.MobileNumber);
            Assert.Equal(3, generator.Persons(3).Count);
        }

        [Theory]
        [InlineData(Language.Netherlands, "^[1-9][0-9]{3} [A-Z]{2}$", "Nederland")]
        [InlineData(Language.Belgium, "^[1-9][0-9]{3}$", "België")]
        [InlineData(Language.UnitedStates, "^[0-9]{5}$", "United States of America")]
        public void Address(Language language, string zipCode, string country)
        {
            var generator = new Generator(language);
            var address = generator.Address;
            Assert.Contains(address.Street, generator.Repository.Streets);
            Assert.Contains(address.City, generator.Repository.Cities);
            Assert.Matches(zipCode, address.ZipCode);
            Assert.Equal(country, address.Country);
            Assert.True(address.Housenumber > 0);
            Assert.Equal(3, generator.Addresses(3).Count);
        }

        [Theory]
        [InlineData(Language.Netherlands)]
        [InlineData(Language.Belgium)]
        [InlineData(Language.UnitedStates)]
        public void Network(Language language)
        {
            var generator = new Generator(language);
            var network = generator.Network;
            Assert.Contains(network.Domain, generator.Repository.Domains);
            Assert.Equal(4, network.IpAddressV4.Split('.').Length);
            Assert.Equal(8, network.IpAddressV6.Split(':').Length);
            Assert.Equal(6, network.Mac.Split(':').Length);
            Assert.Equal(3, generator.Networks(3).Count);
        }

        /// <summary>
        /// CODE is a placeholder that is replaced with the picked bank's code. Dutch IBANs carry
        /// two check digits before the code. Belgian ones go straight to the code and end with
        /// eleven digits. American numbers are nine digits without the code.
        /// </summary>
        [Theory]
        [InlineData(Language.Netherlands, "^NL[0-9]{2}CODE[0-9]{10}$")]
        [InlineData(Language.Belgium, "^BECODE[0-9]{11}$")]
        [InlineData(Language.UnitedStates, "^[0-9]{9}$")]
        public void BankAccount(Language language, string iban)
        {
            var generator = new Generator(language);
            var account = generator.BankAccount;
            // Single needs bank names to be unique in the list; otherwise it throws
            // InvalidOperationException.
            var bank = generator.Repository.Banks.Select(b => b.Split(';')).Single(b => b[0] == account.Bank);
            Assert.Matches(iban.Replace("CODE", bank[1]), account.Iban);
            Assert.False(string.IsNullOrEmpty(account.AccountNumber));
            Assert.Equal(3, generator.BankAccounts(3).Count);
        }

        [Fact]
        public void DutchIbanPassesItsCheck()
        {
            // A Generator built without a language yields Dutch data, as the NL pattern shows.
            var iban = new Generator().BankAccount.Iban;
            Assert.Matches("^NL[0-9]{2}[A-Z]{4}[0-9]{10}$", iban);
            Assert.True(General.ValidateIban(iban));
            // The IBAN is 18 characters long: NL, two check digits, four letters and ten digits,
            // so index 17 is the last digit. Adding one modulo 10, e.g. 9 to 0, changes exactly
            // one digit, and the check must then fail.
            var changed = iban.Substring(0, 17) + (char)('0' + (iban[17] - '0' + 1) % 10);
            Assert.False(General.ValidateIban(changed));
            // An inserted hyphen and a too-short string must also fail the check.
            Assert.False(General.ValidateIban(iban.Substring(0, 4) + "-" + iban.Substring(4)));
            Assert.False(General.ValidateIban("NL9"));
        }

        [Fact]
        public void CreditCards()
        {
            var cards = new Generator().CreditCards(100);
            Assert.Equal(100, cards.Count);
            // With 100 random cards the test expects at least one of a 15-digit type, which
            // depends on such a type being in the list.
            Assert.Contains(cards, card => card.Length == 15);
            foreach (var card in cards)
            {
                // Spaces are removed before validating, checking the prefix and counting digits.
                var number = card.Number.Replace(" ", "");
                Assert.True(InternalGenerator.CreditCardValidate(number), card.Number);
                Assert.StartsWith(card.Prefix, number);
                Assert.Equal(card.Length, number.Length);
            }
            Assert.Contains(new Generator().CreditCard.Name, Library.Instance.CreditCards.Select(c => c.Name));
        }

        [Theory]
        [InlineData(Language.Netherlands)]
        [InlineData(Language.Belgium)]
        [InlineData(Language.UnitedStates)]
        public void Colors(Language language)
        {
            var generator = new Generator(language);
            var colors = generator.Colors(5);
            Assert.Equal(5, colors.Count);
            Assert.All(colors, color => Assert.Contains(color, generator.Repository.Colors));
        }

        #endregion Public Methods
    }
}
