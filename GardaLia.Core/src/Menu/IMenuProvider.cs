namespace GardaLia.Core.Menu
{
    /// <summary>
    /// Represent an interface to provide the main menu.
    /// </summary>
    public interface IMenuProvider
    {
        /// <summary>
        /// Get the main menu.
        /// </summary>
        /// <param name="userId">User id</param>
        /// <returns>Main menu</returns>
        MainMenu GetMenu(int userId);
    }
}
