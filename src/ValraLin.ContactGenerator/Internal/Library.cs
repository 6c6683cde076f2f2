/*
 * A lazily built singleton that, on the first read of Instance, loads the shared resource data
 * once: one Repository per supported language, the lorem ipsum word list and the credit card
 * definitions. Generator's constructor looks up its Repository in Dictionary by language.
 * InternalGenerator.LoremIpsum reads LorumIpsum. GetCreditCard draws from CreditCards using the
 * shared random source.
 */
namespace ValraLin.ContactGenerator.Internal
{
    #region Using Directives

    using ContactGenerator.Enums;
    using ContactGenerator.Models;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    #endregion Using Directives

    /// <summary>
    /// Bibliotheek met lijsten met gegevens
    /// </summary>
    internal class Library
    {
        #region Private Fields

        private static Library _instance;

        #endregion Private Fields

        #region Internal Fields

        internal static Assembly ResourcesAssembly;

        #endregion Internal Fields

        #region Public Constructors

        private Library()
        {
            // Only fills ResourcesAssembly when nothing has set it yet, so a value assigned before
            // the first Instance access is kept.
            if (ResourcesAssembly == null)
                ResourcesAssembly = Assembly.GetAssembly(typeof(Library));
            // Only these three languages get an entry, so the Dictionary indexer throws
            // KeyNotFoundException for any other Language value.
            Dictionary = new Dictionary<Language, Repository>
            {
                // 1 repository aanmaken per taal
                { Language.Netherlands, Repository.Get(Language.Netherlands) },
                { Language.Belgium, Repository.Get(Language.Belgium) },
                { Language.UnitedStates, Repository.Get(Language.UnitedStates) }
            };
            LorumIpsum = Resources.Array("Lorum", "General");
            CreditCards = new List<CreditCard>();
            foreach (var s in Resources.Enumerable("CreditCards", "General"))
            {
                CreditCards.Add(ValraLin.ContactGenerator.Models.CreditCard.FromResource(s));
            }
        }

        #endregion Public Constructors

        #region Internal Properties

        internal string[] LorumIpsum { get; }
        internal List<ValraLin.ContactGenerator.Models.CreditCard> CreditCards { get; }

        #endregion Internal Properties

        #region Public Properties

        /// <summary>
        /// The first access runs the constructor. Every later access returns that same object, so
        /// resources load only once.
        /// </summary>
        public static Library Instance => _instance ?? (_instance = new Library());

        public Dictionary<Language, Repository> Dictionary { get; }

        #endregion Public Properties

        #region Public Methods

        public CreditCard GetCreditCard()
        {
            // GenNext(Count) yields 0 to Count-1. With an empty list Random.Next(0) returns 0, and
            // indexing element 0 throws ArgumentOutOfRangeException.
            return CreditCards[InternalGenerator.GenNext(CreditCards.Count)];
        }

        #endregion Public Methods
    }
}
