using System.Collections.Generic;
using GardaLia.Hotel.Dal.Dto;

namespace GardaLia.Hotel.Dal.Interfaces {
    /// <summary>
    /// сервис загрузки шаблонов из основной БД
    /// </summary>
    public interface ITemplateService {

        /// <summary>
        /// возвращает все учетные шаблоны с У-зонами
        /// </summary>
        IEnumerable<ITemplateHeader> GetTemplates();
    }
}
