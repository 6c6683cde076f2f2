namespace ValraLin.ContactGenerator
{
    #region Using Directives

    using Enums;
    using Models;
    using System;
    using System.Collections.Generic;

    #endregion Using Directives

    /// <summary>
    /// Main entry point for the Contact Generator library.
    /// Generates persons, addresses, bank accounts and so on.
    /// </summary>
    public sealed class Generator
    {
        #region Public Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Generator(Language language = Language.Netherlands)
        {
            // Throws KeyNotFoundException for any Language that Library does not register. Only
            // Netherlands, Belgium and UnitedStates are registered. The first call also builds the
            // shared Library with all its resources.
            this.Repository = Internal.Library.Instance.Dictionary[language];
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Holds the per-language data that the instance properties and list methods pass on. The
        /// static methods never use it.
        /// </summary>
        internal Internal.Repository Repository { get; }

        /// <summary>
        /// Gets a (Dutch) person.
        /// </summary>
        public Models.Person Person => Person.Generate(this.Repository);

        /// <summary>
        /// Gets a (Dutch) address.
        /// </summary>
        public Address Address => Address.Generate(this.Repository);

        /// <summary>
        /// Gets a (Dutch) network.
        /// </summary>
        public Network Network => Network.Generate(this.Repository);

        /// <summary>
        /// Gets a random creditcard.
        /// </summary>
        public CreditCard CreditCard => CreditCard.Generate();

        /// <summary>
        /// Gets a (Dutch) bank account.
        /// </summary>
        public BankAccount BankAccount => BankAccount.Generate(this.Repository);

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Generates a list of persons
        /// </summary>
        public List<Person> Persons(int count) => Person.Generate(this.Repository, count);

        /// <summary>
        /// Generates a list of addresses
        /// </summary>
        /// <param name="count">nr of addresses to create</param>
        public List<Address> Addresses(int count) => Address.Generate(this.Repository, count);

        public List<Network> Networks(int count) => Network.Generate(this.Repository, count);

        /// <summary>
        /// Generates a list of bank accounts
        /// </summary>
        /// <param name="count">nr of bankaccounts to create</param>
        public List<BankAccount> BankAccounts(int count) => BankAccount.Generate(this.Repository, count);

        /// <summary>
        /// Creates a list of random colors
        /// </summary>
        /// <param name="count">nr of colors to create</param>
        public List<string> Colors(int count) => Color.Generate(this.Repository, count);

        /// <summary>
        /// Generates a list of credit cards
        /// </summary>
        /// <param name="count">nr of creditcards to create</param>
        public List<CreditCard> CreditCards(int count) => CreditCard.Generate(count);

        #endregion Public Methods

        #region Public Static Methods

        /// <summary>
        /// Generates a date between 100 years ago and 30 years from now
        /// </summary>
        public static DateTime Date() => Date(DateTime.Now.AddYears(-100), DateTime.Now.AddYears(30));

        /// <summary>
        /// Generates a date within the given range
        /// </summary>
        public static DateTime Date(DateTime minDate, DateTime maxDate) => InternalGenerator.Date(minDate, maxDate);

        /// <summary>
        /// Generates a time of day
        /// </summary>
        public static DateTime Time() => DateTime.MinValue.AddMinutes(InternalGenerator.GenNext(1439));

        /// <summary>
        /// The upper bound is exclusive, so the result runs from 0 to maxValue - 1. A negative
        /// maxValue throws ArgumentOutOfRangeException.
        /// </summary>
        public static int Number(int maxValue) => InternalGenerator.GenNext(maxValue);

        /// <summary>
        /// minValue is inclusive and maxValue exclusive. For example, (1, 7) yields 1 to 6.
        /// </summary>
        public static int Number(int minValue, int maxValue) => InternalGenerator.GenNext(minValue, maxValue);

        /// <summary>
        /// Works in hundredths to get two decimals. For example, maxValue 5 draws 0..499, giving
        /// 0.00 to 4.99. maxValue * 100 must fit in an int, so maxValue must stay below 21,474,837.
        /// </summary>
        public static decimal Decimal(int maxValue) => InternalGenerator.GenNext(maxValue * 100) / 100M;

        /// <summary>
        /// Same hundredths scaling. For example, (2, 5) draws 200..499, giving 2.00 to 4.99. Both
        /// bounds must stay small enough for * 100 to fit in an int.
        /// </summary>
        public static decimal Decimal(int minValue, int maxValue) => InternalGenerator.GenNext(minValue * 100, maxValue * 100) / 100M;

        /// <summary>
        /// Generates a html color code
        /// </summary>
        public static string HexColor() => "#" + HexNumber(6, true);

        /// <summary>
        /// HEXNUMBERS starts with '0', so skipping index 0 for the first character keeps a leading
        /// zero out.
        /// </summary>
        public static string HexNumber(int length, bool canStartWithZero = true) => RandomText(InternalGenerator.HEXNUMBERS, length, !canStartWithZero);

        /// <summary>
        /// Generates a house number extension (mostly empty)
        /// </summary>
        public static string HousenumberExt()
        {
            // GenNext(0, 100) yields 0..99. Values 20 and up return empty, so about 80% of calls
            // have no extension and 20% get one letter A–G.
            if (InternalGenerator.GenNext(0, 100) >= 20)
                return string.Empty;
            return RandomText("ABCDEFG", 1, false);
        }

        /// <summary>
        /// An empty firstname gives a random capital letter. Otherwise the result is the first
        /// character uppercased.
        /// </summary>
        public static string Initials(string firstname = "") => InternalGenerator.Initials(firstname);

        public static string IpAddressV4() => InternalGenerator.IpAddressV4();

        public static string IpAddressV6() => InternalGenerator.IpAddressV6();

        public static string Isbn() => InternalGenerator.Isbn();

        public static string LoremIpsum(int length = 5) => InternalGenerator.LoremIpsum(length);

        public static string Mac() => InternalGenerator.Mac();

        /// <summary>
        /// With canStartWithZero false the first digit is 1–9. For example, length 3 gives
        /// 100..999.
        /// </summary>
        public static string Numbers(int length, bool canStartWithZero = true) => RandomText(InternalGenerator.NUMBERS, length, !canStartWithZero);

        public static string Password(int length = 8, int nonalphalength = 4) => InternalGenerator.Password(length, nonalphalength);

        /// <summary>
        /// The length is clamped to 3..20: 2 gives 3 digits, 50 gives 20. A PIN may start with
        /// zero.
        /// </summary>
        public static string PinCode(int length = 4) => RandomText(InternalGenerator.NUMBERS, Internal.General.MinMax(length, 3, 20), false);

        public static string RandomText(string source = "RANDOM", int length = 4, bool skipfirst = false) => InternalGenerator.RandomText(source, length, skipfirst);

        /// <summary>
        /// The lastname goes first, so it supplies the leading characters of the username.
        /// </summary>
        public static string Username(string firstname, string lastname) => Username(lastname + firstname);

        public static string Username(string name) => InternalGenerator.Username(name);

        /// <summary>
        /// Generates the two letters of a (Dutch) zip code
        /// </summary>
        public static string ZipCodeExt() => RandomText(InternalGenerator.LETTERS, 2, false);

        #endregion Public Static Methods
    }
}
