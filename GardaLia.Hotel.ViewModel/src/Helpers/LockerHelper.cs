using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;

namespace GardaLia.Hotel.ViewModel.Helpers
{
    /// <summary>
    /// Card types the locker screen can issue, their names and the log lines the screen shows.
    /// </summary>
    public static class LockerHelper
    {
        /// <summary>
        /// The card types LockerIssueCardViewModel issues, in the order they are offered.
        /// </summary>
        private static readonly CardType[] IssuedCardTypes =
            {
                CardType.GuestCard, CardType.InitCard, CardType.ClockCard,
                CardType.RoomSettingsCard, CardType.FloorCard, CardType.EmergencyCard
            };

        /// <summary>
        /// One item per issued card type: the id is the enum value, the name its description.
        /// </summary>
        public static IEnumerable<BaseEntity<int>> CardTypes
        {
            get { return IssuedCardTypes.Select(c => new BaseEntity<int> { Id = (int)c, Name = GetCardName(c) }); }
        }

        /// <summary>
        /// The card type's Description attribute, or its enum name when it has none.
        /// </summary>
        public static string GetCardName(CardType cardType)
        {
            var field = typeof(CardType).GetField(cardType.ToString());
            var description = field == null
                                  ? null
                                  : (DescriptionAttribute)System.Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : cardType.ToString();
        }

        public static string GetIssueCardLogMessage(CardType cardType)
        {
            return string.Format("{0} has been written to the card.", GetCardName(cardType));
        }

        /// <summary>
        /// Describes a card that was read: its type, where it opens and when; the building and
        /// room names are those whose lock numbers match the card, several joined by commas.
        /// </summary>
        public static string GetReadCardLogMessage(CardInfo cardInfo, IList<string> buildingNames, IList<string> roomNames)
        {
            var message = new StringBuilder();
            message.AppendLine(string.Format("Card: {0}", GetCardName(cardInfo.CardType)));
            message.AppendLine(string.Format("Card id: {0}", cardInfo.CardId));
            message.AppendLine(string.Format("Building: {0} ({1})", string.Join(", ", buildingNames), cardInfo.LockerBuilding));
            message.AppendLine(string.Format("Floor: {0} - {1}", cardInfo.LockerFloor, cardInfo.FloorTo));
            message.AppendLine(string.Format("Room: {0} ({1})", string.Join(", ", roomNames), cardInfo.LockerRoom));
            message.AppendLine(string.Format("Valid: {0:g} - {1:g}", cardInfo.DateFrom, cardInfo.DateTo));
            return message.ToString();
        }
    }
}
