/*
 * Builds a random address for the repository's language. Street and city are picked from its lists
 * and the house number and suffix come from Generator. The zip code format and the country name
 * depend on the language. The count overload repeats the single build into a list.
 */
namespace ValraLin.ContactGenerator.Models
{
    #region Using Directives

    using Enums;
    using Internal;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Een adres
    /// </summary>
    public class Address
    {
        #region Private Constructors

        private Address(Repository repository)
        {
            Street = Repository.Pick(repository.Streets);
            // The tests expect Number(min, max) to exclude max, so house numbers run from 1 to
            // 499.
            Housenumber = Generator.Number(1, 500);
            HousenumberExt = Generator.HousenumberExt();
            ZipCode = CreateZipCode(repository.Language);
            City = Repository.Pick(repository.Cities);
            Country = InternalGenerator.Country(repository.Language);
        }

        #endregion Private Constructors

        #region Public Properties

        public string Street { get; }
        public int Housenumber { get; }
        public string HousenumberExt { get; }
        public string ZipCode { get; }
        public string City { get; }
        public string Country { get; }

        #endregion Public Properties

        #region Internal Methods

        internal static Address Generate(Repository repository) => new Address(repository);

        /// <summary>
        /// A count of zero gives an empty list, and a negative count makes Enumerable.Range throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static List<Address> Generate(Repository repository, int count) => Enumerable.Range(0, count).Select(i => Generate(repository)).ToList();

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Maakt een postcode (per taal)
        /// </summary>
        /// <returns>1234 AB</returns>
        private static string CreateZipCode(Language language)
        {
            // Dutch codes are four digits without a leading zero, a space and two capitals, e.g.
            // 1234 AB. Belgian codes are the four digits alone. American codes are five digits,
            // and the tests allow these to start with zero.
            switch (language)
            {
                case Language.Netherlands:
                    return $"{Generator.Numbers(4, false)} {Generator.ZipCodeExt()}";

                case Language.Belgium:
                    return Generator.Numbers(4, false);

                case Language.UnitedStates:
                    return Generator.Numbers(5);
            }
            // Reached only for a Language value outside the three named members, and it gives an
            // empty zip code.
            return string.Empty;
        }

        #endregion Private Methods
    }
}
