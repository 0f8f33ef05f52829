namespace GardaLia.Hotel.Dal {
    /// <summary>
    /// Module codes start at 1. Keep existing numbers unchanged when adding modules so that stored
    /// values keep their meaning.
    /// </summary>
    public enum ModuleEnumerator {
        /// <summary>
        /// Администрирование
        /// </summary>
        Administration = 1,
        /// <summary>
        /// Справочники
        /// </summary>
        Dictionary = 2,
        /// <summary>
        /// Бронирование
        /// </summary>
        Booking = 3,
    }
}
