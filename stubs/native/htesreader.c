/*
 * Stand-in for HTESReader.dll, the Tayama CR01 encoder library (used by
 * GardaLia.Devices.Lockers.Tayama.TayamaCr01): u_ComSet, u_ComClose, u_CheckReader,
 * u_E555_CheckPsw, u_E555_SetPsw, u_E555_Write24 and u_E555_Read24.
 *
 * The card on the reader is the file tayama-cr01.card (see devicestate.h): no file means no
 * card; otherwise it holds the card's 3-byte password and its 24 data bytes. A shorter file
 * (an empty one, say) is a factory-new card: password FF FF FF, data all zero.
 *
 * Every call returns 83 on success, as the reader does. Errors: ERR_PORT when the call names a
 * port u_ComSet did not open, ERR_NO_CARD when no card lies on the reader, ERR_PASSWORD when the
 * password does not match the card's, ERR_LOCKED when a card is read or written before its
 * password was checked on this opening of the port.
 */
#include <pthread.h>
#include "devicestate.h"

#define CARD_FILE "tayama-cr01.card"
#define PASSWORD_LENGTH 3
#define DATA_LENGTH 24
#define OK 83
#define ERR_PORT 1
#define ERR_NO_CARD 2
#define ERR_PASSWORD 3
#define ERR_LOCKED 4

/* Layout of the port data the caller hands over: port number, then 24 bytes for a read. */
#pragma pack(push, 1)
typedef struct
{
    short sComport;
    unsigned char ucReturn[DATA_LENGTH];
} ComData;
#pragma pack(pop)

typedef struct
{
    unsigned char password[PASSWORD_LENGTH];
    unsigned char data[DATA_LENGTH];
} Card;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int open_port;
static int unlocked;

/* Loads the card on the reader; returns 0 when there is none. */
static int load_card(Card *card)
{
    unsigned char buf[PASSWORD_LENGTH + DATA_LENGTH];
    long length = state_read(CARD_FILE, buf, sizeof buf);

    if (length < 0)
        return 0;
    if (length < (long)sizeof buf)
    {
        memset(card->password, 0xFF, PASSWORD_LENGTH);
        memset(card->data, 0, DATA_LENGTH);
        return 1;
    }
    memcpy(card->password, buf, PASSWORD_LENGTH);
    memcpy(card->data, buf + PASSWORD_LENGTH, DATA_LENGTH);
    return 1;
}

static void save_card(const Card *card)
{
    unsigned char buf[PASSWORD_LENGTH + DATA_LENGTH];

    memcpy(buf, card->password, PASSWORD_LENGTH);
    memcpy(buf + PASSWORD_LENGTH, card->data, DATA_LENGTH);
    state_write(CARD_FILE, buf, sizeof buf);
}

/* Checks port and card; on success the card is loaded. */
static short card_call(int port, Card *card)
{
    if (open_port == 0 || port != open_port)
        return ERR_PORT;
    if (!load_card(card))
        return ERR_NO_CARD;
    return OK;
}

STUB_EXPORT short u_ComSet(short sComport, int lBaudRate)
{
    if (sComport <= 0 || lBaudRate <= 0)
        return ERR_PORT;
    pthread_mutex_lock(&lock);
    open_port = sComport;
    unlocked = 0;
    pthread_mutex_unlock(&lock);
    return OK;
}

STUB_EXPORT short u_ComClose(int sComport)
{
    short result = ERR_PORT;

    pthread_mutex_lock(&lock);
    if (open_port != 0 && sComport == open_port)
    {
        open_port = 0;
        unlocked = 0;
        result = OK;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

/* The reader answers on the open port, with or without a card. */
STUB_EXPORT short u_CheckReader(const ComData *comData)
{
    short result;

    pthread_mutex_lock(&lock);
    result = (open_port != 0 && comData->sComport == open_port) ? OK : ERR_PORT;
    pthread_mutex_unlock(&lock);
    return result;
}

STUB_EXPORT short u_E555_CheckPsw(const ComData *comData, unsigned char btMode, unsigned char *btPs)
{
    Card card;
    short result;

    (void)btMode;
    pthread_mutex_lock(&lock);
    result = card_call(comData->sComport, &card);
    if (result == OK && memcmp(card.password, btPs, PASSWORD_LENGTH) != 0)
        result = ERR_PASSWORD;
    unlocked = result == OK;
    pthread_mutex_unlock(&lock);
    return result;
}

STUB_EXPORT short u_E555_SetPsw(const ComData *comData, unsigned char mode, unsigned char *btPsw)
{
    Card card;
    short result;

    (void)mode;
    pthread_mutex_lock(&lock);
    result = card_call(comData->sComport, &card);
    if (result == OK && !unlocked)
        result = ERR_LOCKED;
    if (result == OK)
    {
        memcpy(card.password, btPsw, PASSWORD_LENGTH);
        save_card(&card);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

STUB_EXPORT short u_E555_Write24(const ComData *comData, const unsigned char *btData)
{
    Card card;
    short result;

    pthread_mutex_lock(&lock);
    result = card_call(comData->sComport, &card);
    if (result == OK && !unlocked)
        result = ERR_LOCKED;
    if (result == OK)
    {
        memcpy(card.data, btData, DATA_LENGTH);
        save_card(&card);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

STUB_EXPORT short u_E555_Read24(ComData *comData)
{
    Card card;
    short result;

    pthread_mutex_lock(&lock);
    result = card_call(comData->sComport, &card);
    if (result == OK && !unlocked)
        result = ERR_LOCKED;
    if (result == OK)
        memcpy(comData->ucReturn, card.data, DATA_LENGTH);
    pthread_mutex_unlock(&lock);
    return result;
}
