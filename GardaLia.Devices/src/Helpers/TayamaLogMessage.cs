/*
 * Holds the Polish log text for each step of a Tayama card encoder session, and each step's text
 * names the reader library function that step calls. Messages ending in "..." are format strings.
 * TayamaCr01 fills them with string.Format and passes them to GetLockerResult, which appends OK or
 * an error code straight after the dots. The separator line and the invalid-password line are
 * written to the log as they stand.
 */
namespace GardaLia.Devices.Helpers
{
    public class TayamaLogMessage
    {
        /// <summary>
        /// Written first by each card operation in TayamaCr01, so every port session starts a new
        /// block in the log.
        /// </summary>
        public const string TransmissionStart = "<------------------------------------------------------------------>";

        /// <summary>
        /// {0} receives Config.ComPort from OpenCom and CloseCom.
        /// </summary>
        public const string OpenComPort = "Otwieranie portu COM{0} (u_ComSet)...";
        public const string CloseComPort = "Zamknięcie portu COM{0} (u_ComClose)...";

        public const string InitCardIssue = "Zapis karty inicjalizacyjnej (u_E555_Write24)...";
        /// <summary>
        /// Date placeholders are filled by string.Format, so dates appear in the current culture's
        /// default DateTime text.
        /// </summary>
        public const string IssueClockCard = "Zapis karty czasu (u_E555_Write24) PARAMETERS: CLOCK_DATE='{0}'...";
        public const string IssueRoomSettingsCard = "Zapis karty adresu pokoju (u_E555_Write24) PARAMETERS: BUILDING='{0}', FLOOR='{1}', ROOM='{2}'...";
        public const string IssueGuestCard = "Zapis karty pokoju gościa (u_E555_Write24) PARAMETERS: BUILDING='{0}', FLOOR='{1}', ROOM='{2}', CHECK_IN_DATE='{3}', CHECK_OUT_DATE='{4}'...";
        public const string IssueEmergencyCard = "Zapis karty dostępu awaryjnego (u_E555_Write24) PARAMETERS: DATE_FROM='{0}', DATE_TO='{1}'...";
        public const string IssueFloorCard = "Zapis karty piętra (u_E555_Write24) PARAMETERS: DATE_FROM='{0}', DATE_TO='{1}', BUILIDING='{2}' FLOOR_FROM='{3}', FLOOR_TO='{4}'...";

        public const string InitCardLocker = "Inicjalizacja programatora (u_CheckReader) PARAMETERS: HOTEL_KEY='{0}'...";
        public const string CheckIssueCardPassword = "Sprawdzenie kodu autoryzacji karty dostępu (u_E555_CheckPsw)...";
        public const string CheckIssueOrginCardPassword = "Sprwadzanie kodu autoryzacji dla fabrycznie nowej karty dostępu (u_E555_CheckPsw)...";
        public const string ChangeIssueCardPassword = "Ustawienie kodu autoryzacji karty dostępu zdefiniowanego w systemie (u_E555_SetPsw)...";
        /// <summary>
        /// Has no trailing dots because CheckIssueCardPassword writes it on its own after the
        /// factory-password check fails, not through GetLockerResult.
        /// </summary>
        public const string InvalidCardPassword = "Karta dostępu ma inny kod autoryzacyjny niż przypisany w systemie";

        public const string ReadCard = "Odczyt karty pokoju (u_E555_Read24)...";
        public const string CancelCard = "Usuwanie danych karty (u_E555_Write24)...";
    }
}
