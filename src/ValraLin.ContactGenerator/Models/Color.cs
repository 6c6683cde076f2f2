/*
 * Returns count color names from the language's list, each picked on its own, so the same name can
 * appear more than once.
 */
namespace ValraLin.ContactGenerator.Models
{
    #region Using Directives

    using Internal;
    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Kleurnamen
    /// </summary>
    internal static class Color
    {
        #region Internal Methods

        internal static List<string> Generate(Repository repository, int count) => Enumerable.Range(0, count).Select(i => Repository.Pick(repository.Colors)).ToList();

        #endregion Internal Methods
    }
}
