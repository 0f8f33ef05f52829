/*
 * Shared by the native stand-ins in this folder (not a vendor file): the state of a stand-in
 * device (the card lying on a reader, the cards in a dispenser's stacker) is kept in a file
 * under $TMPDIR/gardalia-devices/<process id> (TMPDIR defaults to /tmp), so what one call writes
 * the next call reads back, a test can lay a card on the reader by creating the file and take it
 * away by deleting it, and two processes using the stand-ins at once do not share a card.
 */
#ifndef GARDALIA_DEVICESTATE_H
#define GARDALIA_DEVICESTATE_H

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define STUB_EXPORT __attribute__((visibility("default")))

/* Full path of a state file; when create is set, its folder is made if missing. */
static __attribute__((unused)) void state_path(const char *name, char *path, size_t size, int create)
{
    const char *tmp = getenv("TMPDIR");
    char dir[512];

    if (tmp == NULL || *tmp == '\0')
        tmp = "/tmp";
    snprintf(dir, sizeof dir, "%s/gardalia-devices", tmp);
    if (create)
        mkdir(dir, 0777);
    snprintf(dir + strlen(dir), sizeof dir - strlen(dir), "/%d", (int)getpid());
    if (create)
        mkdir(dir, 0777);
    snprintf(path, size, "%s/%s", dir, name);
}

/* Reads the state file into buf; returns the byte count, or -1 when the file does not exist. */
static __attribute__((unused)) long state_read(const char *name, unsigned char *buf, size_t size)
{
    char path[600];
    FILE *file;
    long count;

    state_path(name, path, sizeof path, 0);
    file = fopen(path, "rb");
    if (file == NULL)
        return -1;
    count = (long)fread(buf, 1, size, file);
    fclose(file);
    return count;
}

/* Replaces the content of the state file; returns 0 on success. */
static __attribute__((unused)) int state_write(const char *name, const unsigned char *buf, size_t size)
{
    char path[600];
    FILE *file;
    size_t written;

    state_path(name, path, sizeof path, 1);
    file = fopen(path, "wb");
    if (file == NULL)
        return -1;
    written = fwrite(buf, 1, size, file);
    fclose(file);
    return written == size ? 0 : -1;
}

#endif
