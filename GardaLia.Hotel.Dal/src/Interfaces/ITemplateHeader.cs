using System;
using System.Collections.Generic;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.Dal.Interfaces {
    /// <summary>
    /// класс учетного шаблона
    /// </summary>
    public interface ITemplateHeader {

        /// <summary>
        /// следующий шаблон
        /// </summary>
        ITemplateHeader NextTemplate { get; }

        /// <summary>
        /// секция питания
        /// </summary>
        TemplateMealHeader TemplateMealHeader { get; }

        /// <summary>
        /// тип скидки из настроек шаблона
        /// </summary>
        TemplateCustomerDiscountType DiscountType { get; }

        /// <summary>
        /// список типов номеров в шаблоне
        /// </summary>
        IList<TemplateRoomStandard> TemplateRoomStandards { get; }

        /// <summary>
        /// список доп услуг в шаблоне
        /// </summary>
        IList<TemplateExtraService> TemplateServices { get; }

        /// <summary>
        /// идентификатор
        /// </summary>
        int Id { get; }

        /// <summary>
        /// название
        /// </summary>
        string Name { get; }

        /// <summary>
        /// флаг новерсии шаблона возможно устарело
        /// </summary>
        bool ReplaceIfNewer { get; }

        /// <summary>
        /// можно ли вводить цену вручную
        /// </summary>
        bool IsPriceOpen { get; }

        /// <summary>
        /// задавать ли цену из шаблона по умолчанию
        /// </summary>
        bool IsLockPrice { get; }

        /// <summary>
        /// отображать ли шаблон по умолчанию
        /// </summary>
        bool IsDefault { get; }

        /// <summary>
        /// дата с которой доступен шаблон
        /// </summary>
        DateTime? AllowFrom { get; }

        /// <summary>
        /// дата по которую доступен шаблон
        /// </summary>
        DateTime? AllowTo { get; }
    }
}
