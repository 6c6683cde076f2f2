namespace ValraLin.ContactGenerator.Internal
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    #endregion Using Directives

    /// <summary>
    /// Tools die alle libraries kunnen gebruiken
    /// </summary>
    internal static class General
    {
        #region Internal Methods

        /// <summary>
        /// Clamps value into [minvalue, maxvalue]. If minvalue exceeds maxvalue, the lower check
        /// wins for values below minvalue.
        /// </summary>
        internal static int MinMax(int value, int minvalue, int maxvalue)
        {
            if (value < minvalue)
                return minvalue;
            if (value > maxvalue)
                return maxvalue;
            return value;
        }

        /// <summary>
        /// Used for ISBN13 control
        /// </summary>
        /// <param name="isbn">the first twelve digits of the isbn</param>
        internal static string ControleIsbn13(string isbn)
        {
            // Hyphens are ignored. Anything other than exactly 12 remaining characters returns
            // "E". A non-digit character makes int.Parse throw.
            string i = isbn.Replace("-", "");
            if (i.Length != 12)
                return "E";
            int s = 0;
            int m = 0;
            // Starting true gives positions 1, 3, 5… weight 1 and positions 2, 4, 6… weight 3.
            bool flag = true;

            foreach (char c in i)
            {
                int n = int.Parse(c.ToString());
                if (flag)
                {
                    m += n;
                    flag = false;
                }
                else
                {
                    s += n;
                    flag = true;
                }
            }

            int result = s * 3 + m;
            // Equals (10 - result % 10) % 10. For example, result 87 gives 90 - 87 = 3, and result
            // 90 gives (100 - 90) % 10 = 0.
            return ((((result / 10 + 1) * 10) - result) % 10).ToString();
        }

        /// <summary>
        /// SafeString
        /// </summary>
        public static string SafeString(object obj)
        {
            if (obj != null)
            {
                // DateTime uses the sortable "s" pattern, yyyy-MM-ddTHH:mm:ss. Everything else
                // uses its own ToString.
                return obj is DateTime d ? d.ToString("s") : obj.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Left
        /// </summary>
        public static string Left(object obj, int length, char filler)
        {
            string result = Left(obj, length);
            // Left never returns more than length characters, so the fill count is zero or more. A
            // count of zero or less appends nothing.
            return result + Fill(filler, length - result.Length);
        }

        /// <summary>
        /// Fill
        /// </summary>
        public static string Fill(object obj, int count)
        {
            StringBuilder sb = new StringBuilder();
            // A count of zero or below yields an empty string.
            for (int i = 0; i < count; i++)
            {
                sb.Append(obj);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Left
        /// </summary>
        public static string Left(object obj, int length)
        {
            string result = SafeString(obj);
            if (result.Length == 0)
                return "";
            // A negative length reaches Substring and throws ArgumentOutOfRangeException.
            if (length < result.Length)
                return result.Substring(0, length);
            return result;
        }

        /// <summary>
        /// Right
        /// </summary>
        internal static string Right(string obj, int length)
        {
            if (obj == null)
                throw new ArgumentException("Object cannot be null");
            // A negative length throws. A length of zero returns empty, and a length at or above
            // the string length returns the string itself.
            if (length < 0)
                throw new ArgumentException("Length cannot be zero");
            if (length == 0)
                return "";
            int i = obj.Length;
            if (length >= i)
                return obj;
            return obj.Substring(i - length, length);
        }

        /// <summary>
        /// Remove all odd characters
        /// </summary>
        internal static string OnlyAz(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            var allowedCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var result = new StringBuilder();
            foreach (var c in value)
            {
                // Uppercasing happens before TextCorrection, so lowercase accented letters are
                // mapped through their uppercase form. For example, 'é' becomes 'É', then 'E'.
                var s = c.ToString().ToUpper();
                s = TextCorrection(s);
                if (allowedCharacters.Contains(s))
                    result.Append(s);
            }
            return result.ToString();
        }

        /// <summary>
        /// Corrects a string by removing all diacritics
        /// </summary>
        /// <param name="value">the word to correct</param>
        internal static string TextCorrection(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            // The two strings are matched by position. A character added to one must get its
            // counterpart at the same index in the other.
            var diacritics = "¢£¥ª²³µ¹ºÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖ×ØÙÚÛÜÝÞßàáâãäåæçèéêëìíîïðñòóôõöøùúûüýþ";
            var replacements = "cFYa23u1oAAAAAAACEEEEIIIIDNOOOOOx0UUUUYpBaaaaaaaceeeeiiiionooooo0uuuuyp";
            var result = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                var s = value[i].ToString();
                // Every match is replaced by exactly one character, so the output length equals
                // the input length.
                if (diacritics.Contains(s))
                    result.Append(replacements[diacritics.IndexOf(value[i])]);
                else
                    result.Append(s);
            }

            return result.ToString();
        }

        /// <summary>
        /// Remove all odd and dutch diacritic characters
        /// </summary>
        internal static string OnlyAscii(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            var allowedCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz-0123456789";
            var result = new StringBuilder();
            foreach (var c in value)
            {
                var s = c.ToString();
                // Unlike OnlyAz, case is kept and '-' is allowed.
                s = TextCorrection(s);
                if (allowedCharacters.Contains(s))
                    result.Append(s);
            }
            return result.ToString();
        }

        internal static string XmlEncode(string xml)
        {
            // '&' must be replaced first. Otherwise the '&' inside the entities added by later
            // replacements would be escaped again.
            return xml.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        internal static string JsonEncode(string json)
        {
            // Only double quotes are escaped. Backslashes and control characters pass through
            // unchanged.
            return json.Replace(@"""", @"\""");
        }

        internal static string SqlEncode(string sql)
        {
            // Doubles each single quote. For example, O'Brien becomes O''Brien.
            return sql.Replace(@"'", @"''");
        }

        internal static string Embraced(string expression)
        {
            return Embraced(expression, '<');
        }

        internal static string Embraced(string expression, char code)
        {
            char c2 = code;
            // The four opening brackets get their closing partner. Any other character is used on
            // both sides, so '"' wraps as "x".
            switch (code)
            {
                case '(':
                    c2 = ')';
                    break;

                case '[':
                    c2 = ']';
                    break;

                case '{':
                    c2 = '}';
                    break;

                case '<':
                    c2 = '>';
                    break;
            }
            return $"{code}{expression}{c2}";
        }

        internal static string DQuoted(string expression)
        {
            return Embraced(expression, '"');
        }

        internal static string Quoted(string expression)
        {
            return Embraced(expression, '\'');
        }

        /// <summary>
        /// Fills a string according to the mask from a list.
        /// </summary>
        /// <param name="format">aaa ### - 0000</param>
        /// <param name="source">de waarden die ingevuld worden</param>
        /// <param name="splitter">de te vervangen waarden</param>
        /// <returns>aaa 010 - 0613</returns>
        public static string FormattedString(string format, string source, char splitter = '#')
        {
            // An empty format or an empty source yields an empty string.
            if (string.IsNullOrEmpty(format) || string.IsNullOrEmpty(source))
                return string.Empty;
            var result = new StringBuilder();
            var c = 0;
            // controleer eerst het opgegeven format, en eindig eventueel.
            foreach (char i in format)
            {
                if (i == splitter)
                {
                    // Output stops at the first placeholder with no source character left, and
                    // literal text after it is dropped. For example, "##-##" with "123" gives
                    // "12-3".
                    if (c >= source.Length)
                        break;
                    result.Append(source.Substring(c, 1));
                    c++;
                }
                else
                    result.Append(i);
            }

            return result.ToString();
        }

        /// <summary>
        /// Haalt elke regel uit een stream, vaak techniek om een resource te lezen
        /// </summary>
        /// <param name="stream">stream / resource</param>
        /// <returns>de inhoud / l</returns>
        internal static string[] StreamToArray(Stream stream)
        {
            // The StreamReader wraps the stream and is not disposed here.
            return StreamToArray(new StreamReader(stream));
        }

        /// <summary>
        /// Maakt van een reader een array
        /// </summary>
        internal static string[] StreamToArray(StreamReader reader)
        {
            var l = new List<string>();
            string line;
            // ReadLine strips line terminators, and a final terminator does not add an empty last
            // line.
            while ((line = reader.ReadLine()) != null)
                l.Add(line);
            return l.ToArray();
        }

        internal static string Scramble(string value)
        {
            Random rnd = new Random();
            // OrderBy is stable. Characters drawing an odd number come first and the rest follow,
            // each group in its original order. This uses its own Random, so setting
            // InternalGenerator.Rnd does not affect it.
            return new string(value.ToCharArray().OrderBy(s => (rnd.Next(2) % 2) == 0).ToArray());
        }

        #endregion Internal Methods

        #region Banking

        /// <summary>
        /// Deze routine maakt het internationale controlegetal van een banknr aan
        /// </summary>
        /// <param name="landcode">De twee letter code van het land in het keurmerk</param>
        /// <param name="bankcode">De bankcode uit het keurmerk</param>
        /// <param name="rekeningnummer">Het te controleren rekeningnummer</param>
        public static string ControleGetalIban(string landcode, string bankcode, string rekeningnummer)
        {
            // Order: bankcode as numbers, the account digits, the country as numbers, then "00".
            // For example, "NL" becomes "2321". The account must hold digits only.
            string het_gehele_reknr = iban_lettersnaarnummers(bankcode) + rekeningnummer + iban_lettersnaarnummers(landcode) + "00";

            int rest = 0;
            foreach (char cijfer in het_gehele_reknr)
                rest = (rest * 10 + (cijfer - '0')) % 97;

            // rest is 0..96, so the result is 2..98. The "00" format pads single digits, for
            // example 5 becomes "05".
            int controlegetal = (98 - rest);
            return controlegetal.ToString("00");
        }

        // Nadere omschrijving hoe het internationale-controlegetal wordt bepaald:

        // Pak het te controleren banknummer, bestaande uit de bankcode en het rekeningnummer.
        // Vul bankcode aan met voorloopnullen tot vier posities.
        // Vul banknummer aan met voorloopnullen tot 10 posities.
        // Elimineer extra aangebrachte punten en spaties.
        // Bepaal de positie in het alfabet van elke letter.
        // Vervang de letter door de positie in het alfabet plus 9.
        // Zet nu als extra cijferreeks de twee cijfers van het landnummer van NL achteraan.
        // Zet ook als cijferreeks twee nullen achteraan.
        // Het enorme rijtje cijfers is nu klaar.
        // Bereken de rest bij deling door 97.
        // Het controlegetal is 98 min deze rest.

        /// <summary>
        /// Zet alle letters in het opgegeven woord om in cijfers op basis van de alfabetische volgorde(Keurmerken banken)
        /// </summary>
        /// <param name="value">De te vertalen woord</param>
        private static string iban_lettersnaarnummers(string value)
        {
            StringBuilder result = new StringBuilder();
            string l = value.ToUpper();
            for (int i = 0; i < l.Length; i++)
            {
                // 'A' is 65, so A maps to 10 and Z to 35. The input is uppercased first and is
                // expected to contain letters only.
                int n = l[i] - 55;
                result.Append(n.ToString());
            }
            return result.ToString();
        }

        /// <summary>
        /// Controleert of een iban geldig is (modulo 97)
        /// </summary>
        /// <param name="iban">het te controleren iban</param>
        public static bool ValidateIban(string iban)
        {
            if (string.IsNullOrEmpty(iban))
                return false;
            // Uppercasing is needed before the letter offset of 55 is applied.
            iban = iban.ToUpper();
            if (!Regex.IsMatch(iban, "^[A-Z0-9 ]+$"))
                return false;
            iban = iban.Replace(" ", string.Empty);
            // The first four characters, country and check digits, are moved to the end, so
            // shorter input is rejected.
            if (iban.Length < 4)
                return false;
            string rearranged = iban.Substring(4, iban.Length - 4) + iban.Substring(0, 4);
            int offset = 55;
            var sb = new StringBuilder();
            foreach (char c in rearranged)
            {
                int n;
                if (char.IsLetter(c))
                    n = c - offset;
                else
                    n = int.Parse(c.ToString());
                sb.Append(n);
            }

            string digits = sb.ToString();
            // digits is never empty here, because rearranged holds at least four characters.
            int checksum = int.Parse(digits.Substring(0, 1));
            for (int i = 1; i < digits.Length; i++)
            {
                int v = int.Parse(digits.Substring(i, 1));
                checksum *= 10;
                checksum += v;
                // Taking mod 97 at every step keeps checksum below 970, well inside an int.
                checksum %= 97;
            }
            // A valid IBAN leaves remainder 1 under mod 97.
            return checksum == 1;
        }

        #endregion Banking
    }
}
