using System;

namespace GardaLia.Hotel.Dal.Interfaces {
    /// <summary>
    /// менеджер работы с шаблонами бронирования
    /// </summary>
    public interface ITemplateManager {
        /// <summary>
        /// возвращает учетный шаблон по дате его назначения
        /// </summary>
        /// <param name="startDate">дата от которой необходимо высчитывать шаблон</param>
        /// <returns> возвращает учетный шаблон с секцией питания и секцией цен </returns>
        ITemplateHeader GetTemplateByStartDate(DateTime startDate);
    }
}
