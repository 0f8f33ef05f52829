namespace GardaLia.Hotel.Dal.Enums {
    /// <summary>
    /// Причина удаления
    /// </summary>
    public enum BookingDeleteStatus {
        /// <summary>
        /// Не удалена
        /// </summary>
        None = 0,
        /// <summary>
        /// Удалена пользователем
        /// </summary>
        DeleteByUser = 1,
        /// <summary>
        /// Удалена клиентом
        /// </summary>
        DeleteByCustomer = 2
    }
}
