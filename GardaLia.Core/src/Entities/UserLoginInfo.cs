namespace GardaLia.Core.Entities
{
    /// <summary>
    /// What the login form holds: login, password and the chosen connection profile.
    /// </summary>
    public class UserLoginInfo
    {
        public string Login { get; set; }

        public string Password { get; set; }

        public int SelectedConnectionId { get; set; }
    }
}
