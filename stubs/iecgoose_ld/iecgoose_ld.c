/* Stand-in for iecgoose_ld.dll (the native GOOSE capture library): captures IEC 61850 GOOSE frames with libpcap
 * and decodes them into the ParserGOOSE / DATA / INFO / RT_BOOL / STRUCT structures that RENRILIO.NativeTypes.cs declares. */

#include <pcap/pcap.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* Error numbers of RENRILIO.NativeTypes.cs's ErrorCodeTable. */
#define ERR_SUBNET_INIT   0x3501
#define ERR_SUBNET_READ   0x3503
#define ERR_OPEN_DRIVER   0x3520

/* Type codes of DATA.typeCode: RENRILIO.DataTypes ordinals, which SCL_DATA_ENUM shares
 * (SCL_STRUCT, SCL_BOOL, SCL_BIT_STRING, SCL_INT8, SCL_INT32, SCL_TIMESTAMP, SCL_DOUBLE_INDICATION). */
enum {
    RT_ARR_START = 1, RT_STR_START = 2, RT_BOOL = 3, RT_BIT_STRING = 4, RT_INTEGER = 5, RT_UNSIGNED = 6,
    RT_FLOATING_POINT = 7, RT_ENUM = 8, RT_OCTET_STRING = 9, RT_VISIBLE_STRING = 10, RT_GENERAL_TIME = 11,
    RT_BINARY_TIME = 12, RT_BCD = 13, RT_BOOLEANARRAY = 14, RT_UTF8_STRING = 16, RT_UTC_TIME = 17, RT_DOUBLEIND = 18
};
#define TC_STRUCT     RT_STR_START
#define TC_INT8       RT_ENUM      /* SCL_INT8: integers carried in one byte (as enumerations are sent) */
#define TC_INT32      RT_INTEGER   /* SCL_INT32: wider integers */
#define TC_TIMESTAMP  RT_UTC_TIME
#define TC_DBPOS      RT_DOUBLEIND /* two-bit bit-strings */

/* Layouts as RENRILIO.NativeTypes.cs declares them (x86-64: pointers 8 bytes, natural alignment). */
typedef struct { void *data; int typeCode; } DATA;
typedef struct { int Value; char *stringValue; } RT_BOOL_T;
typedef struct { char *name; char *val; } INFO;
typedef struct { DATA *dataSet; int NumInDataSet; } STRUCT_T;
typedef struct {
    unsigned char *GOOSEMAC;
    char *gcRef, *datasetRef, *datasetName;
    unsigned int APPID, VLANPRI, VLANID, confRev;
    char *appID, *cbName, *iedName, *iedNameAndLdName, *iedip;
    unsigned char *iedmac;
    unsigned char test, needsComm;
    char *description;
    DATA *DataSet;
    int NumInDataSet;
} ParserGOOSE;

/* ---- capture state ---- */
#define CB_SLOTS 512
static ParserGOOSE *g_slots[CB_SLOTS];
static int g_head, g_count;
static volatile int g_enableCapture;
static pcap_t *g_pcap; /* the open capture, so that a stop can wake it */
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* Last content seen of each control block (key: addressing and attributes; val: dataset values). */
typedef struct { char *key; char *val; } SEEN;
static SEEN *g_seen;
static int g_numSeen;

/* ---- small helpers ---- */
static char *dupn(const unsigned char *p, size_t n)
{
    char *s = malloc(n + 1);
    memcpy(s, p, n);
    s[n] = 0;
    return s;
}

static char *dupstr(const char *s) { return dupn((const unsigned char *)s, strlen(s)); }

/* Growing text used for the key and value signatures. */
typedef struct { char *s; size_t len, cap; } SB;
static void sb_add(SB *b, const char *t)
{
    size_t n = strlen(t);
    if (b->len + n + 1 > b->cap) {
        b->cap = (b->len + n + 1) * 2;
        b->s = realloc(b->s, b->cap);
    }
    memcpy(b->s + b->len, t, n + 1);
    b->len += n;
}

/* BER tag and length at *pp (bounded by end); returns 0 on a malformed field. */
static int ber_tl(const unsigned char **pp, const unsigned char *end, unsigned *tag, size_t *len)
{
    const unsigned char *p = *pp;
    if (end - p < 2) return 0;
    *tag = *p++;
    unsigned l = *p++;
    if (l & 0x80) {
        int n = l & 0x7F;
        if (n == 0 || n > 3 || end - p < n) return 0;
        l = 0;
        while (n--) l = (l << 8) | *p++;
    }
    if ((size_t)(end - p) < l) return 0;
    *len = l;
    *pp = p;
    return 1;
}

static unsigned long be_uint(const unsigned char *p, size_t n)
{
    unsigned long v = 0;
    while (n--) v = (v << 8) | *p++;
    return v;
}

static long be_int(const unsigned char *p, size_t n)
{
    if (n == 0) return 0;
    long v = (p[0] & 0x80) ? -1 : 0;
    while (n--) v = (v << 8) | *p++;
    return v;
}

static char *bits_str(const unsigned char *p, size_t n, int unused)
{
    size_t nbits = (size_t)unused > n * 8 ? 0 : n * 8 - unused, i;
    char *s = malloc(nbits + 1);
    for (i = 0; i < nbits; i++) s[i] = (p[i / 8] & (0x80 >> (i % 8))) ? '1' : '0';
    s[nbits] = 0;
    return s;
}

static char *hex_str(const unsigned char *p, size_t n)
{
    char *s = malloc(n * 2 + 1);
    for (size_t i = 0; i < n; i++) sprintf(s + 2 * i, "%02X", p[i]);
    s[n * 2] = 0;
    return s;
}

/* UtcTime: 4 bytes seconds since 1970, 3 bytes fraction of a second, 1 byte time quality. */
static char *utc_str(const unsigned char *p, size_t n)
{
    char buf[64];
    if (n != 8) return hex_str(p, n);
    time_t secs = (time_t)be_uint(p, 4);
    unsigned long us = (unsigned long)((be_uint(p + 4, 3) * 1000000ULL) >> 24);
    struct tm tmv;
    gmtime_r(&secs, &tmv);
    snprintf(buf, sizeof buf, "%04d-%02d-%02d %02d:%02d:%02d.%06lu UTC Q:%02X", tmv.tm_year + 1900, tmv.tm_mon + 1,
             tmv.tm_mday, tmv.tm_hour, tmv.tm_min, tmv.tm_sec, us, p[7]);
    return dupstr(buf);
}

static DATA *info_member(DATA *d, int typeCode, const char *name, char *val)
{
    INFO *inf = malloc(sizeof *inf);
    inf->name = dupstr(name);
    inf->val = val;
    d->data = inf;
    d->typeCode = typeCode;
    return d;
}

/* Decodes the Data members between p and end into a DATA array; appends "type=value;" to vals. */
static DATA *decode_data(const unsigned char *p, const unsigned char *end, int *count, SB *shape, SB *vals)
{
    int n = 0, cap = 8;
    DATA *arr = calloc(cap, sizeof(DATA));
    char tmp[64];

    while (p < end) {
        unsigned tag;
        size_t len;
        if (!ber_tl(&p, end, &tag, &len)) break;
        const unsigned char *v = p;
        p += len;
        if (n == cap) {
            cap *= 2;
            arr = realloc(arr, cap * sizeof(DATA));
        }
        DATA *d = &arr[n++];
        switch (tag) {
        case 0xA1: /* array */
        case 0xA2: { /* structure */
            STRUCT_T *st = malloc(sizeof *st);
            d->typeCode = (tag == 0xA2) ? TC_STRUCT : RT_ARR_START;
            sb_add(shape, tag == 0xA2 ? "{" : "[");
            sb_add(vals, "{");
            st->dataSet = decode_data(v, v + len, &st->NumInDataSet, shape, vals);
            sb_add(shape, tag == 0xA2 ? "}" : "]");
            sb_add(vals, "}");
            d->data = st;
            continue;
        }
        case 0x83: { /* boolean */
            RT_BOOL_T *b = malloc(sizeof *b);
            b->Value = (len > 0 && v[0] != 0) ? 1 : 0;
            b->stringValue = dupstr(b->Value ? "TRUE" : "FALSE");
            d->data = b;
            d->typeCode = RT_BOOL;
            break;
        }
        case 0x84: /* bit-string: first octet holds the number of unused bits */
            if (len >= 1 && (len - 1) * 8 - v[0] == 2)
                info_member(d, TC_DBPOS, "DOUBLE INDICATION", bits_str(v + 1, len - 1, v[0]));
            else
                info_member(d, RT_BIT_STRING, "BITSTRING", len >= 1 ? bits_str(v + 1, len - 1, v[0]) : dupstr(""));
            break;
        case 0x85: /* integer */
            snprintf(tmp, sizeof tmp, "%ld", be_int(v, len));
            info_member(d, len <= 1 ? TC_INT8 : TC_INT32, len <= 1 ? "ENUM" : "INTEGER", dupstr(tmp));
            break;
        case 0x86: /* unsigned */
            snprintf(tmp, sizeof tmp, "%lu", be_uint(v, len));
            info_member(d, RT_UNSIGNED, "UINTEGER", dupstr(tmp));
            break;
        case 0x87: /* floating-point: exponent width octet, then IEEE 754 single or double */
            if (len == 5) {
                uint32_t u = (uint32_t)be_uint(v + 1, 4);
                float f;
                memcpy(&f, &u, 4);
                snprintf(tmp, sizeof tmp, "%g", f);
            } else if (len == 9) {
                uint64_t u = ((uint64_t)be_uint(v + 1, 4) << 32) | be_uint(v + 5, 4);
                double f;
                memcpy(&f, &u, 8);
                snprintf(tmp, sizeof tmp, "%g", f);
            } else
                tmp[0] = 0;
            info_member(d, RT_FLOATING_POINT, "FLOAT", dupstr(tmp));
            break;
        case 0x89: info_member(d, RT_OCTET_STRING, "OCTET", hex_str(v, len)); break;
        case 0x8A: info_member(d, RT_VISIBLE_STRING, "VISIBLE STRING", dupn(v, len)); break;
        case 0x8B: info_member(d, RT_GENERAL_TIME, "GENERALIZED TIME", dupn(v, len)); break;
        case 0x8C: info_member(d, RT_BINARY_TIME, "BINARY TIME", hex_str(v, len)); break;
        case 0x8D: info_member(d, RT_BCD, "BCD", hex_str(v, len)); break;
        case 0x8E: info_member(d, RT_BOOLEANARRAY, "BOOLEAN ARRAY", len >= 1 ? bits_str(v + 1, len - 1, v[0]) : dupstr("")); break;
        case 0x90: info_member(d, RT_UTF8_STRING, "UNICODE", dupn(v, len)); break;
        case 0x91: info_member(d, TC_TIMESTAMP, "UTC", utc_str(v, len)); break;
        default: info_member(d, 0, "UNKNOWN", hex_str(v, len)); break;
        }
        snprintf(tmp, sizeof tmp, "%d;", d->typeCode);
        sb_add(shape, tmp);
        sb_add(vals, tmp);
        sb_add(vals, d->typeCode == RT_BOOL ? ((RT_BOOL_T *)d->data)->stringValue : ((INFO *)d->data)->val);
        sb_add(vals, ";");
    }
    *count = n;
    return arr;
}

static void free_data(DATA *arr, int n)
{
    for (int i = 0; i < n; i++) {
        if (arr[i].typeCode == TC_STRUCT || arr[i].typeCode == RT_ARR_START) {
            STRUCT_T *st = arr[i].data;
            free_data(st->dataSet, st->NumInDataSet);
            free(st);
        } else if (arr[i].typeCode == RT_BOOL) {
            free(((RT_BOOL_T *)arr[i].data)->stringValue);
            free(arr[i].data);
        } else {
            free(((INFO *)arr[i].data)->name);
            free(((INFO *)arr[i].data)->val);
            free(arr[i].data);
        }
    }
    free(arr);
}

static void free_goose(ParserGOOSE *g)
{
    if (!g) return;
    free(g->GOOSEMAC);
    free(g->iedmac);
    free(g->gcRef);
    free(g->datasetRef);
    free(g->datasetName);
    free(g->appID);
    free(g->cbName);
    free(g->iedName);
    free(g->iedNameAndLdName);
    free(g->iedip);
    free(g->description);
    free_data(g->DataSet, g->NumInDataSet);
    free(g);
}

/* The text after the last occurrence of sep in ref, or ref itself. */
static char *after(const char *ref, char sep)
{
    const char *s = strrchr(ref, sep);
    return dupstr(s ? s + 1 : ref);
}

/* Decodes one Ethernet frame; returns NULL unless it is a GOOSE. key and vals get its signatures. */
static ParserGOOSE *decode_frame(const unsigned char *f, size_t n, SB *key, SB *vals)
{
    size_t off = 12;
    unsigned vlanId = 0xFFFF, vlanPri = 0xFF;
    if (n < 14) return NULL;
    unsigned etype = (f[12] << 8) | f[13];
    if (etype == 0x8100) {
        if (n < 18) return NULL;
        unsigned tci = (f[14] << 8) | f[15];
        vlanPri = tci >> 13;
        vlanId = tci & 0x0FFF;
        etype = (f[16] << 8) | f[17];
        off = 16;
    }
    if (etype != 0x88B8) return NULL;
    const unsigned char *p = f + off + 2, *end = f + n;
    if (end - p < 8) return NULL;
    unsigned appid = (p[0] << 8) | p[1];
    size_t length = (p[2] << 8) | p[3];
    if (length >= 8 && p + length < end) end = p + length;
    p += 8;

    unsigned tag;
    size_t len;
    if (!ber_tl(&p, end, &tag, &len) || tag != 0x61) return NULL;
    end = p + len;

    ParserGOOSE *g = calloc(1, sizeof *g);
    g->GOOSEMAC = malloc(6);
    memcpy(g->GOOSEMAC, f, 6);
    g->iedmac = malloc(6);
    memcpy(g->iedmac, f + 6, 6);
    g->APPID = appid;
    g->VLANID = vlanId;
    g->VLANPRI = vlanPri;

    SB shape = {0};
    sb_add(&shape, "");
    while (p < end) {
        if (!ber_tl(&p, end, &tag, &len)) break;
        const unsigned char *v = p;
        p += len;
        switch (tag) {
        case 0x80: free(g->gcRef); g->gcRef = dupn(v, len); break;
        case 0x82: free(g->datasetRef); g->datasetRef = dupn(v, len); break;
        case 0x83: free(g->appID); g->appID = dupn(v, len); break;
        case 0x87: g->test = (len > 0 && v[0]) ? 1 : 0; break;
        case 0x88: g->confRev = (unsigned)be_uint(v, len); break;
        case 0x89: g->needsComm = (len > 0 && v[0]) ? 1 : 0; break;
        case 0xAB:
            if (g->DataSet) free_data(g->DataSet, g->NumInDataSet);
            g->DataSet = decode_data(v, v + len, &g->NumInDataSet, &shape, vals);
            break;
        default: break; /* timeAllowedtoLive, t, stNum, sqNum, numDatSetEntries, security */
        }
    }
    if (!g->gcRef) g->gcRef = dupstr("");
    if (!g->datasetRef) g->datasetRef = dupstr("");
    if (!g->appID) g->appID = dupstr("");
    if (!g->DataSet) g->DataSet = calloc(1, sizeof(DATA));

    /* The LD reference before '/' is IED name + LD instance; the CB and dataset names end the references. */
    const char *slash = strchr(g->gcRef, '/');
    g->iedNameAndLdName = slash ? dupn((const unsigned char *)g->gcRef, slash - g->gcRef) : dupstr("");
    g->cbName = after(g->gcRef, '$');
    g->datasetName = after(g->datasetRef, '$');
    g->iedName = dupstr("");
    g->iedip = dupstr("");
    g->description = dupstr("");

    char buf[160];
    snprintf(buf, sizeof buf, "%02X%02X%02X%02X%02X%02X|%02X%02X%02X%02X%02X%02X|%u|%u|%u|%u|%u|%u|", f[0], f[1], f[2],
             f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], f[11], appid, vlanId, vlanPri, g->confRev, g->test,
             g->needsComm);
    sb_add(key, buf);
    sb_add(key, g->gcRef);
    sb_add(key, "|");
    sb_add(key, g->datasetRef);
    sb_add(key, "|");
    sb_add(key, g->appID);
    sb_add(key, "|");
    sb_add(key, shape.s);
    free(shape.s);
    return g;
}

/* Puts a decoded GOOSE into the buffer when its control block is new or its values changed. */
static void offer(ParserGOOSE *g, char *key, char *vals)
{
    int i;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < g_numSeen; i++)
        if (strcmp(g_seen[i].key, key) == 0) break;
    if ((i < g_numSeen && strcmp(g_seen[i].val, vals) == 0) || g_count == CB_SLOTS) {
        /* a repeat of what was buffered already, or no room (the change is taken from a later repeat) */
        pthread_mutex_unlock(&g_lock);
        free_goose(g);
        free(key);
        free(vals);
        return;
    }
    if (i == g_numSeen) {
        g_seen = realloc(g_seen, (g_numSeen + 1) * sizeof(SEEN));
        g_seen[g_numSeen].key = key;
        g_seen[g_numSeen].val = vals;
        g_numSeen++;
    } else {
        free(key);
        free(g_seen[i].val);
        g_seen[i].val = vals;
    }
    g_slots[(g_head + g_count) % CB_SLOTS] = g;
    g_count++;
    pthread_mutex_unlock(&g_lock);
}

/* ---- exported functions (GALDAVOMethods) ---- */

void setGBL_ENABLECAPTURE(int zero_or_one)
{
    g_enableCapture = zero_or_one;
    if (!zero_or_one) {
        pthread_mutex_lock(&g_lock);
        if (g_pcap) pcap_breakloop(g_pcap);
        pthread_mutex_unlock(&g_lock);
    }
}

void initCaptureCircularBuffer(void)
{
    pthread_mutex_lock(&g_lock);
    while (g_count > 0) {
        free_goose(g_slots[g_head]);
        g_slots[g_head] = NULL;
        g_head = (g_head + 1) % CB_SLOTS;
        g_count--;
    }
    g_head = 0;
    for (int i = 0; i < g_numSeen; i++) {
        free(g_seen[i].key);
        free(g_seen[i].val);
    }
    free(g_seen);
    g_seen = NULL;
    g_numSeen = 0;
    pthread_mutex_unlock(&g_lock);
}

/* The oldest buffered GOOSE (it stays buffered until removeGOOSEFromBuffer), or NULL. */
ParserGOOSE *readCapturedGOOSE(int *CbNdx)
{
    ParserGOOSE *g = NULL;
    pthread_mutex_lock(&g_lock);
    if (g_count > 0) {
        g = g_slots[g_head];
        CbNdx[0] = g_head;
    }
    pthread_mutex_unlock(&g_lock);
    return g;
}

void removeGOOSEFromBuffer(int CbNdx)
{
    pthread_mutex_lock(&g_lock);
    if (g_count > 0 && CbNdx == g_head) {
        free_goose(g_slots[g_head]);
        g_slots[g_head] = NULL;
        g_head = (g_head + 1) % CB_SLOTS;
        g_count--;
    }
    pthread_mutex_unlock(&g_lock);
}

/* Captures on networkDevice ("\Device\NPF_<name>" or "<name>") until setGBL_ENABLECAPTURE(0). */
int CaptureEntryPoint(const char *networkDevice)
{
    static const char prefix[] = "\\Device\\NPF_";
    char errbuf[PCAP_ERRBUF_SIZE];

    if (networkDevice == NULL || networkDevice[0] == 0) return ERR_SUBNET_INIT;
    const char *dev = strncmp(networkDevice, prefix, sizeof prefix - 1) == 0 ? networkDevice + sizeof prefix - 1
                                                                              : networkDevice;
    pcap_t *pc = pcap_create(dev, errbuf);
    if (pc == NULL) return ERR_OPEN_DRIVER;
    pcap_set_snaplen(pc, 65535);
    pcap_set_promisc(pc, 1);
    pcap_set_timeout(pc, 50);
    pcap_set_immediate_mode(pc, 1);
    if (pcap_activate(pc) < 0) {
        fprintf(stderr, "iecgoose_ld: %s: %s\n", dev, pcap_geterr(pc));
        pcap_close(pc);
        return ERR_OPEN_DRIVER;
    }
    pthread_mutex_lock(&g_lock);
    g_pcap = pc;
    pthread_mutex_unlock(&g_lock);

    int rc = 0;
    while (g_enableCapture) {
        struct pcap_pkthdr *hdr;
        const unsigned char *frame;
        int r = pcap_next_ex(pc, &hdr, &frame);
        if (r == 0) continue;
        if (r == PCAP_ERROR_BREAK) break;
        if (r < 0) {
            rc = ERR_SUBNET_READ;
            break;
        }
        SB key = {0}, vals = {0};
        sb_add(&key, "");
        sb_add(&vals, "");
        ParserGOOSE *g = decode_frame(frame, hdr->caplen, &key, &vals);
        if (g)
            offer(g, key.s, vals.s);
        else {
            free(key.s);
            free(vals.s);
        }
    }
    pthread_mutex_lock(&g_lock);
    g_pcap = NULL;
    pthread_mutex_unlock(&g_lock);
    pcap_close(pc);
    return rc;
}
