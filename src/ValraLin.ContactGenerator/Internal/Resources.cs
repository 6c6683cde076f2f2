namespace ValraLin.ContactGenerator.Internal
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Leest de tekstbestanden die onder Resources/ in de assembly zitten
    /// </summary>
    internal static class Resources
    {
        #region Internal Methods

        /// <summary>
        /// De niet-lege regels van Resources/{folder}/{name}.txt
        /// </summary>
        internal static string[] Array(string name, string folder) => Enumerable(name, folder).ToArray();

        /// <summary>
        /// De niet-lege regels van Resources/{folder}/{name}.txt
        /// </summary>
        internal static IEnumerable<string> Enumerable(string name, string folder)
        {
            // The resource name depends on the assembly's root namespace and folder; a missing
            // file yields a null stream.
            using (var stream = Library.ResourcesAssembly.GetManifestResourceStream($"ValraLin.ContactGenerator.Resources.{folder}.{name}.txt"))
                return General.StreamToArray(stream).Where(line => line.Trim().Length > 0);
        }

        #endregion Internal Methods
    }
}
