/*
 * One class serves two roles: card types read from CreditCards.txt, whose Number stays null, and
 * generated cards. Generate asks Library.Instance for a type and fills Number through
 * InternalGenerator.CreditCardCreate from that type's prefix and length.
 */
namespace ValraLin.ContactGenerator.Models
{
    #region Using Directives

    using Internal;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Een creditcard
    /// </summary>
    public class CreditCard
    {
        #region Private Constructors

        private CreditCard(string name, string prefix, int length, string number = null)
        {
            Name = name;
            Prefix = prefix;
            Length = length;
            Number = number;
        }

        #endregion Private Constructors

        #region Public Properties

        public string Name { get; }
        public string Prefix { get; }
        public int Length { get; }
        public string Number { get; }

        #endregion Public Properties

        #region Internal Methods

        /// <summary>
        /// Leest een soort creditcard uit een regel van CreditCards.txt
        /// </summary>
        /// <param name="line">name;prefix;length</param>
        internal static CreditCard FromResource(string line)
        {
            var parts = line.Split(';');
            // For a line "Name;12;16" this gives Prefix "12" and Length 16. Fewer than three parts
            // throws IndexOutOfRangeException, and a non-numeric length throws FormatException.
            return new CreditCard(parts[0], parts[1], int.Parse(parts[2]));
        }

        internal static CreditCard Generate()
        {
            var card = Library.Instance.GetCreditCard();
            // The tests remove spaces from Number before checking its prefix and length, so it may
            // hold grouping spaces.
            return new CreditCard(card.Name, card.Prefix, card.Length, InternalGenerator.CreditCardCreate(card.Prefix, card.Length));
        }

        internal static List<CreditCard> Generate(int count) => Enumerable.Range(0, count).Select(i => Generate()).ToList();

        #endregion Internal Methods
    }
}
