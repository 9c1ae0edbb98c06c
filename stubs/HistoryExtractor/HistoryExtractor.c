/*
 * Stand-in for HistoryExtractor.dll, the reader's native library (Windows only), built as
 * libHistoryExtractor.so beside each program that imports it (Lid57x_toolbox's VersionChecker, Lid57xHistoryExtractor's ReaderDLLModel).
 * Instead of the USB reader it reads the simulated reader's description file named by the
 * environment variable READER_FILE (lines "key=value", '#' comments); no such file means no
 * reader is connected. Keys read here:
 *   version=    the reader's firmware version text (GetReaderVersion)
 *   expmodule=  the expansion module's firmware version text (GetExpModuleVersion)
 *   history=    one record of the reader's memory, in memory order (the key repeats):
 *               date;time;identifier;tag type;tag code;menu item level;selected menu item;entered value;
 *               custom name;special function, e.g. 2026-12-01;08:15:02;1;EM4102;0415A3B2C1;1;0A;42;Weight;
 *               (date YYYY-MM-DD, time HH:MM:SS, the selected menu item in hexadecimal as the reader keeps it)
 *               (GetHistoryRecordCount, GetHistoryRecord; ClearHistory removes them all)
 *   clock=      the date and time the reader's clock was last set to, YYYY-MM-DD HH:MM:SS (SetDateTime)
 *   savemode=   on or off: whether the reader stores its reads (EnableSaveMode, DisableSaveMode)
 * The history functions return a status: 0 OK, else the fault in the order of the 18 error texts of the
 * history extractor (ReaderDLLModel): 8 data not received completely, 11 parameter
 * error, 12 port missing (no reader), 18 writing to the port failed. Writing keeps every other line as it is.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LINE_MAX_LEN 1024

/* Copies the value of the first line "key=value" of the reader file into value; 0 when found. */
static int ReadReaderValue(const char *key, char *value, int size)
{
    const char *path = getenv("READER_FILE");
    char line[LINE_MAX_LEN];
    size_t keyLen = strlen(key);
    FILE *file;
    int found = -1;

    if (path == NULL || (file = fopen(path, "r")) == NULL)
        return -1;
    while (found != 0 && fgets(line, sizeof(line), file) != NULL)
    {
        line[strcspn(line, "\r\n")] = '\0';
        if (strncmp(line, key, keyLen) == 0 && line[keyLen] == '=')
        {
            snprintf(value, size, "%s", line + keyLen + 1);
            found = 0;
        }
    }
    fclose(file);
    return found;
}

/* Writes the NUL-terminated version text into buffer (255 bytes); an empty text when there is none. */
static int GetVersionText(const char *key, unsigned char *buffer, int *length)
{
    char value[255] = "";

    ReadReaderValue(key, value, sizeof(value));
    memcpy(buffer, value, strlen(value) + 1);
    *length = (int)strlen(value);
    return *length > 0 ? 0 : -1;
}

int GetReaderVersion(unsigned char *readerVersion, int *readerVersionLength)
{
    return GetVersionText("version", readerVersion, readerVersionLength);
}

int GetExpModuleVersion(unsigned char *readerEMVersion, int *readerEMVersionLength)
{
    return GetVersionText("expmodule", readerEMVersion, readerEMVersionLength);
}

#define STATUS_OK 0
#define STATUS_NOT_ALL_RECEIVED 8
#define STATUS_PARAMETER 11
#define STATUS_PORT_MISSING 12
#define STATUS_WRITE_PORT 18

#define MAX_LINES 10000

/* The reader file's lines (without line ends); the count, or -1 when there is no reader. */
static int LoadReaderLines(char *lines[])
{
    const char *path = getenv("READER_FILE");
    char line[LINE_MAX_LEN];
    FILE *file;
    int count = 0;

    if (path == NULL || (file = fopen(path, "r")) == NULL)
        return -1;
    while (count < MAX_LINES && fgets(line, sizeof(line), file) != NULL)
    {
        line[strcspn(line, "\r\n")] = '\0';
        lines[count++] = strdup(line);
    }
    fclose(file);
    return count;
}

static void FreeReaderLines(char *lines[], int count)
{
    int i;

    for (i = 0; i < count; i++)
        free(lines[i]);
}

/* Writes the lines (NULL ones left out) back to the reader file through a temporary file. */
static int SaveReaderLines(char *lines[], int count)
{
    const char *path = getenv("READER_FILE");
    char temporary[LINE_MAX_LEN];
    FILE *file;
    int i;

    snprintf(temporary, sizeof(temporary), "%s.tmp", path);
    if ((file = fopen(temporary, "w")) == NULL)
        return STATUS_WRITE_PORT;
    for (i = 0; i < count; i++)
        if (lines[i] != NULL)
            fprintf(file, "%s\n", lines[i]);
    if (fclose(file) != 0 || rename(temporary, path) != 0)
        return STATUS_WRITE_PORT;
    return STATUS_OK;
}

static int IsKey(const char *line, const char *key)
{
    size_t keyLen = strlen(key);

    return line != NULL && strncmp(line, key, keyLen) == 0 && line[keyLen] == '=';
}

/* Sets "key=value": replaces the first line of the key, or adds one at the end. */
static int SetReaderValue(const char *key, const char *value)
{
    char *lines[MAX_LINES + 1];
    char line[LINE_MAX_LEN];
    int count = LoadReaderLines(lines);
    int i, status;

    if (count < 0)
        return STATUS_PORT_MISSING;
    snprintf(line, sizeof(line), "%s=%s", key, value);
    for (i = 0; i < count && !IsKey(lines[i], key); i++)
        ;
    if (i == count)
        count++;
    else
        free(lines[i]);
    lines[i] = strdup(line);
    status = SaveReaderLines(lines, count);
    FreeReaderLines(lines, count);
    return status;
}

int GetHistoryRecordCount(int *recordCount)
{
    char *lines[MAX_LINES];
    int count = LoadReaderLines(lines);
    int i;

    if (count < 0)
        return STATUS_PORT_MISSING;
    *recordCount = 0;
    for (i = 0; i < count; i++)
        if (IsKey(lines[i], "history"))
            (*recordCount)++;
    FreeReaderLines(lines, count);
    return STATUS_OK;
}

/* Copies record recordIndex (from 0) NUL-terminated into record, whose size *recordLength gives. */
int GetHistoryRecord(int recordIndex, unsigned char *record, int *recordLength)
{
    char *lines[MAX_LINES];
    int count = LoadReaderLines(lines);
    int i, index = -1, status = STATUS_PARAMETER;

    if (count < 0)
        return STATUS_PORT_MISSING;
    for (i = 0; i < count && index < recordIndex; i++)
    {
        if (IsKey(lines[i], "history") && ++index == recordIndex)
        {
            size_t length = strlen(lines[i]) - strlen("history=");
            status = (int)length < *recordLength ? STATUS_OK : STATUS_NOT_ALL_RECEIVED;
            if (status == STATUS_OK)
            {
                memcpy(record, lines[i] + strlen("history="), length + 1);
                *recordLength = (int)length;
            }
        }
    }
    FreeReaderLines(lines, count);
    return status;
}

int SetDateTime(int year, int month, int day, int hour, int minute, int second)
{
    char clock[32];

    if (year < 2000 || year > 2099 || month < 1 || month > 12 || day < 1 || day > 31
        || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59)
        return STATUS_PARAMETER;
    snprintf(clock, sizeof(clock), "%04d-%02d-%02d %02d:%02d:%02d", year, month, day, hour, minute, second);
    return SetReaderValue("clock", clock);
}

int EnableSaveMode(void)
{
    return SetReaderValue("savemode", "on");
}

int DisableSaveMode(void)
{
    return SetReaderValue("savemode", "off");
}

int ClearHistory(void)
{
    char *lines[MAX_LINES];
    int count = LoadReaderLines(lines);
    int i, status;

    if (count < 0)
        return STATUS_PORT_MISSING;
    for (i = 0; i < count; i++)
    {
        if (IsKey(lines[i], "history"))
        {
            free(lines[i]);
            lines[i] = NULL;
        }
    }
    status = SaveReaderLines(lines, count);
    FreeReaderLines(lines, count);
    return status;
}
