/*
 * Loads the word lists of one language from embedded text resources and holds them for the models,
 * which pick random entries from them. The resource folder is the name of the enum member. Each
 * Get builds a new Repository and reads every list again. Pick indexes the list with
 * InternalGenerator.GenNext(list.Length), so it relies on that value being below the list length.
 */
namespace ValraLin.ContactGenerator.Internal
{
    #region Using Directives

    using ContactGenerator.Enums;

    #endregion Using Directives

    /// <summary>
    /// Lijsten met gegevens van 1 taal
    /// </summary>
    internal class Repository
    {
        #region Private Constructors

        private Repository(Language language)
        {
            // For example, Language.UnitedStates reads resources named
            // ValraLin.ContactGenerator.Resources.UnitedStates.FirstNames.txt and so on for the
            // other six lists.
            var folder = language.ToString();
            Language = language;
            FirstNames = Resources.Array("FirstNames", folder);
            LastNames = Resources.Array("LastNames", folder);
            Streets = Resources.Array("Streets", folder);
            Cities = Resources.Array("Cities", folder);
            Banks = Resources.Array("Banks", folder);
            Domains = Resources.Array("Domains", folder);
            Colors = Resources.Array("Colors", folder);
        }

        #endregion Private Constructors

        #region Internal Properties

        internal Language Language { get; }
        internal string[] FirstNames { get; }
        internal string[] LastNames { get; }
        internal string[] Streets { get; }
        internal string[] Cities { get; }

        /// <summary>
        /// bank name;bank code
        /// </summary>
        internal string[] Banks { get; }

        internal string[] Domains { get; }
        internal string[] Colors { get; }

        #endregion Internal Properties

        #region Internal Methods

        /// <summary>
        /// Maakt de repository van een taal aan
        /// </summary>
        internal static Repository Get(Language language) => new Repository(language);

        /// <summary>
        /// Kiest een willekeurige regel uit een lijst
        /// </summary>
        internal static string Pick(string[] list) => list[InternalGenerator.GenNext(list.Length)];

        #endregion Internal Methods
    }
}
