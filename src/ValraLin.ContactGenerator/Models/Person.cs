/*
 * Builds a person for the repository's language. First and last names are picked from its lists,
 * while prefix, suffix and phone numbers are generated per language. Initials and Username are
 * derived from the picked names.
 */
namespace ValraLin.ContactGenerator.Models
{
    #region Using Directives

    using Internal;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Een persoon
    /// </summary>
    public class Person
    {
        #region Private Constructors

        private Person(Repository repository)
        {
            Prefix = InternalGenerator.Prefix(repository.Language);
            FirstName = Repository.Pick(repository.FirstNames);
            LastName = Repository.Pick(repository.LastNames);
            // Initials and Username read FirstName and LastName, so those must be assigned first.
            // The tests expect the uppercased first letter, e.g. jan gives J.
            Initials = InternalGenerator.Initials(FirstName);
            Suffix = InternalGenerator.Suffix(repository.Language);
            PhoneNumber = InternalGenerator.PhoneNumber(repository.Language);
            MobileNumber = InternalGenerator.MobileNumber(repository.Language);
            // Per the tests, Müller and Joëlle give Muller plus four hex digits. That is the first
            // six ASCII letters of last name then first name, padded to ten characters.
            Username = Generator.Username(FirstName, LastName);
        }

        #endregion Private Constructors

        #region Public Properties

        public string Prefix { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public string Initials { get; }
        public string Suffix { get; }
        public string PhoneNumber { get; }
        public string MobileNumber { get; }
        public string Username { get; }

        #endregion Public Properties

        #region Internal Methods

        internal static Person Generate(Repository repository) => new Person(repository);

        internal static List<Person> Generate(Repository repository, int count) => Enumerable.Range(0, count).Select(i => Generate(repository)).ToList();

        #endregion Internal Methods
    }
}
