/*
 * Static helpers behind Generator's static methods produce random test values: phone and mobile
 * numbers, IPv4/IPv6 and MAC addresses, ISBN-13, IBAN and account numbers, dates, passwords, lorem
 * ipsum and credit card numbers. Apart from the shuffle in General.Scramble, all randomness goes
 * through the shared Rnd instance via GenNext, so assigning Rnd a seeded Random makes the rest of
 * the output repeatable. RandomText is the building block for most character strings. Check digits
 * come from General.ControleIsbn13, General.ControleGetalIban and a Luhn calculation here.
 * Language-dependent methods switch over three Language values and return a fixed fallback for any
 * other.
 */
namespace ValraLin.ContactGenerator
{
    #region Using Directives

    using Enums;
    using Internal;
    using Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    #endregion Using Directives

    /// <summary>
    /// contactgenerator
    /// </summary>
    internal static class InternalGenerator
    {
        #region Internal Fields

        /// <summary>
        /// Stays null until Rnd is first read.
        /// </summary>
        private static Random _rnd;

        internal const string NUMBERS = "0123456789";
        internal const string HEXNUMBERS = "0123456789ABCDEF";

        /// <summary>
        /// LETTERS has 25 letters with no Y, and LOWER has no l, so text drawn from them never
        /// contains those characters.
        /// </summary>
        internal const string LETTERS = "ABCDEFGHIJKLMNOPQRSTUVWXZ";
        internal const string LOWER = "abcdefghijkmnopqrstuvwxyz";
        /// <summary>
        /// Combines 25 lowercase letters, 25 uppercase letters and 10 digits into 60 characters for
        /// the letter-and-digit part of passwords.
        /// </summary>
        internal const string ALPHA = LOWER + LETTERS + NUMBERS;
        internal const string NONALPHA = "!@#$%^&*()_-+=[{]};:<>./?";

        #endregion Internal Fields

        #region Internal Properties

        /// <summary>
        /// The setter lets a seeded Random be injected. Assigning null makes the next read create a
        /// fresh unseeded Random.
        /// </summary>
        internal static Random Rnd
        {
            get => _rnd ?? (_rnd = new Random());
            set => _rnd = value;
        }

        #endregion Internal Properties

        #region Internal Methods

        internal static int GenNext() => Rnd.Next();

        /// <summary>
        /// Random.Next(max) returns 0 to max-1. For example, Generator.Time passes 1439, so minutes
        /// 0 to 1438 are possible.
        /// </summary>
        internal static int GenNext(int max) => Rnd.Next(max);

        /// <summary>
        /// The lower bound is inclusive and the upper bound is exclusive, so GenNext(10, 89) yields
        /// 10 to 88. Random.Next throws ArgumentOutOfRangeException when min &gt; max.
        /// </summary>
        internal static int GenNext(int min, int max) => Rnd.Next(min, max);

        #endregion Internal Methods

        #region Public Methods

        public static string Password(int length, int nonalphalength)
        {
            if (length <= 0 || nonalphalength < 0)
                throw new ArgumentOutOfRangeException();
            // Caps the symbol count so the letter part below never gets a negative length. For
            // example, (8, 4) gives 4 ALPHA characters plus 4 NONALPHA characters.
            if (nonalphalength > length)
                nonalphalength = length;
            string result = RandomText(ALPHA, length - nonalphalength, false) +
                            RandomText(NONALPHA, nonalphalength, false);
            // Scramble orders the characters by a random true/false key. OrderBy is stable, so
            // characters keep their relative order within each of the two groups.
            return Internal.General.Scramble(result);
        }

        /// <summary>
        /// Maakt een intialen van de opgegeven naam
        /// </summary>
        public static string Initials(string firstname)
        {
            // An empty name yields one random letter from LETTERS. A null name throws here, but
            // Generator.Initials defaults to "".
            if (firstname.Length <= 0)
                return RandomText(LETTERS, 1, false);
            // Only the first character is kept, uppercased: "anna" gives "A".
            return firstname.Substring(0, 1).ToUpper();
        }

        /// <summary>
        /// Generate 1 phonenumber
        /// </summary>
        public static string PhoneNumber(Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    // Exclusive upper bounds give parts of 10–88, 100–998 and 1000–9998, so each
                    // group has a fixed digit count.
                    return $"+31 {GenNext(10, 89)} {GenNext(100, 999)} {GenNext(1000, 9999)}";

                case Language.Belgium:
                    return $"+32 {GenNext(2, 99)} {GenNext(10, 99)} {GenNext(10, 99)} {GenNext(10, 99)}";

                case Language.UnitedStates:
                    return $"+1 {GenNext(100, 999)} {GenNext(100, 999)} {GenNext(1000, 9999)}";
            }
            // Any language outside the three cases gets "0000".
            return "0000";
        }

        /// <summary>
        /// Generate 1 mobile phoneumber
        /// </summary>
        /// <returns>+31 6 1234 5678</returns>
        public static string MobileNumber(Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    return $"+31 6 {GenNext(1000, 9999)} {GenNext(1000, 9999)}";

                case Language.Belgium:
                    // The first group falls in 470–498.
                    return $"+32 {GenNext(470, 499)} {GenNext(10, 99)} {GenNext(10, 99)} {GenNext(10, 99)}";

                case Language.UnitedStates:
                    return $"+1 {GenNext(100, 999)} {GenNext(100, 999)} {GenNext(1000, 9999)}";
            }
            // Same fallback as PhoneNumber for unlisted languages.
            return "0000";
        }

        /// <summary>
        /// Maakt een gebruikersnaam aan
        /// </summary>
        /// <param name="name">de naam waarop de gebruikersnaam gebaseerd wordt</param>
        public static string Username(string name)
        {
            // OnlyAscii maps diacritics and keeps only ASCII letters, digits and hyphens, so
            // "Jänsen" becomes "Jansen".
            name = ValraLin.ContactGenerator.Internal.General.OnlyAscii(name);
            if (name.Length > 6)
                name = name.Substring(0, 6);
            // A name part of at most 6 characters plus 10 hex digits always has at least 10
            // characters, so the Substring below always returns exactly 10. For example, "Li"
            // becomes "Li" plus 8 hex digits.
            name += Generator.HexNumber(10);
            return name.Substring(0, 10);
        }

        #endregion Public Methods

        #region Internal Methods

        internal static string Country(Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    return "Nederland";

                case Language.Belgium:
                    return "België";

                case Language.UnitedStates:
                    return "United States of America";
            }

            // Fallback country name for unlisted languages.
            return "Niemandsland";
        }

        /// <summary>
        /// Geef een titel terug (dr./mr./ing./drs./...)
        /// </summary>
        public static string Prefix(Language language)
        {
            string[] s;
            switch (language)
            {
                case Language.Netherlands:
                case Language.Belgium:
                case Language.UnitedStates:
                    s = new[] { "dr.", "mr.", "ir.", "drs.", "ing.", "prof." };
                    break;

                default:
                    s = new[] { "" };
                    break;
            }

            // i ranges over 0–89 for six titles, and only 0–5 picks a title, so about 1 call in 15
            // returns a prefix. The one-element default array yields "" either way.
            int i = GenNext(0, s.Length * 15);
            if (i < s.Length)
                return s[i];
            else
                return string.Empty;
        }

        /// <summary>
        /// Geeft een achtetitel terug(bsc./msc./ba./...)
        /// </summary>
        public static string Suffix(Language language)
        {
            string[] s;
            switch (language)
            {
                case Language.Netherlands:
                case Language.Belgium:
                case Language.UnitedStates:
                    s = new[] { "BSc", "BA", "MSc", "MA", "RA", "RC" };
                    break;

                default:
                    s = new[] { "" };
                    break;
            }

            // The range is 0–179 for six suffixes, so about 1 call in 30 returns one.
            int i = GenNext(0, s.Length * 30);
            if (i < s.Length)
                return s[i];
            else
                return string.Empty;
        }

        public static string IpAddressV4()
        {
            // Each shorter overload fills the next missing octet with GenNext(1, 254), which
            // yields 1–253.
            return IpAddressV4(GenNext(1, 254));
        }

        public static string IpAddressV4(int n1)
        {
            return IpAddressV4(n1, GenNext(1, 254));
        }

        public static string IpAddressV4(int n1, int n2)
        {
            return IpAddressV4(n1, n2, GenNext(1, 254));
        }

        public static string IpAddressV4(int n1, int n2, int n3)
        {
            return IpAddressV4(n1, n2, n3, GenNext(1, 254));
        }

        public static string IpAddressV4(int n1, int n2, int n3, int n4)
        {
            n1 = ValraLin.ContactGenerator.Internal.General.MinMax(n1, 1, 254);
            n2 = ValraLin.ContactGenerator.Internal.General.MinMax(n2, 0, 254);
            n3 = ValraLin.ContactGenerator.Internal.General.MinMax(n3, 0, 254);
            n4 = ValraLin.ContactGenerator.Internal.General.MinMax(n4, 0, 254);
            return $"{n1}.{n2}.{n3}.{n4}";
        }

        public static string IpAddressV6()
        {
            // FormattedString pours 32 hex digits, one per '#', into eight colon-separated groups
            // of four.
            return ContactGenerator.Internal.General.FormattedString("####:####:####:####:####:####:####:####",
                Generator.HexNumber(32), splitter: '#');
        }

        public static string Mac()
        {
            string s = Generator.HexNumber(12);
            var result = new StringBuilder();
            for (int i = 0; i < 6; i++)
            {
                if (i > 0)
                    result.Append(":");
                // Takes the 12 hex digits in pairs, so "0A1B2C3D4E5F" becomes "0A:1B:2C:3D:4E:5F".
                result.Append(s.Substring(i * 2, 2));
            }
            return result.ToString();
        }

        /// <summary>
        /// Generate an ISBN-13
        /// </summary>
        /// <returns>111-11-111-1111-0</returns>
        public static string Isbn()
        {
            // The bounds give exactly 3+2+3+4 = 12 digits. ControleIsbn13 strips the hyphens and
            // returns "E" for any other digit count.
            string s = $"{GenNext(100, 999)}-{GenNext(10, 99)}-{GenNext(100, 999)}-{GenNext(1000, 9999)}";
            // The check digit weights alternate digits 1 and 3 and then tops the total up to the
            // next multiple of ten. For example, a total of 87 gives 90-87 = 3, and a total of 90
            // gives (100-90)%10 = 0.
            string cc = ContactGenerator.Internal.General.ControleIsbn13(s);
            return s + "-" + cc;
        }

        /// <summary>
        /// Create a bankaccountnumber / iban (per language)
        /// </summary>
        /// <param name="bankcode">abnamro,ing,rabobank...</param>
        /// <param name="language">the country of the account</param>
        public static string Iban(string bankcode, Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    {
                        // A leading "0" plus 9 digits that cannot start with zero makes a 10-digit
                        // account.
                        string account = $"0{Generator.Numbers(9, false)}"; // alleen actieve rekeningen
                        // ControleGetalIban turns the bankcode letters into numbers (A=10 … Z=35),
                        // appends the account, then "NL" as 2321 and "00". It returns 98 minus the
                        // remainder mod 97, padded to two digits.
                        string controleGetal = ContactGenerator.Internal.General.ControleGetalIban("NL", bankcode, account);
                        return $"NL{controleGetal}{bankcode}{account}";
                    }
                case Language.Belgium:
                    {
                        string account = Generator.Numbers(11, true);
                        // Gives "BE", then the bankcode, then 11 random digits that may start with
                        // zero.
                        return $"BE{bankcode}{account}";
                    }
                case Language.UnitedStates:
                    // US accounts are 9 plain digits with no country prefix.
                    return Generator.Numbers(9, true);
            }
            return string.Empty;
        }

        public static string AccountNumber(Language language)
        {
            switch (language)
            {
                case Language.Netherlands:
                    return ContactGenerator.Internal.General.FormattedString("##.##.##.###", Generator.Numbers(9, false), '#');

                case Language.Belgium:
                    // Twelve digits fill the mask, for example "123-4567890-12".
                    return ContactGenerator.Internal.General.FormattedString("###-#######-##", Generator.Numbers(12), '#');

                case Language.UnitedStates:
                    return Generator.Numbers(9);
            }

            return string.Empty;
        }

        #endregion Internal Methods

        #region Ranged Random Values

        /// <summary>
        /// Haal een dag op
        /// </summary>
        /// <param name="minDate">vanaf</param>
        /// <param name="maxDate">tot</param>
        public static DateTime Date(DateTime minDate, DateTime maxDate)
        {
            // Math.Abs keeps the range non-negative. The offset counts forward from minDate.Date,
            // even when maxDate lies before minDate.
            int range = Math.Abs((maxDate - minDate).Days);
            // GenNext(range) yields 0 to range-1, so the day of maxDate itself is never returned.
            // A zero range returns minDate.Date.
            return minDate.Date.AddDays(GenNext(range));
        }

        /// <summary>
        /// Haal een string op uit een serie woorden
        /// </summary>
        /// <param name="source">de bron voor de letters. zo niet gevuld gebruikt hij een predefined set</param>
        /// <param name="length">hoogste getal dat nodig is</param>
        /// <param name="skipfirst">zorgt o.a. dat bhj bsn' geen voorloopnullen af kan geven</param>
        public static string RandomText(string source = "RANDOM", int length = 4, bool skipfirst = false)
        {
            if (length <= 0 || string.IsNullOrEmpty(source))
                return string.Empty;
            // Skipping the only character leaves nothing to draw. The guard prevents GenNext(1, 1)
            // from returning 1, which would make Substring go past the end.
            if (source.Length == 1 & skipfirst)
                return string.Empty;
            StringBuilder result = new StringBuilder();
            int range = source.Length;
            for (int n = 0; n < length; n++)
            {
                // When skipfirst is set, the first position excludes source[0].
                // Generator.Numbers(9, false) therefore starts with 1–9.
                if (n == 0 & skipfirst)
                    result.Append(source.Substring(GenNext(1, range), 1));
                else
                    result.Append(source.Substring(GenNext(0, range), 1));
            }
            return result.ToString();
        }

        public static string LoremIpsum(int length = 5)
        {
            if (length <= 0)
                return string.Empty;
            var words = new List<string> { "Lorem", "ipsum", "dolor", "sit", "amet" };
            var sourses = Library.Instance.LorumIpsum;
            // The first five words are always fixed. The loop adds length-4 random words and Take
            // trims to length. For example, 7 yields the five fixed words plus two random ones,
            // and 3 yields "Lorem ipsum dolor."
            for (int i = 5; i <= length; i++)
                words.Add(sourses[Rnd.Next(sourses.Length)]);

            return string.Join(" ", words.Take(length)) + ".";
        }

        #endregion Ranged Random Values

        #region creditcard

        internal static string CreditCardCreate(string prefix, int length = 16)
        {
            // Random digits fill the number up to length-1. For example, prefix "4" with length 16
            // gives 15 digits, and the Luhn check digit is appended below.
            string result = prefix + Generator.Numbers(length - 1 - prefix.Length);

            // Reversing puts the digit next to the future check digit at index 0, which Luhn
            // doubles.
            IEnumerable<int> digits = result.ToCharArray().Reverse().Select(c => Convert.ToInt32(c.ToString()));
            int sum = 0;

            int[] digitsArray = digits.ToArray();

            for (int i = 0; i < length - 1; i += 2)
            {
                int c = digitsArray[i] * 2;
                if (c > 9)
                    c -= 9;
                sum = sum + c;
                // With 16 digits, index 14 is the last pair start and i+1 = 15 lies past the
                // 15-digit array, so the add is skipped.
                if (i != length - 2)
                    sum += digitsArray[i + 1];
            }
            // Tops up to the next multiple of ten. A sum of 67 gives 70-67 = 3, and a sum of 70
            // gives (80-70)%10 = 0.
            int controlnr = Convert.ToInt32((Math.Floor(sum / 10M) + 1) * 10 - sum) % 10;
            result += controlnr;
            // Only as many digits as the 16 '#' slots are used. Extra digits are dropped, and
            // fewer digits end the output early.
            return ValraLin.ContactGenerator.Internal.General.FormattedString("#### #### #### ####", result, '#');
        }

        public static bool CreditCardValidate(string creditCardNumber)
        {
            try
            {
                IEnumerable<char> digitsReversed = creditCardNumber.ToCharArray().Reverse();
                int sum = 0;

                List<char> digits = digitsReversed.ToList();
                for (int i = 0; i < digits.Count; i++)
                {
                    int c = Convert.ToInt32(digits.ElementAt(i).ToString());
                    // Every second digit from the right is doubled and its decimal digits are
                    // summed, so 7 becomes 14 and then 1+4 = 5.
                    if ((i + 1) % 2 == 0)
                    {
                        string df = (c * 2).ToString();
                        c = 0;
                        for (var n = 0; n < df.Length; n++)
                        {
                            c += Convert.ToInt32(df.ElementAt(n).ToString());
                        }
                    }
                    sum = sum + c;
                }
                // The number is valid when the Luhn sum is a multiple of ten.
                if (sum % 10 == 0)
                    return true;
            }
            catch
            {
                // Any non-digit, including the spaces that CreditCardCreate inserts, makes
                // Convert.ToInt32 throw. A null input throws too, and both end here as false, so
                // numbers must be passed as digits only.
                return false;
            }

            return false;
        }
        #endregion creditcard
    }
}
