/*
 * Carries a card read to CardRead handlers: the card data, which DispenserCrt571 never leaves
 * null, and the resulting locker status.
 */
using System;
using GardaLia.Devices.Enums;
using GardaLia.Core.Entities;

namespace GardaLia.Devices.EventArguments
{
    public class DispenserCardReadEventArgs : EventArgs
    {
        public DispenserCardReadEventArgs(CardInfo cardInfo, LockerStatus status)
        {
            CardInfo = cardInfo;
            Status = status;
        }

        public CardInfo CardInfo { get; private set; }
        public LockerStatus Status { get; private set; }
    }
}
