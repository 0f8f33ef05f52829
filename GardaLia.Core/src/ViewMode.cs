namespace GardaLia.Core
{
    /// <summary>
    /// Represent mode of a command
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero is not a named mode.
        /// </summary>
        Unknow = 1,
        Create = 2,
        Update = 3,
        Preview = 4
    }
}
