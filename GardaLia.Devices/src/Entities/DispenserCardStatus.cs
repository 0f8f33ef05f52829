using GardaLia.Devices.Enums;

namespace GardaLia.Devices.Entities
{
    /// <summary>
    /// Informacje na temat pojemnika tokenów.
    /// </summary>
    public class DispenserCardStatus
    {
        /// <summary>
        /// All three statuses start as Unknow until a device fills them in.
        /// </summary>
        public DispenserCardStatus()
        {
            BinStatus = DispenserCardBin.Unknow;
            StackerStatus = DispenserCardStacker.Unknow;
            PositionStatus = DispenserCardPosition.Unknow;
        }

        /// <summary>
        /// Internal, so only this assembly can build a status with real values.
        /// </summary>
        internal DispenserCardStatus(DispenserCardBin cardBin, DispenserCardStacker cardStacker, DispenserCardPosition cardPosition)
        {
            BinStatus = cardBin;
            StackerStatus = cardStacker;
            PositionStatus = cardPosition;
        }

        /// <summary>
        /// Status pojemnika tokenów.
        /// </summary>
        public DispenserCardBin BinStatus { get; private set; }

        /// <summary>
        /// Status magazynka tokenów.
        /// </summary>
        public DispenserCardStacker StackerStatus { get; private set; }

        /// <summary>
        /// Status pozycji w której znajduje się token.
        /// </summary>
        public DispenserCardPosition PositionStatus { get; private set; }
    }
}
