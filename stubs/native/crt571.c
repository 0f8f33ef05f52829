/*
 * Stand-in for CRT_571.dll, the CRT-571 card dispenser library (used by
 * GardaLia.Devices.DispenserCrt571): CommOpen, CommClose and ExecuteCommand.
 *
 * The dispenser answers the commands the device class sends (command and parameter codes):
 * '0' initialise (parameter '0' moves a card in the channel to the gate, '1' captures it to the
 * error bin), '1''0' status, '2''2' move a card from the stacker to the encoder (issue)
 * position (a card left at the gate counts as taken by the guest), '2''0' move the card to the
 * gate, '2''3' capture the card to the error bin, '3''0' / '3''1' allow / refuse cards entering
 * from the gate. A positive reply has type 'P'
 * (0x50) and ExecuteCommand returns 0; a refused command has type 'N' (0x4E), error code "10"
 * (no card in the stacker) or "11" (no card in the channel) in the status bytes, and returns 1;
 * an unknown handle returns -1.
 *
 * Status bytes are ASCII digits: card position ('0' none, '1' at the gate, '2' at the issue
 * position), stacker ('0' empty, '1' fewer than FEW_CARDS, '2' enough) and error bin ('0' not
 * full, '1' full, after BIN_CAPACITY cards).
 *
 * The number of cards in the stacker is the text of the file crt571.stacker (see
 * devicestate.h); no file means an empty stacker. The card position and the bin are kept in
 * memory for the process.
 */
#include <pthread.h>
#include <stdint.h>
#include "devicestate.h"

#define STACKER_FILE "crt571.stacker"
#define HANDLE_BASE 0x5710u
#define FEW_CARDS 10
#define BIN_CAPACITY 50

enum { NO_CARD = '0', AT_GATE = '1', AT_ISSUE = '2' };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint32_t open_handle;
static int position = NO_CARD;
static int bin_count;
static int card_in_allowed;

static int stacker_count(void)
{
    unsigned char buf[32];
    long length = state_read(STACKER_FILE, buf, sizeof buf - 1);

    if (length <= 0)
        return 0;
    buf[length] = '\0';
    return atoi((const char *)buf);
}

static void set_stacker_count(int count)
{
    char buf[32];
    int length = snprintf(buf, sizeof buf, "%d", count);

    state_write(STACKER_FILE, (const unsigned char *)buf, (size_t)length);
}

/* Opens "COMn" (n 1..255); returns the handle, or 0 when there is no such port. */
STUB_EXPORT uint32_t CommOpen(const char *port)
{
    int number;

    if (port == NULL || strncmp(port, "COM", 3) != 0)
        return 0;
    number = atoi(port + 3);
    if (number < 1 || number > 255)
        return 0;
    pthread_mutex_lock(&lock);
    open_handle = HANDLE_BASE + (uint32_t)number;
    pthread_mutex_unlock(&lock);
    return HANDLE_BASE + (uint32_t)number;
}

STUB_EXPORT int CommClose(uint32_t comHandle)
{
    int result = -1;

    pthread_mutex_lock(&lock);
    if (comHandle != 0 && comHandle == open_handle)
    {
        open_handle = 0;
        result = 0;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

static int refuse(unsigned char *rxReplyType, unsigned char *rxStCode0, unsigned char *rxStCode1, const char *code)
{
    *rxReplyType = 'N';
    *rxStCode0 = (unsigned char)code[0];
    *rxStCode1 = (unsigned char)code[1];
    return 1;
}

STUB_EXPORT int ExecuteCommand(uint32_t comHandle, unsigned char txAddr,
                               unsigned char txCmCode, unsigned char txPmCode, uint16_t txDataLen, unsigned char *txData,
                               unsigned char *rxReplyType, unsigned char *rxStCode0,
                               unsigned char *rxStCode1, unsigned char *rxStCode2, uint16_t *rxDataLen,
                               unsigned char *rxData)
{
    int result = 0;
    int cards;

    (void)txAddr;
    (void)txDataLen;
    (void)txData;
    (void)rxData;

    pthread_mutex_lock(&lock);
    if (comHandle == 0 || comHandle != open_handle)
    {
        pthread_mutex_unlock(&lock);
        return -1;
    }

    *rxReplyType = 'P';
    *rxDataLen = 0;
    cards = stacker_count();

    if (txCmCode == '0')
    {
        if (position != NO_CARD && txPmCode == '1')
        {
            position = NO_CARD;
            bin_count++;
        }
        else if (position != NO_CARD && txPmCode == '0')
            position = AT_GATE;
        card_in_allowed = 0;
    }
    else if (txCmCode == '1' && txPmCode == '0')
    {
        *rxStCode0 = (unsigned char)position;
        *rxStCode1 = cards == 0 ? '0' : cards < FEW_CARDS ? '1' : '2';
        *rxStCode2 = bin_count >= BIN_CAPACITY ? '1' : '0';
    }
    else if (txCmCode == '2' && txPmCode == '2')
    {
        if (position == AT_ISSUE)
            ;
        else if (cards == 0)
            result = refuse(rxReplyType, rxStCode0, rxStCode1, "10");
        else
        {
            set_stacker_count(cards - 1);
            position = AT_ISSUE;
        }
    }
    else if (txCmCode == '2' && txPmCode == '0')
    {
        if (position == NO_CARD)
            result = refuse(rxReplyType, rxStCode0, rxStCode1, "11");
        else
            position = AT_GATE;
    }
    else if (txCmCode == '2' && txPmCode == '3')
    {
        if (position == NO_CARD)
            result = refuse(rxReplyType, rxStCode0, rxStCode1, "11");
        else
        {
            position = NO_CARD;
            bin_count++;
        }
    }
    else if (txCmCode == '3' && (txPmCode == '0' || txPmCode == '1'))
    {
        card_in_allowed = txPmCode == '0';
    }
    else
    {
        result = refuse(rxReplyType, rxStCode0, rxStCode1, "00");
    }

    pthread_mutex_unlock(&lock);
    return result;
}
