/*
 * Builds a bank account by picking a "name;code" line from the repository's Banks list. The name
 * becomes Bank and the code goes into the IBAN, while the account number comes from its own call
 * and depends only on the language.
 */
namespace ValraLin.ContactGenerator.Models
{
    #region Using Directives

    using Internal;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Een bankrekening
    /// </summary>
    public class BankAccount
    {
        #region Private Constructors

        private BankAccount(Repository repository)
        {
            // An entry without a semicolon leaves bank[1] out of range and throws
            // IndexOutOfRangeException.
            var bank = Repository.Pick(repository.Banks).Split(';');
            Bank = bank[0];
            AccountNumber = InternalGenerator.AccountNumber(repository.Language);
            Iban = InternalGenerator.Iban(bank[1], repository.Language);
        }

        #endregion Private Constructors

        #region Public Properties

        public string Bank { get; }
        public string AccountNumber { get; }
        public string Iban { get; }

        #endregion Public Properties

        #region Internal Methods

        internal static BankAccount Generate(Repository repository) => new BankAccount(repository);

        internal static List<BankAccount> Generate(Repository repository, int count) => Enumerable.Range(0, count).Select(i => Generate(repository)).ToList();

        #endregion Internal Methods
    }
}
