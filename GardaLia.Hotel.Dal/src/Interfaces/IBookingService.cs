namespace GardaLia.Hotel.Dal.Interfaces {
    /// <summary>
    /// интерфейс для сервиса бронирования
    /// </summary>
    public interface IBookingService {

        /// <summary> Загружает бронь из шаблона
        /// </summary>
        /// <param name="templateId"> идентификатор шаблона</param>
        void LoadFromTemplate(int templateId);
    }
}
