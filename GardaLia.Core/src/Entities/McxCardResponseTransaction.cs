using System;
using GardaLia.Core.Enums;

namespace GardaLia.Core.Entities
{
    /// <summary>
    /// Reply from the card terminal for one transaction.
    /// </summary>
    public class McxCadResponseTransaction
    {
        /// <summary>
        /// Detail and seller start non-null so callers can fill them directly.
        /// </summary>
        public McxCadResponseTransaction()
        {
            ResponseTransactionDetail = new McxCadResponseTransactionDetail();
            SellerInfo = new PayerInfo();
        }

        public string DocumentNumber { get; set; }

        public PayerInfo SellerInfo{ get; set; }

        public McxCadFunction Function { get; set; }

        /// <summary>
        /// Physical response status obtained from device
        /// </summary>
        public McxCadResponseStatus Response { get; set; }

        /// <summary>
        /// Result of operation. 
        /// </summary>
        public McxCadTransactionResult TransactionResult { get; set; }

        /// <summary>
        /// Kept as a raw int, with no enum mapping.
        /// </summary>
        public int TransactionType { get; set; }

        /// <summary>
        /// Ticket number assigned to this transaction.
        /// </summary>
        public long Ticket { get; set; }

        public McxCadResponseTransactionDetail ResponseTransactionDetail { get; set; }
    }

    /// <summary>
    /// Card and authorization data returned with the terminal reply.
    /// </summary>
    public class McxCadResponseTransactionDetail
    {
        /// <summary>
        /// Can be used as proof of success/failed sale transaction
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// Potential error description recived from server
        /// </summary>
        public string ServerMessage { get; set; }

        /// <summary>
        /// Id of merchant that has accepted a transaction
        /// </summary>
        public string Mid { get; set; }

        /// <summary>
        /// Number of card used in transaction
        /// </summary>
        public string CardNumber { get; set; }

        public DateTime Date { get; set; }

        public string CardsetName { get; set; }

        /// <summary>
        /// Code of reader used to chekin and checkout
        /// </summary>
        public string ReaderUsedToCardRead { get; set; }

        /// <summary>
        /// Id of terminal used to operation
        /// </summary>
        public long TerminalId { get; set; }

        /// <summary>
        /// Current authorization message  
        /// </summary>
        public long AuthorizationMessage { get; set; }

        /// <summary>
        /// Source of confirmation of transaction: card, dial or terminal
        /// </summary>
        public string AuthorizationCodeSource { get; set; }

        /// <summary>
        /// Total amount of payment
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Currency code used to payment
        /// </summary>
        public string TransactionCurrency { get; set; }

        /// <summary>
        /// May differ from TransactionCurrency when the card is charged in another currency.
        /// </summary>
        public string TerminalCurrency { get; set; }

        /// <summary>
        /// How the cardholder was verified for this transaction.
        /// </summary>
        public McxCardholderAuthorization CardholderAuth { get; set; }

        /// <summary>
        /// Raw card and terminal values kept as strings for receipts and records.
        /// </summary>
        public string Atc { get; set; }

        public string Tc { get; set; }

        public string Aid { get; set; }

        public string Tvr { get; set; }

        public string Tsi { get; set; }

        /// <summary>
        /// Bonus points reported for prepaid cards.
        /// </summary>
        public long PrepaidBonusPoints { get; set; }

        /// <summary>
        /// Id of response
        /// </summary>
        public long ReferenceNumber { get; set; }

        /// <summary>
        /// Encrypted card number
        /// </summary>
        public string EncryptedPan { get; set; }
    }
}
