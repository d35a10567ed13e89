/*
 * Stand-in for CodeUtil.dll, the code reader's native driver that SensorDeviceWrapper (part 008)
 * imports. Written from the wrapper's calls; it plays one reader on this machine:
 *   CODEUTIL_READER_PORT     the reader's port; the reader is attached while this path exists
 *                            (default /tmp/codeutil/ttyReader)
 *   CODEUTIL_READER_STORAGE  the folder that is the reader's file storage
 *                            (default /tmp/codeutil/storage)
 * A device opens only on the reader's port; files go to and come from the storage folder; the
 * keyboard mode is kept in the storage as ".mode". Errors are the codes 1000-1010 of the wrapper.
 * Build: gcc -shared -fPIC -O2 -Wl,-z,nodelete -o libCodeUtil.so codeutil.c -lpthread
 * (nodelete: the detector thread runs until the process ends, so the runtime must not unload
 * the library under it at exit)
 */
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define MSG_ATTACH 32772
#define MSG_DETACH 32768
#define ERR_FATAL 1000
#define ERR_REMOVED 1001
#define ERR_NO_COMMUNICATION 1002
#define ERR_FILE_OPEN 1005
#define ERR_LENGTH 1006
#define ERR_NOT_SUPPORTED 1007
#define ERR_REJECTED 1009
#define ST_ERROR -1
#define ST_READY 0
#define ST_DOWNLOADING 1
#define ST_INSTALLING 2
#define UPLOAD_CAPACITY 1228800 /* the buffer SensorDeviceWrapper.DownloadImage allocates */
#define CHUNK 16384

typedef void (*detect_cb)(int msg);
typedef int (*data_cb)(intptr_t handle, const char *data, int length);
typedef int (*image_cb)(intptr_t handle, int percent);
typedef int (*file_cb)(intptr_t handle, int status, int percent);

typedef struct device {
    char port[PATH_MAX];
    int last_error;
    data_cb terminal;
    int strip_headers;
    struct device *next;
} device;

typedef struct detector {
    detect_cb cb;
    int attached;
} detector;

static device *devices;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static const char *setting(const char *name, const char *fallback)
{
    const char *v = getenv(name);
    return v && *v ? v : fallback;
}

static const char *reader_port(void) { return setting("CODEUTIL_READER_PORT", "/tmp/codeutil/ttyReader"); }
static const char *storage(void) { return setting("CODEUTIL_READER_STORAGE", "/tmp/codeutil/storage"); }
static int reader_attached(void) { return access(reader_port(), F_OK) == 0; }

/* Returns the device behind a handle only while it is open; freed or foreign handles give NULL. */
static device *lookup(intptr_t handle)
{
    device *d;
    pthread_mutex_lock(&lock);
    for (d = devices; d && (intptr_t)d != handle; d = d->next)
        ;
    pthread_mutex_unlock(&lock);
    return d;
}

/* An open device whose reader is still on its port; otherwise records why not. */
static device *reachable(intptr_t handle)
{
    device *d = lookup(handle);
    if (d && strcmp(d->port, reader_port()) != 0) {
        d->last_error = ERR_REMOVED;
        return NULL;
    }
    if (d && !reader_attached()) {
        d->last_error = ERR_NO_COMMUNICATION;
        return NULL;
    }
    return d;
}

static int fail(device *d, int code)
{
    d->last_error = code;
    return 0;
}

/* Copies a string from the wrapper; its length counts characters, so the NUL ends the text. */
static void take_name(char *out, size_t n, const char *name, int len)
{
    size_t l = strnlen(name, n - 1);
    (void)len;
    memcpy(out, name, l);
    out[l] = 0;
}

static const char *base_name(const char *path)
{
    const char *b = strrchr(path, '/');
    return b ? b + 1 : path;
}

static void storage_path(char *out, size_t n, const char *file)
{
    mkdir(storage(), 0755);
    snprintf(out, n, "%s/%s", storage(), file);
}

typedef struct event {
    detector *det;
    int msg;
} event;

static void *deliver(void *arg)
{
    event *ev = arg;
    ev->det->cb(ev->msg);
    return NULL;
}

/* Polls the reader's port; each change is delivered on a thread of its own that ends after the
 * callback (so the runtime does not keep it at exit), one message after the other. */
static void *watch(void *arg)
{
    detector *det = arg;
    for (;;) {
        pthread_t t;
        event ev;
        usleep(100000);
        ev.det = det;
        ev.msg = reader_attached();
        if (ev.msg != det->attached) {
            det->attached = ev.msg;
            ev.msg = ev.msg ? MSG_ATTACH : MSG_DETACH;
            if (pthread_create(&t, NULL, deliver, &ev) == 0)
                pthread_join(t, NULL);
        }
    }
    return NULL;
}

intptr_t Code_CreateHardwareDetector(detect_cb cb)
{
    pthread_t t;
    detector *det = calloc(1, sizeof *det);
    if (!det)
        return 0;
    det->cb = cb;
    det->attached = reader_attached();
    if (cb && pthread_create(&t, NULL, watch, det) == 0)
        pthread_detach(t);
    return (intptr_t)det;
}

/* Lists the attached reader as <codedevices><device>...</device></codedevices>; returns the count. */
int Code_DetectHardwareXML(intptr_t handle, char *list, unsigned int size)
{
    int found = reader_attached();
    int n;
    if (!list || size == 0)
        return 0;
    list[0] = 0;
    if (!handle)
        return 0;
    if (found)
        n = snprintf(list, size, "<codedevices><device><type>Serial_Port</type><path>%s</path></device></codedevices>", reader_port());
    else
        n = snprintf(list, size, "<codedevices></codedevices>");
    if (n < 0 || (unsigned int)n >= size) {
        list[0] = 0;
        return 0;
    }
    return found;
}

/* Opens the first <device> of the XML when it is the serial port the reader is attached to. */
intptr_t Code_CreateDevice(const char *info, int length)
{
    char xml[8192], type[64] = "", path[PATH_MAX] = "";
    const char *b, *e;
    device *d;
    take_name(xml, sizeof xml, info ? info : "", info ? length : 0);
    if ((b = strstr(xml, "<type>")) && (e = strstr(b, "</type>")) && (size_t)(e - b - 6) < sizeof type)
        memcpy(type, b + 6, e - b - 6), type[e - b - 6] = 0;
    if ((b = strstr(xml, "<path>")) && (e = strstr(b, "</path>")) && (size_t)(e - b - 6) < sizeof path)
        memcpy(path, b + 6, e - b - 6), path[e - b - 6] = 0;
    if (strcmp(type, "Serial_Port") != 0 || strcmp(path, reader_port()) != 0 || !reader_attached())
        return 0;
    d = calloc(1, sizeof *d);
    if (!d)
        return 0;
    snprintf(d->port, sizeof d->port, "%s", path);
    pthread_mutex_lock(&lock);
    d->next = devices;
    devices = d;
    pthread_mutex_unlock(&lock);
    return (intptr_t)d;
}

int Code_DestroyDevice(intptr_t handle)
{
    device **p;
    pthread_mutex_lock(&lock);
    for (p = &devices; *p && (intptr_t)*p != handle; p = &(*p)->next)
        ;
    if (*p) {
        device *d = *p;
        *p = d->next;
        pthread_mutex_unlock(&lock);
        free(d);
        return 0;
    }
    pthread_mutex_unlock(&lock);
    return ERR_REMOVED;
}

int Code_GetLastError(intptr_t handle)
{
    device *d = lookup(handle);
    return d ? d->last_error : ERR_REMOVED;
}

/* Reads the reader file into data (at most UPLOAD_CAPACITY bytes), reporting percent. */
int Code_UploadFile(intptr_t handle, const char *fileName, int fileNameLength, unsigned char *data, int *size, image_cb cb)
{
    char name[PATH_MAX], path[PATH_MAX + 256];
    FILE *f;
    long total, done = 0;
    device *d = reachable(handle);
    if (!d)
        return 0;
    *size = 0;
    take_name(name, sizeof name, fileName, fileNameLength);
    if (!*name || strchr(name, '/') || strcmp(name, "..") == 0 || name[0] == '.')
        return fail(d, ERR_FILE_OPEN);
    storage_path(path, sizeof path, name);
    if (!(f = fopen(path, "rb")))
        return fail(d, ERR_FILE_OPEN);
    fseek(f, 0, SEEK_END);
    total = ftell(f);
    rewind(f);
    if (total < 0 || total > UPLOAD_CAPACITY) {
        fclose(f);
        return fail(d, ERR_LENGTH);
    }
    while (done < total) {
        size_t got = fread(data + done, 1, total - done < CHUNK ? total - done : CHUNK, f);
        if (got == 0) {
            fclose(f);
            return fail(d, ERR_NO_COMMUNICATION);
        }
        done += got;
        if (cb)
            cb(handle, (int)(done * 100 / total));
    }
    fclose(f);
    if (total == 0 && cb)
        cb(handle, 100);
    *size = (int)total;
    d->last_error = 0;
    return 1;
}

/* Copies a host file into the storage under its own name, in chunks; reports through cb. */
static int send_file(device *d, intptr_t handle, const char *source, file_cb cb)
{
    char target[PATH_MAX + 256], part[PATH_MAX + 300];
    unsigned char buf[CHUNK];
    FILE *in, *out;
    long total, done = 0;
    size_t got;
    if (!(in = fopen(source, "rb"))) {
        if (cb)
            cb(handle, ST_ERROR, 0);
        return fail(d, ERR_FILE_OPEN);
    }
    fseek(in, 0, SEEK_END);
    total = ftell(in);
    rewind(in);
    storage_path(target, sizeof target, base_name(source));
    snprintf(part, sizeof part, "%s.part", target);
    if (!(out = fopen(part, "wb"))) {
        fclose(in);
        if (cb)
            cb(handle, ST_ERROR, 0);
        return fail(d, ERR_FATAL);
    }
    if (cb)
        cb(handle, ST_DOWNLOADING, 0);
    while ((got = fread(buf, 1, sizeof buf, in)) > 0) {
        if (fwrite(buf, 1, got, out) != got)
            break;
        done += got;
        if (cb)
            cb(handle, ST_DOWNLOADING, (int)(done * 100 / total));
    }
    fclose(in);
    if (fclose(out) != 0 || done != total) {
        unlink(part);
        if (cb)
            cb(handle, ST_ERROR, total ? (int)(done * 100 / total) : 0);
        return fail(d, ERR_NO_COMMUNICATION);
    }
    if (cb)
        cb(handle, ST_INSTALLING, 100);
    if (rename(part, target) != 0) {
        unlink(part);
        if (cb)
            cb(handle, ST_ERROR, 100);
        return fail(d, ERR_FATAL);
    }
    if (cb)
        cb(handle, ST_READY, 100);
    d->last_error = 0;
    return 1;
}

int Code_DownloadFile(intptr_t handle, const char *fileName, int fileNameLength, file_cb cb)
{
    char source[PATH_MAX];
    device *d = reachable(handle);
    if (!d)
        return 0;
    take_name(source, sizeof source, fileName, fileNameLength);
    return send_file(d, handle, source, cb);
}

/* A configuration must be a non-empty .crb file; the reader rejects anything else. */
int Code_DownloadCrbFile(intptr_t handle, const char *fileName, int fileNameLength)
{
    char source[PATH_MAX];
    const char *dot;
    struct stat st;
    device *d = reachable(handle);
    if (!d)
        return 0;
    take_name(source, sizeof source, fileName, fileNameLength);
    dot = strrchr(base_name(source), '.');
    if (!dot || strcasecmp(dot, ".crb") != 0)
        return fail(d, ERR_NOT_SUPPORTED);
    if (stat(source, &st) != 0)
        return fail(d, ERR_FILE_OPEN);
    if (st.st_size == 0)
        return fail(d, ERR_REJECTED);
    return send_file(d, handle, source, NULL);
}

int Code_TerminalStart(intptr_t handle, data_cb cb, int stripHeaders)
{
    device *d = reachable(handle);
    if (!d)
        return 0;
    d->terminal = cb;
    d->strip_headers = stripHeaders;
    return 1;
}

int Code_TerminalStop(intptr_t handle)
{
    device *d = lookup(handle);
    if (!d)
        return 0;
    d->terminal = NULL;
    return 1;
}

/* Reads ("keyboard" or "native") and writes the reader's interface mode. */
static int keyboard_mode(void)
{
    char path[PATH_MAX + 256], mode[16] = "";
    FILE *f;
    storage_path(path, sizeof path, ".mode");
    if ((f = fopen(path, "r"))) {
        if (!fgets(mode, sizeof mode, f))
            mode[0] = 0;
        fclose(f);
    }
    return strncmp(mode, "keyboard", 8) == 0;
}

static int set_keyboard_mode(int on)
{
    char path[PATH_MAX + 256];
    FILE *f;
    storage_path(path, sizeof path, ".mode");
    if (!(f = fopen(path, "w")))
        return 0;
    fputs(on ? "keyboard\n" : "native\n", f);
    return fclose(f) == 0;
}

int Code_SwitchToKeyboard(intptr_t handle)
{
    char reply[128];
    int was = keyboard_mode();
    device *d = reachable(handle);
    if (!d)
        return 0;
    if (!was && !set_keyboard_mode(1))
        return fail(d, ERR_FATAL);
    d->last_error = 0;
    if (d->terminal) {
        snprintf(reply, sizeof reply, "%s%s", d->strip_headers ? "" : "[reader] ",
                 was ? "keyboard mode already on\r\n" : "keyboard mode on\r\n");
        d->terminal(handle, reply, (int)strlen(reply));
    }
    return 1;
}

/* Without a handle: the attached reader leaves keyboard mode; 2 when it was not in it. */
int Code_SwitchKeyboardToHidNative(void)
{
    if (!reader_attached())
        return 0;
    if (!keyboard_mode())
        return 2;
    return set_keyboard_mode(0) ? 1 : 0;
}
