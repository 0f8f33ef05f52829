namespace GardaLia.Hotel.Dal.Enums {
    /// <summary>
    /// тип цены услуги
    /// </summary>
    public enum CountingType {
        /// <summary>
        /// За номер
        /// </summary>
        RoomPrice = 0,
        /// <summary>
        /// Дополнительная услуга
        /// </summary>
        ExtraService = 1
    }
}
