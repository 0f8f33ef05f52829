using System;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Devices;
using GardaLia.Devices.Enums;
using GardaLia.Devices.Lockers.Tayama;
using Xunit;

namespace GardaLia.Tests.Devices
{
    /// <summary>
    /// The kiosk's parts that run here: the locker named in appSettings and the CRT-571
    /// dispenser. Its payment terminal finds no peer at the address given and its scanner reads
    /// no barcode here, so those paths are not run.
    /// </summary>
    [Collection("Devices")]
    public class SelfCheckInTerminalTests
    {
        [Fact]
        public void SelfCheckInTerminalIssuesAGuestCardWithTheConfiguredLockerAndForwardsTheEmptyStacker()
        {
            DeviceStandIns.LeaveWorkersRunning();
            DeviceStandIns.SetAppSettings(("lockerType", "TayamaCR01"), ("lockerAuthKey", "123"), ("lockerBaudRate", "9600"), ("lockerCom", "5"));
            DeviceStandIns.FillStacker(1);
            DeviceStandIns.PutBlankCard(DeviceStandIns.TayamaCard);
            var emptyStackerReports = 0;

            var terminal = new SelfCheckInTerminal(6, "127.0.0.1");
            terminal.DispenserNoCardInStacker += (s, e) => emptyStackerReports++;
            var guest = new CardInfo(CardType.GuestCard) { LockerBuilding = 2, LockerFloor = 1, LockerRoom = 7, DateFrom = DateTime.Today, DateTo = DateTime.Today.AddDays(2) };

            Assert.True(terminal.IssueGuestCard(guest));
            Assert.Equal(DispenserCardPosition.CardInGate, terminal.GetDispenserCardStatus().PositionStatus);
            var locker = Assert.IsType<TayamaCr01>(LockerFactory.GetLocker());
            Assert.True(locker.ReadGuestCard(out var card).IsOk);
            Assert.Equal((2, 1, 7), (card.LockerBuilding, card.LockerFloor, card.LockerRoom));

            terminal.EjectCardToBin();
            Assert.Equal(DispenserCardPosition.NoCard, terminal.GetDispenserCardStatus().PositionStatus);
            Assert.False(terminal.IssueGuestCard(guest));
            Assert.Equal(1, emptyStackerReports);
        }
    }
}
