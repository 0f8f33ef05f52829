/*
 * Stand-in for the LOB Mifare encoder libraries ICDLL.dll and IccDllExt.dll (used by
 * GardaLia.Devices.Lockers.LobMifare). Built twice from this file: without defines it is
 * ICDLL.dll (OpenPort, ClosePort, _beep, CancelCard, IssueCard); with -DICCDLLEXT it is
 * IccDllExt.dll (ReadCardEx).
 *
 * The card on the reader is the file lob-mifare.card (see devicestate.h): no file means no card,
 * an empty file is a blank card, otherwise the file holds the card text IssueCard was given
 * (building, floor and room as three digits each, then two yyMMddHHmm stamps). Every card has
 * the serial number CARD_ID.
 *
 * The two libraries load apart, so ReadCardEx does not see whether ICDLL opened the port.
 *
 * Results: OpenPort 0 for COM1..COM16, 14 (no reader) otherwise; IssueCard and CancelCard 0, or
 * ERR_PORT when the port is not open, ERR_NO_CARD when no card lies on the reader; ReadCardEx
 * sets its return value to 0 and fills the fields, 7 for a blank card, or the error codes above.
 */
#include <pthread.h>
#include <stdint.h>
#include "devicestate.h"

#define CARD_FILE "lob-mifare.card"
#define CARD_ID 0x04A1B2C3D4E5F6LL
#define CARD_TEXT_LENGTH 29
#define ERR_PORT 21
#define ERR_NO_CARD 22
#define EMPTY_CARD 7

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

#ifndef ICCDLLEXT

static int port_open;

STUB_EXPORT unsigned char OpenPort(unsigned char comNumber)
{
    if (comNumber < 1 || comNumber > 16)
        return 14;
    pthread_mutex_lock(&lock);
    port_open = 1;
    pthread_mutex_unlock(&lock);
    return 0;
}

STUB_EXPORT void ClosePort(void)
{
    pthread_mutex_lock(&lock);
    port_open = 0;
    pthread_mutex_unlock(&lock);
}

STUB_EXPORT void _beep(void)
{
}

/* Writes cardInfo[1..cardInfo[0]] to the card; the duplicate flag changes nothing here. */
STUB_EXPORT int IssueCard(const unsigned char *cardInfo, int duplicate)
{
    unsigned char card[64];
    int result;

    (void)duplicate;
    pthread_mutex_lock(&lock);
    if (!port_open)
        result = ERR_PORT;
    else if (state_read(CARD_FILE, card, sizeof card) < 0)
        result = ERR_NO_CARD;
    else
        result = state_write(CARD_FILE, cardInfo + 1, cardInfo[0]) == 0 ? 0 : ERR_NO_CARD;
    pthread_mutex_unlock(&lock);
    return result;
}

/* Blanks the card. */
STUB_EXPORT unsigned char CancelCard(void)
{
    unsigned char card[64];
    unsigned char result;

    pthread_mutex_lock(&lock);
    if (!port_open)
        result = ERR_PORT;
    else if (state_read(CARD_FILE, card, sizeof card) < 0)
        result = ERR_NO_CARD;
    else
        result = state_write(CARD_FILE, card, 0) == 0 ? 0 : ERR_NO_CARD;
    pthread_mutex_unlock(&lock);
    return result;
}

#else

/* Reads a decimal field of the given width. */
static unsigned long long field(const unsigned char *text, int width)
{
    char digits[16];

    memcpy(digits, text, (size_t)width);
    digits[width] = '\0';
    return strtoull(digits, NULL, 10);
}

/* Reads the card: building, floor and room, and the two dates as yyMMddHHmm numbers. */
STUB_EXPORT int64_t ReadCardEx(int *buildingNo, int *floorNo, int *roomNo,
                               uint32_t *dateFrom, uint32_t *dateTo, unsigned char *returnValue)
{
    unsigned char card[64];
    long length;

    pthread_mutex_lock(&lock);
    length = state_read(CARD_FILE, card, sizeof card);
    pthread_mutex_unlock(&lock);

    if (length < 0)
    {
        *returnValue = ERR_NO_CARD;
        return 0;
    }

    if (length < CARD_TEXT_LENGTH)
    {
        *returnValue = EMPTY_CARD;
        return CARD_ID;
    }

    *buildingNo = (int)field(card, 3);
    *floorNo = (int)field(card + 3, 3);
    *roomNo = (int)field(card + 6, 3);
    *dateFrom = (uint32_t)field(card + 9, 10);
    *dateTo = (uint32_t)field(card + 19, 10);
    *returnValue = 0;
    return CARD_ID;
}

#endif
