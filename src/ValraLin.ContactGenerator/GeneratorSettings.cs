/*
 * Holds one mutable Language setting, which the constructor sets to Language.Netherlands.
 */
namespace ValraLin.ContactGenerator
{
    #region Using Directives

    using Enums;

    #endregion Using Directives

    /// <summary>
    /// Settings for the generator
    /// </summary>
    internal class GeneratorSettings
    {
        #region Public Constructors

        public GeneratorSettings()
        {
            // Any instance built without setting Language uses Netherlands.
            this.Language = Language.Netherlands;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Taal / land
        /// </summary>
        public Language Language { get; set; }

        #endregion Public Properties
    }
}
