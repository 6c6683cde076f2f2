namespace ValraLin.ContactGenerator.Enums
{
    /// <summary>
    /// Taal / land van de gegenereerde gegevens
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Member names are also resource folder names, so renaming one changes which files are
        /// loaded.
        /// </summary>
        Netherlands,
        Belgium,
        UnitedStates
    }
}
