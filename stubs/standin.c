/*
 * Stand-in for the survey tools COM server, its GPS receiver and its total station.
 *
 * There is no COM on Linux and no such server or device here. Mono's COM interop calls
 * CoCreateInstance from ole32.dll; built as libole32.so and found through LD_LIBRARY_PATH, this
 * file answers it for SurveyToolsServerClass, GPSInterfaceClass and TotalStationClass and plays
 * the server and the two devices: one vtable per interface, in the slot order of the library's C#
 * declarations (0-2 IUnknown, then the members in declared order), a connection point per device
 * for its source interface, and a device log of every command received (the file named by
 * EVREMEX_STANDIN_LOG, else stderr). Only the members that the example and the tests call are
 * answered; every other slot returns E_NOTIMPL. It is not the real server and makes no network
 * connection.
 */
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef int16_t VBOOL;
typedef uint16_t WCHAR;
typedef WCHAR *BSTR;
typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_ABORT ((HRESULT)0x80004004)
#define E_FAIL ((HRESULT)0x80004005)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define VB(x) ((VBOOL)((x) ? -1 : 0))
#define B(x) ((x) ? 1 : 0)
#define PI 3.14159265358979323846

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IConnectionPointContainer = {0xB196B284, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID CLSID_SurveyToolsServer = {0xB150460B, 0x3613, 0x4528, {0x8E, 0x0B, 0x6E, 0x8C, 0x9F, 0xAA, 0x41, 0x04}};
static const GUID CLSID_GPSInterface = {0xAB4DABF5, 0x1390, 0x441D, {0x98, 0x7D, 0x35, 0x93, 0x3E, 0xFD, 0xBA, 0xA9}};
static const GUID CLSID_TotalStation = {0xF9FA0AC8, 0x48E8, 0x49CC, {0xAF, 0xE6, 0xA7, 0xE7, 0xF1, 0x66, 0x5A, 0x66}};
static const GUID IID_ISurveyToolsServer = {0xB2019DA4, 0xDC75, 0x431C, {0x9E, 0xFE, 0x15, 0xD9, 0xBF, 0xDD, 0x58, 0xB4}};
static const GUID IID_IGenericDevice = {0xBBE67F0C, 0xD30F, 0x4776, {0xA4, 0x5A, 0x88, 0xB4, 0x46, 0x1A, 0x4E, 0x19}};
static const GUID IID_IGPSInterface = {0x6D7D5403, 0xD389, 0x4D7E, {0x96, 0xAB, 0x6A, 0x47, 0x43, 0x0B, 0xC5, 0xB2}};
static const GUID IID_ITotalStation = {0xE20A7169, 0x6D58, 0x462B, {0xBD, 0x32, 0x37, 0x56, 0xAA, 0xCB, 0xBD, 0x15}};
static const GUID IID_IGPSInterfaceEvents = {0x084B4D42, 0x902B, 0x4115, {0xBF, 0xA6, 0x29, 0x63, 0xDA, 0xF3, 0x60, 0x74}};
static const GUID IID_ITotalStationEvents = {0x306E6305, 0x5027, 0x4805, {0x92, 0xB2, 0x19, 0x2A, 0x1E, 0x5E, 0x6A, 0xC9}};
static const GUID IID_DeviceManager = {0xA628533C, 0xD2D7, 0x4692, {0x80, 0x43, 0xAF, 0xF7, 0x7A, 0x37, 0xE7, 0x64}};
static const GUID IID_GnssCapabilities = {0xE8712405, 0x48D2, 0x4224, {0xA1, 0xBF, 0xEB, 0x57, 0xC0, 0x46, 0x33, 0x11}};
static const GUID IID_TsCapabilities = {0x8F064190, 0xFB3E, 0x4DB4, {0xB1, 0x95, 0x47, 0xCC, 0x73, 0x5F, 0x2D, 0x13}};

/* ---- device log ---- */
static void logline(const char *fmt, ...)
{
    const char *path = getenv("EVREMEX_STANDIN_LOG");
    FILE *out = path && *path ? fopen(path, "a") : NULL;
    va_list ap;
    va_start(ap, fmt);
    vfprintf(out ? out : stderr, fmt, ap);
    va_end(ap);
    fputc('\n', out ? out : stderr);
    if (out)
        fclose(out);
}

/* ---- strings: BSTRs in, UTF-8 inside, BSTRs (malloc'ed, as Mono frees them) out ---- */
static char *utf8(const BSTR s)
{
    size_t n = 0, i = 0;
    while (s && s[n])
        n++;
    char *r = malloc(3 * n + 1);
    for (size_t k = 0; k < n; k++) {
        unsigned c = s[k];
        if (c < 0x80)
            r[i++] = (char)c;
        else if (c < 0x800) {
            r[i++] = (char)(0xC0 | c >> 6);
            r[i++] = (char)(0x80 | (c & 0x3F));
        } else {
            r[i++] = (char)(0xE0 | c >> 12);
            r[i++] = (char)(0x80 | (c >> 6 & 0x3F));
            r[i++] = (char)(0x80 | (c & 0x3F));
        }
    }
    r[i] = 0;
    return r;
}

/* A rotating set of buffers so that one log line can quote several strings. */
static const char *q(const BSTR s)
{
    static char *ring[24];
    static int next;
    next = (next + 1) % 24;
    free(ring[next]);
    ring[next] = utf8(s);
    return ring[next];
}

static BSTR bstr(const char *s)
{
    size_t n = strlen(s), k = 0;
    uint32_t *p = malloc(4 + 2 * n + 2);
    WCHAR *w = (WCHAR *)(p + 1);
    for (size_t i = 0; i < n; k++) {
        unsigned char c = (unsigned char)s[i];
        if (c < 0x80) {
            w[k] = c;
            i += 1;
        } else if (c < 0xE0) {
            w[k] = (WCHAR)((c & 0x1F) << 6 | (s[i + 1] & 0x3F));
            i += 2;
        } else {
            w[k] = (WCHAR)((c & 0x0F) << 12 | (s[i + 1] & 0x3F) << 6 | (s[i + 2] & 0x3F));
            i += 3;
        }
    }
    w[k] = 0;
    *p = (uint32_t)(2 * k);
    return w;
}

static void keep(char **slot, const BSTR s)
{
    free(*slot);
    *slot = utf8(s);
}

/* ---- objects ---- */
typedef struct Obj Obj;
typedef struct { void **vtbl; Obj *obj; } Face;
enum { F_MAIN, F_GENERIC, F_CPC, F_CP, F_COUNT };
enum { K_SERVER, K_GPS, K_TS, K_PLAIN };
#define MAX_SINKS 64

struct Obj {
    Face face[F_COUNT];
    int kind, refs, cp_refs, connected, number;
    const GUID *iid;
    void *sinks[MAX_SINKS];
    uint32_t cookies[MAX_SINKS], next_cookie;
    Obj *child;
    struct Gps *gps;
    struct Ts *ts;
};

/* A device's serial number, which also names it in the device log. */
#define SERIAL "%s-%05d"
#define SERIAL_OF(o) ((o)->kind == K_GPS ? "GPS" : "TS"), 10000 + (o)->number

static int same(const GUID *x, const GUID *y) { return memcmp(x, y, sizeof(GUID)) == 0; }

static HRESULT notimpl(void) { return E_NOTIMPL; }

static HRESULT AddRef(Face *f)
{
    return f == &f->obj->face[F_CP] ? ++f->obj->cp_refs : ++f->obj->refs;
}

static HRESULT Release(Face *f)
{
    Obj *o = f->obj;
    if (f != &o->face[F_CP])
        return --o->refs;
    if (--o->cp_refs == 0)
        logline("ConnectionPointReleased " SERIAL, SERIAL_OF(o));
    return o->cp_refs;
}

static HRESULT QueryInterface(Face *f, const GUID *iid, void **ppv)
{
    Obj *o = f->obj;
    Face *r = NULL;
    if (f == &o->face[F_CP]) {
        if (same(iid, &IID_IUnknown) || same(iid, &IID_IConnectionPoint))
            r = f;
    } else if (same(iid, &IID_IUnknown) || same(iid, o->iid))
        r = &o->face[F_MAIN];
    else if ((o->kind == K_GPS || o->kind == K_TS) && same(iid, &IID_IGenericDevice))
        r = &o->face[F_GENERIC];
    else if ((o->kind == K_GPS || o->kind == K_TS) && same(iid, &IID_IConnectionPointContainer))
        r = &o->face[F_CPC];
    *ppv = r;
    if (!r)
        return E_NOINTERFACE;
    AddRef(r);
    return S_OK;
}

typedef HRESULT (*Fn)();
#define CALL(p, slot) ((Fn)(*(void ***)(p))[slot])

/* Fires event `index` of the source interface into every advised sink. */
static void fire_ptr(Obj *o, int index, void *arg)
{
    for (int i = 0; i < MAX_SINKS; i++)
        if (o->sinks[i])
            CALL(o->sinks[i], 3 + index)(o->sinks[i], arg);
}

static void fire_int(Obj *o, int index, int arg)
{
    for (int i = 0; i < MAX_SINKS; i++)
        if (o->sinks[i])
            CALL(o->sinks[i], 3 + index)(o->sinks[i], arg);
}

/* ---- connection point container and connection point ---- */
static HRESULT FindConnectionPoint(Face *f, const GUID *iid, void **ppcp)
{
    Obj *o = f->obj;
    const GUID *source = o->kind == K_GPS ? &IID_IGPSInterfaceEvents : &IID_ITotalStationEvents;
    logline("FindConnectionPoint");
    *ppcp = NULL;
    if (!same(iid, source))
        return CONNECT_E_NOCONNECTION;
    *ppcp = &o->face[F_CP];
    AddRef(&o->face[F_CP]);
    return S_OK;
}

static HRESULT Advise(Face *f, void *unk, uint32_t *cookie)
{
    Obj *o = f->obj;
    const GUID *source = o->kind == K_GPS ? &IID_IGPSInterfaceEvents : &IID_ITotalStationEvents;
    void *sink = NULL;
    for (int i = 0; i < MAX_SINKS; i++)
        if (!o->sinks[i]) {
            if (CALL(unk, 0)(unk, source, &sink) != S_OK)
                return E_NOINTERFACE;
            o->sinks[i] = sink;
            o->cookies[i] = *cookie = ++o->next_cookie;
            logline("Advise %u", *cookie);
            return S_OK;
        }
    return E_FAIL;
}

static HRESULT Unadvise(Face *f, uint32_t cookie)
{
    Obj *o = f->obj;
    logline("Unadvise %u", cookie);
    for (int i = 0; i < MAX_SINKS; i++)
        if (o->sinks[i] && o->cookies[i] == cookie) {
            CALL(o->sinks[i], 2)(o->sinks[i]);
            o->sinks[i] = NULL;
            return S_OK;
        }
    return CONNECT_E_NOCONNECTION;
}

/* ---- progress reports through _IProgressReport: 3 OnProgressReport, 4 OnProgressReportType ---- */
enum { PRT_Progress, PRT_Percentage, PRT_ModemDialStatus, PRT_GPRSNtripStartStatus };

static HRESULT progress(void *cb, int type)
{
    if (!cb)
        return S_OK;
    CALL(cb, 4)(cb, type);
    for (int pct = 25; pct <= 100; pct += 25) {
        VBOOL go = 0;
        CALL(cb, 3)(cb, pct, &go);
        if (!go)
            return E_ABORT;
    }
    return S_OK;
}

/* ---- device state ---- */
struct Gps {
    double min_elevation, max_pdop;
    VBOOL tracking[7];
    int radio_protocol, airlink_speed, sensitivity, scrambler, error_correction;
    double output_power;
    int antenna_type, sensor_max_age, rtx_satellite, rtx_on;
    char *antenna_serial, *key_description[16];
    double latitude, longitude, height, gga_latitude, gga_longitude, gga_height;
    int gga_user;
};

struct Ts {
    double hz, v, sd, standard_deviation, target_size, search_h, search_v, temperature, pressure;
    int measurement_mode, autolock, target_type, search_type, target_id, prism_correction;
    int compensator, dr_mode, laser, hp_laser, weak_signal, display_light, track_light, reticle, lost_target_scan;
    double dr_min, dr_max, ha_offset;
    int8_t sw_id, major, minor;
    int16_t build;
    char *date, *sw, *station, *reference, *station_date, *station_time, *pin, *ssid, *wifi_key;
    double station_xyz[3], reference_xyz[3], angle_to_reference, preset_angle, instrument_height, horizontal_distance,
        scale_factor;
    int stationing_flags;
    int calibrating, faces_measured;
    double face_hz[2], face_v[2], collimation_h, collimation_v;
    int radio[3], monitoring[2], rs232_open, video_size, video_quality, photo_size, photo_quality, zoom_step, auto_zoom;
    int green_laser, startup_mode, status_light[4];
    uint32_t wifi_channel;
    int wifi_open;
};

#define CONNECTED(o)      \
    if (!(o)->connected)  \
        return E_FAIL
#define METHOD(name, ...) static HRESULT name(Face *f, ##__VA_ARGS__)
#define SELF Obj *o = f->obj

/* ---- IGenericDevice members, shared by both devices ---- */
static void fire_all(Obj *o);

static HRESULT connect_with(Obj *o, const char *name, int flags, void *cb)
{
    logline("%s %d", name, flags);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr == S_OK)
        o->connected = 1;
    return hr;
}

METHOD(Connect, int flags, void *cb) { return connect_with(f->obj, "Connect", flags, cb); }
METHOD(ReConnect, int flags, void *cb) { return connect_with(f->obj, "ReConnect", flags, cb); }

METHOD(RestartInstrument)
{
    SELF;
    logline("RestartInstrument");
    CONNECTED(o);
    return S_OK;
}

METHOD(Disconnect)
{
    SELF;
    logline("Disconnect");
    CONNECTED(o);
    o->connected = 0;
    return S_OK;
}

METHOD(IsConnected, VBOOL *ret)
{
    *ret = VB(f->obj->connected);
    return S_OK;
}

METHOD(GetSerial, BSTR *ret)
{
    SELF;
    char s[32];
    logline("GetSerial");
    CONNECTED(o);
    snprintf(s, sizeof s, SERIAL, SERIAL_OF(o));
    *ret = bstr(s);
    return S_OK;
}

METHOD(GetFW, BSTR *ret)
{
    SELF;
    logline("GetFW");
    CONNECTED(o);
    *ret = bstr(o->kind == K_GPS ? "5.10" : "R12.3");
    return S_OK;
}

METHOD(GetType, BSTR *ret)
{
    SELF;
    logline("GetType");
    CONNECTED(o);
    *ret = bstr(o->kind == K_GPS ? "GNSS receiver" : "Total station");
    return S_OK;
}

METHOD(GetDeviceName, BSTR *ret)
{
    SELF;
    logline("GetDeviceName");
    CONNECTED(o);
    *ret = bstr(o->kind == K_GPS ? "Stand-in GNSS receiver" : "Stand-in total station");
    return S_OK;
}

METHOD(InstrumentNeedsService, VBOOL *ret)
{
    SELF;
    logline("InstrumentNeedsService");
    CONNECTED(o);
    *ret = VB(0);
    return S_OK;
}

METHOD(StartInstrumentEvents, VBOOL on)
{
    SELF;
    logline("StartInstrumentEvents %d", B(on));
    CONNECTED(o);
    if (on)
        fire_all(o);
    return S_OK;
}

/* ---- survey tools server ---- */
METHOD(GetDeviceManager, void **ret)
{
    SELF;
    logline("GetDeviceManager");
    *ret = &o->child->face[F_MAIN];
    AddRef(*ret);
    return S_OK;
}

/* ---- GPS receiver (IGPSInterface) ---- */
enum { EV_GPS_ModemResponse = 4, EV_GPS_Packet, EV_GPS_NmeaOutput, EV_GPS_NtripError = 9,
       EV_GPS_ReceiverFileList = 11, EV_GPS_SessionList, EV_GPS_LoggingInfo, EV_GPS_Connection = 15,
       EV_GPS_NtripByteCount };
enum { NtripErrorUnknownStream = 2 };
static const char *mountpoints[] = {"RTCM3", "CMRX", "VRS32"};
static const char *bluetooth_devices[] = {"00:1B:2C:3D:4E:5F", "00:1B:2C:3D:4E:60"};
static char event_buffer[256];

static void fire_string(Obj *o, int index, const char *text)
{
    BSTR s = bstr(text);
    fire_ptr(o, index, &s);
}

/* A GGA sentence of the given position, as the receiver would output it. */
static void gga(char *out, size_t size, double lat, double lon, double h, int quality)
{
    char body[160];
    double alat = fabs(lat), alon = fabs(lon);
    int dlat = (int)alat, dlon = (int)alon;
    snprintf(body, sizeof body, "GPGGA,120000.00,%02d%08.5f,%c,%03d%08.5f,%c,%d,12,0.8,%.3f,M,0.000,M,,",
             dlat, (alat - dlat) * 60, lat < 0 ? 'S' : 'N', dlon, (alon - dlon) * 60, lon < 0 ? 'W' : 'E',
             quality, h);
    unsigned sum = 0;
    for (char *c = body; *c; c++)
        sum ^= (unsigned char)*c;
    snprintf(out, size, "$%s*%02X", body, sum);
}

static void fire_gga(Obj *o)
{
    struct Gps *g = o->gps;
    char s[200];
    if (g->gga_user)
        gga(s, sizeof s, g->gga_latitude, g->gga_longitude, g->gga_height, 7);
    else
        gga(s, sizeof s, g->latitude, g->longitude, g->height, 1);
    fire_string(o, EV_GPS_NmeaOutput, s);
}

static int receiver_id(Obj *o) { return 3000 + o->number; }

METHOD(GetReceiverID, int *ret)
{
    SELF;
    logline("GetReceiverID");
    CONNECTED(o);
    *ret = receiver_id(o);
    return S_OK;
}

METHOD(EnableSV, int number, int system, VBOOL on)
{
    SELF;
    logline("EnableSV %d %d %d", number, system, B(on));
    CONNECTED(o);
    return S_OK;
}

METHOD(SetTrackingParameters, double min_elevation, double max_pdop, VBOOL t0, VBOOL t1, VBOOL t2, VBOOL t3,
       VBOOL t4, VBOOL t5, VBOOL t6)
{
    SELF;
    logline("SetTrackingParameters %g %g %d %d %d %d %d %d %d", min_elevation, max_pdop, B(t0), B(t1), B(t2), B(t3),
            B(t4), B(t5), B(t6));
    CONNECTED(o);
    struct Gps *g = o->gps;
    g->min_elevation = min_elevation;
    g->max_pdop = max_pdop;
    VBOOL t[7] = {t0, t1, t2, t3, t4, t5, t6};
    memcpy(g->tracking, t, sizeof t);
    return S_OK;
}

METHOD(GetTrackingParameters, double *min_elevation, double *max_pdop, VBOOL *t0, VBOOL *t1, VBOOL *t2, VBOOL *t3,
       VBOOL *t4, VBOOL *t5, VBOOL *t6)
{
    SELF;
    logline("GetTrackingParameters");
    CONNECTED(o);
    struct Gps *g = o->gps;
    *min_elevation = g->min_elevation;
    *max_pdop = g->max_pdop;
    VBOOL *t[7] = {t0, t1, t2, t3, t4, t5, t6};
    for (int i = 0; i < 7; i++)
        *t[i] = VB(g->tracking[i]);
    return S_OK;
}

METHOD(StartRTKBase, int port, int baud, int databits, int stopbits, int parity, int flow, int direct, BSTR bt,
       double lat, double lon, double h, double antenna_height, int format, int16_t id, BSTR name, BSTR code,
       VBOOL control_point)
{
    SELF;
    logline("StartRTKBase %d %d %d %d %d %d %d \"%s\" %.9g %.9g %.4f %.4f %d %d \"%s\" \"%s\" %d", port, baud, databits,
            stopbits, parity, flow, direct, q(bt), lat, lon, h, antenna_height, format, id, q(name), q(code),
            B(control_point));
    CONNECTED(o);
    return S_OK;
}

METHOD(StartRTKRover, int port, int baud, int databits, int stopbits, int parity, int flow, int direct, BSTR bt,
       int format, int16_t id)
{
    SELF;
    logline("StartRTKRover %d %d %d %d %d %d %d \"%s\" %d %d", port, baud, databits, stopbits, parity, flow, direct,
            q(bt), format, id);
    CONNECTED(o);
    return S_OK;
}

/* Members that take no arguments and only log, connected or not. */
#define PLAIN(name)                 \
    METHOD(name)                    \
    {                               \
        SELF;                       \
        logline(#name);             \
        CONNECTED(o);               \
        return S_OK;                \
    }
#define PLAIN_BOOL(name)                  \
    METHOD(name, VBOOL on)                \
    {                                     \
        SELF;                             \
        logline(#name " %d", B(on));      \
        CONNECTED(o);                     \
        return S_OK;                      \
    }
#define PLAIN_INT(name)                   \
    METHOD(name, int value)               \
    {                                     \
        SELF;                             \
        logline(#name " %d", value);      \
        CONNECTED(o);                     \
        return S_OK;                      \
    }
#define PLAIN_STRING(name)                  \
    METHOD(name, BSTR value)                \
    {                                       \
        SELF;                               \
        logline(#name " \"%s\"", q(value)); \
        CONNECTED(o);                       \
        return S_OK;                        \
    }
#define PLAIN_PROGRESS(name, type)          \
    METHOD(name, void *cb)                  \
    {                                       \
        SELF;                               \
        logline(#name);                     \
        CONNECTED(o);                       \
        return progress(cb, type);          \
    }

PLAIN(StopRTK)
PLAIN(StopInternalRadio)
PLAIN_BOOL(SetRTKMotionState)
PLAIN(Uninitialize)
PLAIN(ResetRTKRefPos)
PLAIN_BOOL(ActivateRTCMOnlineCalculation)
PLAIN_BOOL(EnableWAAS)
PLAIN_INT(SetFastPositionRate)
PLAIN_INT(SetTiltRate)
PLAIN_BOOL(MakeModemConnection)
PLAIN_BOOL(SetModemCommandMode)
PLAIN_PROGRESS(GSMInternalHangup, PRT_ModemDialStatus)
PLAIN(RxBtReconnect)
PLAIN(RxBtDisconnect)
PLAIN(GPRSStopNtripStream)
PLAIN_PROGRESS(GPRSDisconnect, PRT_GPRSNtripStartStatus)
PLAIN_BOOL(EnableNetworkCorrections)
PLAIN(InternetDisconnectNtrip)
PLAIN_STRING(SetUserIdentificationCode)
PLAIN(ResetUserIdentificationCode)
PLAIN(UseRoverPositionForGGA)
PLAIN(ResetReceiver)
PLAIN_STRING(DeleteReceiverFile)
PLAIN_STRING(DeleteNamedSession)
PLAIN(SuspendLogging)
PLAIN(ResumeLogging)
PLAIN(StopSession)
PLAIN(StopScanningStopAndGo)
PLAIN(StopAutoTargetSearch)
PLAIN(StopFinelockContinous)
PLAIN(StopJoystick)
PLAIN(StopVideo)
PLAIN(ReadyForCommand)
PLAIN(ClearDisplay)
PLAIN(UpdateDisplay)

METHOD(Initialize, double lat, double lon, double h)
{
    SELF;
    logline("Initialize %.9g %.9g %.4f", lat, lon, h);
    CONNECTED(o);
    o->gps->latitude = lat;
    o->gps->longitude = lon;
    o->gps->height = h;
    return S_OK;
}

METHOD(SetInternalRadioParameters, int protocol, int speed, int sensitivity, int scrambler, int correction,
       double power)
{
    SELF;
    logline("SetInternalRadioParameters %d %d %d %d %d %g", protocol, speed, sensitivity, scrambler, correction, power);
    CONNECTED(o);
    struct Gps *g = o->gps;
    g->radio_protocol = protocol;
    g->airlink_speed = speed;
    g->sensitivity = sensitivity;
    g->scrambler = scrambler;
    g->error_correction = correction;
    g->output_power = power;
    return S_OK;
}

METHOD(GetInternalRadioParameters, int *protocol, int *speed, int *sensitivity, int *scrambler, int *correction,
       double *power)
{
    SELF;
    logline("GetInternalRadioParameters");
    CONNECTED(o);
    struct Gps *g = o->gps;
    *protocol = g->radio_protocol;
    *speed = g->airlink_speed;
    *sensitivity = g->sensitivity;
    *scrambler = g->scrambler;
    *correction = g->error_correction;
    *power = g->output_power;
    return S_OK;
}

/* The stand-in radio's air link rates: 4800, 8000, 9600, 16000 and 19200 baud, as bits per protocol. */
METHOD(GetSupportedRadioBaudRates, int protocol, VBOOL *b4800, VBOOL *b8000, VBOOL *b9600, VBOOL *b16000,
       VBOOL *b19200)
{
    static const int rates[] = {0x15, 0x05, 0x0A, 0x1F};
    SELF;
    logline("GetSupportedRadioBaudRates %d", protocol);
    CONNECTED(o);
    int r = rates[(unsigned)protocol % 4];
    *b4800 = VB(r & 1);
    *b8000 = VB(r & 2);
    *b9600 = VB(r & 4);
    *b16000 = VB(r & 8);
    *b19200 = VB(r & 16);
    return S_OK;
}

METHOD(RadioScan, int port, int baud, int databits, int stopbits, int parity, int flow, int direct, void *cb,
       BSTR *ret)
{
    SELF;
    char s[160];
    logline("RadioScan %d %d %d %d %d %d %d", port, baud, databits, stopbits, parity, flow, direct);
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr != S_OK)
        return hr;
    snprintf(s, sizeof s, "Scanned port %d at %d baud (%d%c%d): channels 1-8 free", port, baud, databits,
             "NOE"[(unsigned)parity % 3], stopbits);
    *ret = bstr(s);
    return S_OK;
}

METHOD(RadioConfig, int port, int baud, int databits, int stopbits, int parity, int flow, int direct, int channel,
       VBOOL as_base)
{
    SELF;
    logline("RadioConfig %d %d %d %d %d %d %d %d %d", port, baud, databits, stopbits, parity, flow, direct, channel,
            B(as_base));
    CONNECTED(o);
    return S_OK;
}

METHOD(SetAntennaType, int id)
{
    SELF;
    logline("SetAntennaType %d", id);
    CONNECTED(o);
    o->gps->antenna_type = id;
    return S_OK;
}

METHOD(GetAntennaType, int *ret)
{
    SELF;
    logline("GetAntennaType");
    CONNECTED(o);
    *ret = o->gps->antenna_type;
    return S_OK;
}

METHOD(SetAntennaSerialNumber, BSTR serial)
{
    SELF;
    logline("SetAntennaSerialNumber \"%s\"", q(serial));
    CONNECTED(o);
    keep(&o->gps->antenna_serial, serial);
    return S_OK;
}

METHOD(GetAntennaSerialNumber, BSTR *ret)
{
    SELF;
    logline("GetAntennaSerialNumber");
    CONNECTED(o);
    *ret = bstr(o->gps->antenna_serial ? o->gps->antenna_serial : "");
    return S_OK;
}

METHOD(SetRoverAntennaHeight, double h)
{
    SELF;
    logline("SetRoverAntennaHeight %.4f", h);
    CONNECTED(o);
    return S_OK;
}

METHOD(SendModemCommand, BSTR command)
{
    SELF;
    char s[512];
    logline("SendModemCommand \"%s\"", q(command));
    CONNECTED(o);
    snprintf(s, sizeof s, "%s\r\nOK", q(command));
    fire_string(o, EV_GPS_ModemResponse, s);
    return S_OK;
}

METHOD(GSMInternalDialin, BSTR pin, BSTR init, BSTR dial, BSTR number, void *cb)
{
    SELF;
    logline("GSMInternalDialin \"%s\" \"%s\" \"%s\" \"%s\"", q(pin), q(init), q(dial), q(number));
    CONNECTED(o);
    return progress(cb, PRT_ModemDialStatus);
}

METHOD(GSMExternalDialin, BSTR pin, BSTR init, BSTR dial, BSTR number, BSTR hangup, void *cb)
{
    SELF;
    logline("GSMExternalDialin \"%s\" \"%s\" \"%s\" \"%s\" \"%s\"", q(pin), q(init), q(dial), q(number), q(hangup));
    CONNECTED(o);
    return progress(cb, PRT_ModemDialStatus);
}

METHOD(GSMExternalHangup, void *cb, BSTR hangup)
{
    SELF;
    logline("GSMExternalHangup \"%s\"", q(hangup));
    CONNECTED(o);
    return progress(cb, PRT_ModemDialStatus);
}

METHOD(RxBtScan, void *cb, BSTR *ret)
{
    SELF;
    char s[128];
    logline("RxBtScan");
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr != S_OK)
        return hr;
    snprintf(s, sizeof s, "%s;%s", bluetooth_devices[0], bluetooth_devices[1]);
    *ret = bstr(s);
    return S_OK;
}

METHOD(RxBtConnect, BSTR address, BSTR pin, void *cb)
{
    SELF;
    const char *a = q(address);
    logline("RxBtConnect \"%s\" \"%s\"", a, q(pin));
    CONNECTED(o);
    for (int i = 0; i < 2; i++)
        if (strcmp(a, bluetooth_devices[i]) == 0)
            return progress(cb, PRT_Percentage);
    return E_FAIL;
}

METHOD(GPRSConnect, BSTR pin, BSTR apn, BSTR user, BSTR password, BSTR dns, void *cb)
{
    SELF;
    logline("GPRSConnect \"%s\" \"%s\" \"%s\" \"%s\" \"%s\"", q(pin), q(apn), q(user), q(password), q(dns));
    CONNECTED(o);
    return progress(cb, PRT_GPRSNtripStartStatus);
}

static BSTR source_table(const char *caster, int port)
{
    char s[1024];
    int n = snprintf(s, sizeof s, "SOURCETABLE 200 OK\r\nCAS;%s;%d;Stand-in caster;none;0;XXX;0.00;0.00\r\n", caster,
                     port);
    for (int i = 0; i < 3; i++)
        n += snprintf(s + n, sizeof s - n, "STR;%s;%s;RTCM 3;;2;GPS+GLO;SNIP;XXX;0.00;0.00;1;0;none;B;N;0;\r\n",
                      mountpoints[i], mountpoints[i]);
    snprintf(s + n, sizeof s - n, "ENDSOURCETABLE\r\n");
    return bstr(s);
}

/* A listed mountpoint streams corrections (NtripByteCount); any other answers NtripErrorUnknownStream. */
static void start_stream(Obj *o, const char *mountpoint)
{
    for (int i = 0; i < 3; i++)
        if (strcmp(mountpoint, mountpoints[i]) == 0) {
            fire_int(o, EV_GPS_NtripByteCount, 512);
            return;
        }
    fire_int(o, EV_GPS_NtripError, NtripErrorUnknownStream);
}

METHOD(GPRSNtripSourceTable, BSTR caster, int port, void *cb, BSTR *ret)
{
    SELF;
    const char *c = q(caster);
    logline("GPRSNtripSourceTable \"%s\" %d", c, port);
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_GPRSNtripStartStatus);
    if (hr == S_OK)
        *ret = source_table(c, port);
    return hr;
}

METHOD(GPRSStartNtripStream, BSTR caster, int port, BSTR user, BSTR password, BSTR mountpoint, uint8_t version,
       uint8_t direct, void *cb)
{
    SELF;
    const char *m = q(mountpoint);
    logline("GPRSStartNtripStream \"%s\" %d \"%s\" \"%s\" \"%s\" %d %d", q(caster), port, q(user), q(password), m,
            version, direct);
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_GPRSNtripStartStatus);
    if (hr == S_OK)
        start_stream(o, m);
    return hr;
}

METHOD(InternetNtripSourceTable, BSTR caster, int port, BSTR proxy, int proxy_port, uint8_t version, BSTR *ret)
{
    SELF;
    const char *c = q(caster);
    logline("InternetNtripSourceTable \"%s\" %d \"%s\" %d %d", c, port, q(proxy), proxy_port, version);
    CONNECTED(o);
    *ret = source_table(c, port);
    return S_OK;
}

METHOD(InternetConnectNtrip, BSTR mountpoint, BSTR network, BSTR caster, int port, BSTR user, BSTR password,
       BSTR proxy, int proxy_port, uint8_t version, uint8_t direct)
{
    SELF;
    const char *m = q(mountpoint);
    logline("InternetConnectNtrip \"%s\" \"%s\" \"%s\" %d \"%s\" \"%s\" \"%s\" %d %d %d", m, q(network), q(caster),
            port, q(user), q(password), q(proxy), proxy_port, version, direct);
    CONNECTED(o);
    start_stream(o, m);
    return S_OK;
}

METHOD(InternetReconnectNtrip, uint8_t direct)
{
    SELF;
    logline("InternetReconnectNtrip %d", direct);
    CONNECTED(o);
    return S_OK;
}

METHOD(SetUserPositionForGGA, double lat, double lon, double h)
{
    SELF;
    logline("SetUserPositionForGGA %.9g %.9g %.4f", lat, lon, h);
    CONNECTED(o);
    struct Gps *g = o->gps;
    g->gga_latitude = lat;
    g->gga_longitude = lon;
    g->gga_height = h;
    g->gga_user = 1;
    return S_OK;
}

enum { NMEA_GGA = 0, NMEA_OutputOff = 0 };

METHOD(ConfigureNMEAOutput, int message, int rate, int port, int baud, int parity)
{
    SELF;
    logline("ConfigureNMEAOutput %d %d %d %d %d", message, rate, port, baud, parity);
    CONNECTED(o);
    if (message == NMEA_GGA && rate != NMEA_OutputOff)
        fire_gga(o);
    return S_OK;
}

/* Licence check in force: no key is ever good, so a stored key is always SecureRTK_BadKey. */
enum { SecureRTK_KeyNeeded = 1, SecureRTK_NoKeyInSlot = 0, SecureRTK_BadKey = 1, SecureRTK_WaitingForGPSTimeUnknown = 0 };

METHOD(SetSecureRTKUserAccessKey, int slot, BSTR key, BSTR description)
{
    SELF;
    logline("SetSecureRTKUserAccessKey %d \"%s\" \"%s\"", slot, q(key), q(description));
    CONNECTED(o);
    if (slot < 0 || slot >= 16)
        return E_FAIL;
    keep(&o->gps->key_description[slot], description);
    return S_OK;
}

METHOD(GetSecureRTKUserAccessKey, int slot, BSTR *key, BSTR *description, int *system, int *key_status, int *expiry,
       double *expire_time)
{
    SELF;
    logline("GetSecureRTKUserAccessKey %d", slot);
    CONNECTED(o);
    if (slot < 0 || slot >= 16)
        return E_FAIL;
    char *d = o->gps->key_description[slot];
    *key = bstr("");
    *description = bstr(d ? d : "");
    *system = SecureRTK_KeyNeeded;
    *key_status = d ? SecureRTK_BadKey : SecureRTK_NoKeyInSlot;
    *expiry = SecureRTK_WaitingForGPSTimeUnknown;
    *expire_time = 0;
    return S_OK;
}

METHOD(SetSensorCalibrationMaxAge, int age)
{
    SELF;
    logline("SetSensorCalibrationMaxAge %d", age);
    CONNECTED(o);
    o->gps->sensor_max_age = age;
    return S_OK;
}

METHOD(GetSensorStatus, int *age, double *last_calibration, int *accelerometer, int *magnetometer)
{
    SELF;
    logline("GetSensorStatus");
    CONNECTED(o);
    *age = o->gps->sensor_max_age;
    *last_calibration = 0;
    *accelerometer = 0;
    *magnetometer = 0;
    return S_OK;
}

METHOD(TiltSensorCalibration, VBOOL force, void *cb)
{
    SELF;
    logline("TiltSensorCalibration %d", B(force));
    CONNECTED(o);
    return progress(cb, PRT_Percentage);
}

PLAIN_PROGRESS(MagnetometerSensor3dCalibration, PRT_Percentage)

METHOD(TiltCompPosition, VBOOL start, double height)
{
    SELF;
    logline("TiltCompPosition %d %.4f", B(start), height);
    CONNECTED(o);
    return S_OK;
}

static Obj *new_plain(const GUID *iid);

METHOD(GetGnssCapabilities, void **ret)
{
    SELF;
    logline("GetGnssCapabilities");
    CONNECTED(o);
    *ret = &new_plain(&IID_GnssCapabilities)->face[F_MAIN];
    return S_OK;
}

enum { OmniSTAR_Off = 0, OmniSTAR_Tracking = 3 };

METHOD(StartRTX, int satellite, VBOOL dox_fill, double epoch, int plate)
{
    SELF;
    logline("StartRTX %d %d %g %d", satellite, B(dox_fill), epoch, plate);
    CONNECTED(o);
    o->gps->rtx_satellite = satellite;
    o->gps->rtx_on = 1;
    return S_OK;
}

METHOD(StopRTX)
{
    SELF;
    logline("StopRTX");
    CONNECTED(o);
    o->gps->rtx_on = 0;
    return S_OK;
}

METHOD(ConfigureRTX, double epoch, int plate)
{
    SELF;
    logline("ConfigureRTX %g %d", epoch, plate);
    CONNECTED(o);
    return S_OK;
}

/* The correction satellite is taken as geostationary due south (north) of the receiver. */
METHOD(GetRTXOmniSTARStatus, int *satellite, int *azimuth, int *elevation, int *ret)
{
    SELF;
    logline("GetRTXOmniSTARStatus");
    CONNECTED(o);
    struct Gps *g = o->gps;
    *satellite = g->rtx_on ? g->rtx_satellite : 0;
    *azimuth = g->rtx_on ? (g->latitude >= 0 ? 180 : 0) : 0;
    *elevation = g->rtx_on ? (int)(90 - fabs(g->latitude)) : 0;
    *ret = g->rtx_on ? OmniSTAR_Tracking : OmniSTAR_Off;
    return S_OK;
}

/* Licence check in force: the stand-in accepts no option key. */
METHOD(SetOptionKey, BSTR key)
{
    SELF;
    logline("SetOptionKey \"%s\"", q(key));
    CONNECTED(o);
    return E_FAIL;
}

METHOD(PowerOff)
{
    SELF;
    logline("PowerOff");
    CONNECTED(o);
    o->connected = 0;
    return S_OK;
}

METHOD(TransferReceiverFile, void *cb, BSTR file, BSTR destination, uint32_t size)
{
    SELF;
    const char *dest = q(destination);
    logline("TransferReceiverFile \"%s\" \"%s\" %u", q(file), dest, size);
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr != S_OK)
        return hr;
    FILE *out = fopen(dest, "wb");
    if (!out)
        return E_FAIL;
    for (uint32_t i = 0; i < size; i++)
        fputc((int)(i & 0xFF), out);
    fclose(out);
    return S_OK;
}

METHOD(ReadReceiverFileList)
{
    SELF;
    logline("ReadReceiverFileList");
    CONNECTED(o);
    fire_ptr(o, EV_GPS_ReceiverFileList, event_buffer);
    return S_OK;
}

METHOD(ReadNamedSession)
{
    SELF;
    logline("ReadNamedSession");
    CONNECTED(o);
    fire_ptr(o, EV_GPS_SessionList, event_buffer);
    return S_OK;
}

METHOD(StartSession, double interval)
{
    SELF;
    logline("StartSession %g", interval);
    CONNECTED(o);
    return S_OK;
}

METHOD(StartSingleStaticSession, int schedule, uint32_t start, uint32_t duration, double interval, BSTR station,
       BSTR code, double antenna_height, int8_t method)
{
    SELF;
    logline("StartSingleStaticSession %d %u %u %g \"%s\" \"%s\" %.4f %d", schedule, start, duration, interval,
            q(station), q(code), antenna_height, method);
    CONNECTED(o);
    return S_OK;
}

METHOD(StartLoggingMonitor, double rate)
{
    SELF;
    logline("StartLoggingMonitor %g", rate);
    CONNECTED(o);
    fire_ptr(o, EV_GPS_LoggingInfo, event_buffer);
    return S_OK;
}

/* StartInstrumentEvents(true): each of the 17 events of _IGPSInterfaceEvents once, in its order. */
static void fire_all_gps(Obj *o)
{
    for (int i = 0; i < 17; i++) {
        memset(event_buffer, 0, sizeof event_buffer);
        if (i == EV_GPS_ModemResponse)
            fire_string(o, i, "OK");
        else if (i == EV_GPS_Packet)
            fire_int(o, i, receiver_id(o));
        else if (i == EV_GPS_NmeaOutput)
            fire_gga(o);
        else if (i == EV_GPS_NtripError)
            fire_int(o, i, NtripErrorUnknownStream);
        else if (i == EV_GPS_Connection)
            fire_int(o, i, 0);
        else if (i == EV_GPS_NtripByteCount)
            fire_int(o, i, 512);
        else
            fire_ptr(o, i, event_buffer);
    }
}

/* ---- total station (ITotalStation) ---- */
enum { EV_TS_Update, EV_TS_RS232, EV_TS_Video, EV_TS_Image, EV_TS_Scan, EV_TS_Search, EV_TS_Connection, EV_TS_User };
enum { TSUF_SD = 1, TSUF_Hz = 2, TSUF_V = 4 };
enum { SR_Ok = 1 };
#define MAX_ZOOM_STEPS 8

typedef struct {
    double SD, Hz, V;
    int BatteryLevel, RadioBatteryLevel;
    double TiltX, TiltY, EDMAccuracy, EDMAccuracyPPM, EDMAccuracyResult, AngleAccuracyHA, AngleAccuracyVA, Pressure,
        HACorrection, VACorrection, EDMStandardDeviation;
    int TiltState, Available, PowerSource, EventCounter, TargetLocked, GplState, Camera, VideoQuality, LinkQuality;
    double TimeStamp;
    int Action;
} TsUpdate;

typedef struct {
    int Measurement, Ready, Result, TargetNumber, TargetId;
    double SD, Hz, V;
    int Status, CurrentPass, TotalPasses, CurrentStep, TotalSteps;
    uint32_t PotentialTargets, MeasuredTargets;
} TsSearchUpdate;

typedef struct { int16_t BufLen; void *Buffer; } TsRS232Data;
typedef struct { int BufLen; void *Buffer; } TsVideoFrame;
typedef struct { int BufLen; void *Buffer; double Hz, V; int Flip; } TsImage;
typedef struct { uint8_t Status; double Distance, HAngle, VAngle, Luminance; } TsScanPoint;
typedef struct {
    int16_t NumPoints, Status;
    int ScanProgress;
    uint32_t TotalScannedPoints;
    int RemainingScanTime;
    TsScanPoint *ScanPoints;
} TsScanning;
typedef struct { int Type, Action; } TsUserUpdate;

static double wrap(double a)
{
    a = fmod(a, 2 * PI);
    return a < 0 ? a + 2 * PI : a;
}

static void point(Obj *o, double hz, double v)
{
    o->ts->hz = wrap(hz);
    o->ts->v = wrap(v);
}

static int update_counter;

static void fire_update(Obj *o, double hz, double v, double sd, int available)
{
    struct Ts *t = o->ts;
    TsUpdate u;
    memset(&u, 0, sizeof u);
    u.SD = sd;
    u.Hz = hz;
    u.V = v;
    u.BatteryLevel = 100;
    u.Pressure = t->pressure;
    u.Available = available;
    u.EventCounter = ++update_counter;
    fire_ptr(o, EV_TS_Update, &u);
}

static void fire_search(Obj *o)
{
    struct Ts *t = o->ts;
    TsSearchUpdate s;
    memset(&s, 0, sizeof s);
    s.Measurement = 1;
    s.Ready = 1;
    s.Result = SR_Ok;
    s.TargetNumber = 1;
    s.TargetId = t->target_id;
    s.SD = t->sd;
    s.Hz = t->hz;
    s.V = t->v;
    s.TotalPasses = s.CurrentPass = 1;
    s.TotalSteps = s.CurrentStep = 1;
    s.PotentialTargets = s.MeasuredTargets = 1;
    fire_ptr(o, EV_TS_Search, &s);
}

#define SET_GET(type, fmt, field, setter, getter) \
    METHOD(setter, type value)                    \
    {                                             \
        SELF;                                     \
        logline(#setter " " fmt, value);          \
        CONNECTED(o);                             \
        o->ts->field = value;                     \
        return S_OK;                              \
    }                                             \
    METHOD(getter, type *ret)                     \
    {                                             \
        SELF;                                     \
        logline(#getter);                         \
        CONNECTED(o);                             \
        *ret = o->ts->field;                      \
        return S_OK;                              \
    }
#define SET_GET_BOOL(field, setter, getter)   \
    METHOD(setter, VBOOL value)               \
    {                                         \
        SELF;                                 \
        logline(#setter " %d", B(value));     \
        CONNECTED(o);                         \
        o->ts->field = B(value);              \
        return S_OK;                          \
    }                                         \
    METHOD(getter, VBOOL *ret)                \
    {                                         \
        SELF;                                 \
        logline(#getter);                     \
        CONNECTED(o);                         \
        *ret = VB(o->ts->field);              \
        return S_OK;                          \
    }

SET_GET(int, "%d", measurement_mode, SetMeasurementMode, GetMeasurementMode)
SET_GET(double, "%g", standard_deviation, SetStandardDeviation, GetStandardDeviation)
SET_GET(int, "%d", autolock, SetAutoLock, GetAutoLock)
SET_GET(int, "%d", track_light, SetTrackLight, GetTrackLight)
SET_GET(int, "%d", reticle, SetReticle, GetReticle)
SET_GET(int, "%d", lost_target_scan, SetLostTargetScanTime, GetLostTargetScanTime)
SET_GET(double, "%.9g", ha_offset, SetHaOffset, GetHaOffset)
SET_GET(int, "%d", startup_mode, SetStartUpMode, GetStartUpMode)
SET_GET_BOOL(compensator, SetCompensator, GetCompensator)
SET_GET_BOOL(dr_mode, SetDRMode, GetDRMode)
SET_GET_BOOL(laser, SetLaser, GetLaser)
SET_GET_BOOL(hp_laser, SetHPLaser, GetHPLaser)
SET_GET_BOOL(weak_signal, SetUseWeakSignal, GetUseWeakSignal)
SET_GET_BOOL(display_light, SetDisplayLight, GetDisplayLight)
SET_GET_BOOL(auto_zoom, SetAutoZoom, GetAutoZoom)

METHOD(SetInstrumentPin, BSTR pin)
{
    SELF;
    logline("SetInstrumentPin \"%s\"", q(pin));
    CONNECTED(o);
    keep(&o->ts->pin, pin);
    return S_OK;
}

METHOD(GetInstrumentPin, BSTR *pin)
{
    SELF;
    logline("GetInstrumentPin");
    CONNECTED(o);
    *pin = bstr(o->ts->pin ? o->ts->pin : "");
    return S_OK;
}

METHOD(GetTSModelNumber, int *model)
{
    SELF;
    logline("GetTSModelNumber");
    CONNECTED(o);
    *model = 600 + o->number;
    return S_OK;
}

METHOD(GetInstrumentServiceInfo, int *running, int *left, BSTR *next)
{
    SELF;
    logline("GetInstrumentServiceInfo");
    CONNECTED(o);
    *running = 1200;
    *left = 2000 - *running;
    *next = bstr("2027-06-30");
    return S_OK;
}

METHOD(GetInstrumentAccuracies, double *ha, double *va, double *edm_constant, double *edm_scale)
{
    SELF;
    logline("GetInstrumentAccuracies");
    CONNECTED(o);
    *ha = *va = 1.0 / 3600 * PI / 180; /* 1 arc second */
    *edm_constant = 0.001;
    *edm_scale = 1.5;
    return S_OK;
}

METHOD(GetEDMConstants, double *j, double *n)
{
    SELF;
    logline("GetEDMConstants");
    CONNECTED(o);
    *j = 0.0;
    *n = 1.0;
    return S_OK;
}

/* Pointing */
METHOD(TurnTo, double hz, double v)
{
    SELF;
    logline("TurnTo %.9g %.9g", hz, v);
    CONNECTED(o);
    point(o, hz, v);
    return S_OK;
}

METHOD(TurnToWithSpeed, double hz, double v, double speed, void *cb)
{
    SELF;
    logline("TurnToWithSpeed %.9g %.9g %g", hz, v, speed);
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr == S_OK)
        point(o, hz, v);
    return hr;
}

METHOD(TurnToWithAutoFocus, double hz, double v, double sd)
{
    SELF;
    logline("TurnToWithAutoFocus %.9g %.9g %.4f", hz, v, sd);
    CONNECTED(o);
    point(o, hz, v);
    return S_OK;
}

METHOD(SetHA, double hz, void *cb)
{
    SELF;
    logline("SetHA %.9g", hz);
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr == S_OK)
        point(o, hz, o->ts->v);
    return hr;
}

METHOD(ChangeFace)
{
    SELF;
    logline("ChangeFace");
    CONNECTED(o);
    point(o, o->ts->hz + PI, 2 * PI - o->ts->v);
    return S_OK;
}

METHOD(MeasureAnglesAndDistance, void *cb)
{
    SELF;
    logline("MeasureAnglesAndDistance");
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr == S_OK)
        fire_update(o, o->ts->hz, o->ts->v, o->ts->sd, TSUF_SD | TSUF_Hz | TSUF_V);
    return hr;
}

METHOD(MeasureAnglesOnly, void *cb)
{
    SELF;
    logline("MeasureAnglesOnly");
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr == S_OK)
        fire_update(o, o->ts->hz, o->ts->v, 0, TSUF_Hz | TSUF_V);
    return hr;
}

/* Measurement settings */
METHOD(SetCompleteInstrumentMode, int autolock, int mode, int target, int search, int id, VBOOL prism)
{
    SELF;
    logline("SetCompleteInstrumentMode %d %d %d %d %d %d", autolock, mode, target, search, id, B(prism));
    CONNECTED(o);
    struct Ts *t = o->ts;
    t->autolock = autolock;
    t->measurement_mode = mode;
    t->target_type = target;
    t->search_type = search;
    t->target_id = id;
    t->prism_correction = B(prism);
    return S_OK;
}

METHOD(GetCompleteInstrumentMode, int *autolock, int *mode, int *target, int *search, int *id, VBOOL *prism)
{
    SELF;
    logline("GetCompleteInstrumentMode");
    CONNECTED(o);
    struct Ts *t = o->ts;
    *autolock = t->autolock;
    *mode = t->measurement_mode;
    *target = t->target_type;
    *search = t->search_type;
    *id = t->target_id;
    *prism = VB(t->prism_correction);
    return S_OK;
}

METHOD(SetCompleteInstrumentModeEx, int autolock, int mode, int target, double size)
{
    SELF;
    logline("SetCompleteInstrumentModeEx %d %d %d %g", autolock, mode, target, size);
    CONNECTED(o);
    struct Ts *t = o->ts;
    t->autolock = autolock;
    t->measurement_mode = mode;
    t->target_type = target;
    t->target_size = size;
    return S_OK;
}

METHOD(GetCompleteInstrumentModeEx, int *autolock, int *mode, int *target, double *size)
{
    SELF;
    logline("GetCompleteInstrumentModeEx");
    CONNECTED(o);
    struct Ts *t = o->ts;
    *autolock = t->autolock;
    *mode = t->measurement_mode;
    *target = t->target_type;
    *size = t->target_size;
    return S_OK;
}

METHOD(SetDRRangeSector, double min, double max)
{
    SELF;
    logline("SetDRRangeSector %g %g", min, max);
    CONNECTED(o);
    o->ts->dr_min = min;
    o->ts->dr_max = max;
    return S_OK;
}

METHOD(GetDRRangeSector, double *min, double *max)
{
    SELF;
    logline("GetDRRangeSector");
    CONNECTED(o);
    *min = o->ts->dr_min;
    *max = o->ts->dr_max;
    return S_OK;
}

/* Target search */
METHOD(SetSearchWindow, double h, double v)
{
    SELF;
    logline("SetSearchWindow %.9g %.9g", h, v);
    CONNECTED(o);
    o->ts->search_h = h;
    o->ts->search_v = v;
    return S_OK;
}

METHOD(Search, void *cb)
{
    SELF;
    logline("Search");
    CONNECTED(o);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr == S_OK)
        fire_search(o);
    return hr;
}

/* The target is found halfway through the horizontal sweep, at the vertical angle given. */
METHOD(AutoTargetSearch, uint32_t mode, uint32_t pattern, uint32_t target_type, uint8_t still, double h_start,
       double h_stop, double v)
{
    SELF;
    logline("AutoTargetSearch %u %u %u %d %.9g %.9g %.9g", mode, pattern, target_type, still, h_start, h_stop, v);
    CONNECTED(o);
    point(o, (h_start + h_stop) / 2, v);
    fire_search(o);
    return S_OK;
}

/* Finelock and autolock */
METHOD(MeasureFinelock, VBOOL aperture, VBOOL turn_to, VBOOL use_tolerance, VBOOL two_faces, VBOOL search,
       int precision, double hz, double v, double sd, double tolerance)
{
    SELF;
    logline("MeasureFinelock %d %d %d %d %d %d %.9g %.9g %.4f %g", B(aperture), B(turn_to), B(use_tolerance),
            B(two_faces), B(search), precision, hz, v, sd, tolerance);
    CONNECTED(o);
    point(o, hz, v);
    fire_update(o, o->ts->hz, o->ts->v, sd, TSUF_SD | TSUF_Hz | TSUF_V);
    return S_OK;
}

METHOD(MeasureAutolockTarget, int target, int search, int id, VBOOL prism, VBOOL aperture, VBOOL turn_to,
       VBOOL two_faces, int precision, double hz, double v, double sd)
{
    SELF;
    logline("MeasureAutolockTarget %d %d %d %d %d %d %d %d %.9g %.9g %.4f", target, search, id, B(prism), B(aperture),
            B(turn_to), B(two_faces), precision, hz, v, sd);
    CONNECTED(o);
    point(o, hz, v);
    fire_update(o, o->ts->hz, o->ts->v, sd, TSUF_SD | TSUF_Hz | TSUF_V);
    return S_OK;
}

/* Joystick */
METHOD(StartJoystick, int click, int speed)
{
    SELF;
    logline("StartJoystick %d %d", click, speed);
    CONNECTED(o);
    return S_OK;
}

METHOD(StartJoystickEx, double h_speed, double v_speed)
{
    SELF;
    logline("StartJoystickEx %g %g", h_speed, v_speed);
    CONNECTED(o);
    return S_OK;
}

/* Atmosphere: ppm from temperature (deg C) and pressure (hPa), zero near 12 deg C and 1013.25 hPa. */
METHOD(SetWeather, double temperature, double pressure)
{
    SELF;
    logline("SetWeather %g %g", temperature, pressure);
    CONNECTED(o);
    o->ts->temperature = temperature;
    o->ts->pressure = pressure;
    return S_OK;
}

METHOD(ApplyAtmosphericCorrection, double distance, double *ret)
{
    SELF;
    logline("ApplyAtmosphericCorrection %.6f", distance);
    CONNECTED(o);
    double ppm = 281.8 - 0.29065 * o->ts->pressure / (1 + 0.00366 * o->ts->temperature);
    *ret = distance * (1 + ppm * 1e-6);
    return S_OK;
}

/* Stationing */
METHOD(SetStationingDetails, int8_t sw_id, int8_t major, int8_t minor, int16_t build, BSTR date, BSTR sw,
       BSTR station, double x, double y, double z, BSTR reference, double rx, double ry, double rz, double angle,
       double preset, double height, double distance, double scale, BSTR station_date, BSTR station_time, int flags)
{
    SELF;
    logline("SetStationingDetails %d %d %d %d \"%s\" \"%s\" \"%s\" %.4f %.4f %.4f \"%s\" %.4f %.4f %.4f %.9g %.9g "
            "%.4f %.4f %.9g \"%s\" \"%s\" %d",
            sw_id, major, minor, build, q(date), q(sw), q(station), x, y, z, q(reference), rx, ry, rz, angle, preset,
            height, distance, scale, q(station_date), q(station_time), flags);
    CONNECTED(o);
    struct Ts *t = o->ts;
    t->sw_id = sw_id;
    t->major = major;
    t->minor = minor;
    t->build = build;
    keep(&t->date, date);
    keep(&t->sw, sw);
    keep(&t->station, station);
    keep(&t->reference, reference);
    keep(&t->station_date, station_date);
    keep(&t->station_time, station_time);
    double xyz[3] = {x, y, z}, rxyz[3] = {rx, ry, rz};
    memcpy(t->station_xyz, xyz, sizeof xyz);
    memcpy(t->reference_xyz, rxyz, sizeof rxyz);
    t->angle_to_reference = angle;
    t->preset_angle = preset;
    t->instrument_height = height;
    t->horizontal_distance = distance;
    t->scale_factor = scale;
    t->stationing_flags = flags;
    return S_OK;
}

static BSTR out_string(const char *s) { return bstr(s ? s : ""); }

METHOD(GetStationingDetails, int8_t *sw_id, int8_t *major, int8_t *minor, int16_t *build, BSTR *date, BSTR *sw,
       BSTR *station, double *x, double *y, double *z, BSTR *reference, double *rx, double *ry, double *rz,
       double *angle, double *preset, double *height, double *distance, double *scale, BSTR *station_date,
       BSTR *station_time, int *flags)
{
    SELF;
    logline("GetStationingDetails");
    CONNECTED(o);
    struct Ts *t = o->ts;
    *sw_id = t->sw_id;
    *major = t->major;
    *minor = t->minor;
    *build = t->build;
    *date = out_string(t->date);
    *sw = out_string(t->sw);
    *station = out_string(t->station);
    *reference = out_string(t->reference);
    *station_date = out_string(t->station_date);
    *station_time = out_string(t->station_time);
    *x = t->station_xyz[0];
    *y = t->station_xyz[1];
    *z = t->station_xyz[2];
    *rx = t->reference_xyz[0];
    *ry = t->reference_xyz[1];
    *rz = t->reference_xyz[2];
    *angle = t->angle_to_reference;
    *preset = t->preset_angle;
    *height = t->instrument_height;
    *distance = t->horizontal_distance;
    *scale = t->scale_factor;
    *flags = t->stationing_flags;
    return S_OK;
}

/* Field calibration of the collimation errors from one target measured in both faces. */
METHOD(CollimationErrorCalibrationStart)
{
    SELF;
    logline("CollimationErrorCalibrationStart");
    CONNECTED(o);
    o->ts->calibrating = 1;
    o->ts->faces_measured = 0;
    return S_OK;
}

METHOD(CollimationErrorCalibrationMeasure)
{
    SELF;
    logline("CollimationErrorCalibrationMeasure");
    CONNECTED(o);
    struct Ts *t = o->ts;
    if (!t->calibrating || t->faces_measured == 2)
        return E_FAIL;
    t->face_hz[t->faces_measured] = t->hz;
    t->face_v[t->faces_measured] = t->v;
    t->faces_measured++;
    return S_OK;
}

METHOD(CollimationErrorCalibrationChangeFace)
{
    SELF;
    logline("CollimationErrorCalibrationChangeFace");
    CONNECTED(o);
    if (!o->ts->calibrating)
        return E_FAIL;
    point(o, o->ts->hz + PI, 2 * PI - o->ts->v);
    return S_OK;
}

static void collimation_results(struct Ts *t, double *h, double *v)
{
    *h = remainder(t->face_hz[0] - t->face_hz[1] + PI, 2 * PI) / 2;
    *v = remainder(t->face_v[0] + t->face_v[1], 2 * PI) / 2;
}

METHOD(CollimationErrorCalibrationGetResults, double *h, double *v)
{
    SELF;
    logline("CollimationErrorCalibrationGetResults");
    CONNECTED(o);
    if (!o->ts->calibrating || o->ts->faces_measured != 2)
        return E_FAIL;
    collimation_results(o->ts, h, v);
    return S_OK;
}

METHOD(CollimationErrorCalibrationFinish)
{
    SELF;
    logline("CollimationErrorCalibrationFinish");
    CONNECTED(o);
    struct Ts *t = o->ts;
    if (!t->calibrating || t->faces_measured != 2)
        return E_FAIL;
    collimation_results(t, &t->collimation_h, &t->collimation_v);
    t->calibrating = 0;
    return S_OK;
}

METHOD(CollimationErrorCalibrationCancel)
{
    SELF;
    logline("CollimationErrorCalibrationCancel");
    CONNECTED(o);
    o->ts->calibrating = 0;
    return S_OK;
}

METHOD(GetOpticalHorizontalCollimationError, double *ret)
{
    SELF;
    logline("GetOpticalHorizontalCollimationError");
    CONNECTED(o);
    *ret = o->ts->collimation_h;
    return S_OK;
}

METHOD(GetOpticalVerticalCollimationError, double *ret)
{
    SELF;
    logline("GetOpticalVerticalCollimationError");
    CONNECTED(o);
    *ret = o->ts->collimation_v;
    return S_OK;
}

/* Radio */
METHOD(SetRadio, int channel, int station, int remote)
{
    SELF;
    logline("SetRadio %d %d %d", channel, station, remote);
    CONNECTED(o);
    int r[3] = {channel, station, remote};
    memcpy(o->ts->radio, r, sizeof r);
    return S_OK;
}

METHOD(GetRadio, int *channel, int *station, int *remote)
{
    SELF;
    logline("GetRadio");
    CONNECTED(o);
    *channel = o->ts->radio[0];
    *station = o->ts->radio[1];
    *remote = o->ts->radio[2];
    return S_OK;
}

METHOD(SetRadioMonitoring, int channel, int station)
{
    SELF;
    logline("SetRadioMonitoring %d %d", channel, station);
    CONNECTED(o);
    o->ts->monitoring[0] = channel;
    o->ts->monitoring[1] = station;
    return S_OK;
}

METHOD(GetRadioMonitoring, int *channel, int *station)
{
    SELF;
    logline("GetRadioMonitoring");
    CONNECTED(o);
    *channel = o->ts->monitoring[0];
    *station = o->ts->monitoring[1];
    return S_OK;
}

/* RS232 port of the instrument: data sent comes back as RS232PortUpdate. */
METHOD(OpenRS232SSeriesPort, int baud)
{
    SELF;
    logline("OpenRS232SSeriesPort %d", baud);
    CONNECTED(o);
    o->ts->rs232_open = 1;
    return S_OK;
}

METHOD(SendDataToRS232SSeriesPort, BSTR data)
{
    SELF;
    const char *d = q(data);
    logline("SendDataToRS232SSeriesPort \"%s\"", d);
    CONNECTED(o);
    if (!o->ts->rs232_open)
        return E_FAIL;
    TsRS232Data r = {(int16_t)strlen(d), (void *)d};
    fire_ptr(o, EV_TS_RS232, &r);
    return S_OK;
}

METHOD(CloseRS232SSeriesPort)
{
    SELF;
    logline("CloseRS232SSeriesPort");
    CONNECTED(o);
    o->ts->rs232_open = 0;
    return S_OK;
}

/* Video and photo: a frame is a JPEG-framed buffer whose size follows the picture size and quality. */
static const int picture_sizes[8][2] = {{0, 0},       {2048, 1536}, {1024, 768}, {512, 384},
                                        {256, 192}, {752, 480},   {376, 240},  {184, 120}};

static int frame_bytes(int size, int quality)
{
    const int *wh = picture_sizes[(unsigned)size % 8];
    int n = wh[0] * wh[1] / 10 * quality / 100;
    return n < 4 ? 4 : n;
}

static unsigned char *frame(int n)
{
    unsigned char *b = calloc(n, 1);
    b[0] = 0xFF, b[1] = 0xD8, b[n - 2] = 0xFF, b[n - 1] = 0xD9;
    return b;
}

METHOD(SetVideoQuality, int size, int quality)
{
    SELF;
    logline("SetVideoQuality %d %d", size, quality);
    CONNECTED(o);
    o->ts->video_size = size;
    o->ts->video_quality = quality;
    return S_OK;
}

METHOD(StartVideo)
{
    SELF;
    logline("StartVideo");
    CONNECTED(o);
    TsVideoFrame v;
    v.BufLen = frame_bytes(o->ts->video_size, o->ts->video_quality);
    v.Buffer = frame(v.BufLen);
    fire_ptr(o, EV_TS_Video, &v);
    free(v.Buffer);
    return S_OK;
}

METHOD(SetPhotoQuality, int size, int quality)
{
    SELF;
    logline("SetPhotoQuality %d %d", size, quality);
    CONNECTED(o);
    o->ts->photo_size = size;
    o->ts->photo_quality = quality;
    return S_OK;
}

METHOD(StartPhoto)
{
    SELF;
    logline("StartPhoto");
    CONNECTED(o);
    TsImage i;
    memset(&i, 0, sizeof i);
    i.BufLen = frame_bytes(o->ts->photo_size, o->ts->photo_quality);
    i.Buffer = frame(i.BufLen);
    i.Hz = o->ts->hz;
    i.V = o->ts->v;
    fire_ptr(o, EV_TS_Image, &i);
    free(i.Buffer);
    return S_OK;
}

/* Zoom */
METHOD(SupportZoom, VBOOL *ret)
{
    SELF;
    logline("SupportZoom");
    CONNECTED(o);
    *ret = VB(1);
    return S_OK;
}

METHOD(GetMaxZoomSteps, int *ret)
{
    SELF;
    logline("GetMaxZoomSteps");
    CONNECTED(o);
    *ret = MAX_ZOOM_STEPS;
    return S_OK;
}

METHOD(SetZoomStep, int step)
{
    SELF;
    logline("SetZoomStep %d", step);
    CONNECTED(o);
    if (step < 0 || step > MAX_ZOOM_STEPS)
        return E_FAIL;
    o->ts->zoom_step = step;
    return S_OK;
}

METHOD(GetZoomStep, int *ret)
{
    SELF;
    logline("GetZoomStep");
    CONNECTED(o);
    *ret = o->ts->zoom_step;
    return S_OK;
}

/* Scanning: the area is bounded by ScanSize corner angles at HaPtr and VaPtr (arrays of doubles). */
static void bounds(const double *a, int n, double *lo, double *hi)
{
    *lo = *hi = a[0];
    for (int i = 1; i < n; i++) {
        *lo = a[i] < *lo ? a[i] : *lo;
        *hi = a[i] > *hi ? a[i] : *hi;
    }
}

static void grid(int size, int64_t ha, int64_t va, double h_res, double v_res, int *columns, int *rows, double *h0,
                 double *v0)
{
    double h1, v1;
    bounds((const double *)(intptr_t)ha, size, h0, &h1);
    bounds((const double *)(intptr_t)va, size, v0, &v1);
    *columns = (int)floor((h1 - *h0) / h_res + 1e-9) + 1;
    *rows = (int)floor((v1 - *v0) / v_res + 1e-9) + 1;
}

METHOD(GetScanningStopAndGoEstimate, VBOOL complementary, int size, int64_t ha, int64_t va, double h_res,
       double v_res, uint32_t *time, uint32_t *points)
{
    SELF;
    int columns, rows;
    double h0, v0;
    logline("GetScanningStopAndGoEstimate %d %d %g %g", B(complementary), size, h_res, v_res);
    CONNECTED(o);
    if (size < 1)
        return E_FAIL;
    grid(size, ha, va, h_res, v_res, &columns, &rows, &h0, &v0);
    *points = (uint32_t)(columns * rows);
    *time = (*points + 4) / 5; /* five points a second */
    return S_OK;
}

METHOD(ScanningStopAndGo, VBOOL complementary, int size, int64_t ha, int64_t va, double h_res, double v_res,
       double min_distance, double max_distance, void *cb)
{
    SELF;
    int columns, rows;
    double h0, v0;
    logline("ScanningStopAndGo %d %d %g %g %g %g", B(complementary), size, h_res, v_res, min_distance, max_distance);
    CONNECTED(o);
    if (size < 1)
        return E_FAIL;
    grid(size, ha, va, h_res, v_res, &columns, &rows, &h0, &v0);
    HRESULT hr = progress(cb, PRT_Percentage);
    if (hr != S_OK)
        return hr;
    int n = columns * rows;
    TsScanPoint *p = calloc(n, sizeof *p);
    for (int i = 0; i < n; i++) {
        double sd = o->ts->sd;
        p[i].Status = sd >= min_distance && sd <= max_distance ? 0 : 1;
        p[i].Distance = p[i].Status ? 0 : sd;
        p[i].HAngle = h0 + (i % columns) * h_res;
        p[i].VAngle = v0 + (i / columns) * v_res;
    }
    TsScanning s = {(int16_t)n, 0, 100, (uint32_t)n, 0, p};
    fire_ptr(o, EV_TS_Scan, &s);
    free(p);
    return S_OK;
}

/* Panorama: the camera's field of view narrows with the zoom step; pictures overlap by Overlap percent. */
static void panorama(int overlap, int zoom, int64_t ha, int64_t va, uint32_t *pictures)
{
    double h0, h1, v0, v1, keep_part = 1 - overlap / 100.0;
    bounds((const double *)(intptr_t)ha, 2, &h0, &h1);
    bounds((const double *)(intptr_t)va, 2, &v0, &v1);
    double fov_h = 0.3 / (1 + zoom) * keep_part, fov_v = 0.225 / (1 + zoom) * keep_part;
    *pictures = (uint32_t)(ceil((h1 - h0) / fov_h - 1e-9) * ceil((v1 - v0) / fov_v - 1e-9));
    if (*pictures == 0)
        *pictures = 1;
}

METHOD(GetPanoramaEstimate, int overlap, int size, int point_size, int zoom, int64_t ha, int64_t va,
       uint32_t *time, uint32_t *pictures)
{
    SELF;
    logline("GetPanoramaEstimate %d %d %d %d", overlap, size, point_size, zoom);
    CONNECTED(o);
    panorama(overlap, zoom, ha, va, pictures);
    *time = *pictures * 2; /* two seconds a picture */
    return S_OK;
}

METHOD(StartPanorama, int overlap, int point_size, int64_t ha, int64_t va, void *cb)
{
    SELF;
    logline("StartPanorama %d %d", overlap, point_size);
    CONNECTED(o);
    return progress(cb, PRT_Percentage);
}

/* Camera calibrations: an overview camera and a telescope camera. */
METHOD(GetNumberOfCameraCalibrations, int *number)
{
    SELF;
    logline("GetNumberOfCameraCalibrations");
    CONNECTED(o);
    *number = 2;
    return S_OK;
}

METHOD(GetCameraCalibration, int index, double *x0, double *y0, double *ck, double *kappa, double *phi,
       double *omega, double *s0, double *c0, double *z0, double *i, double *k1, double *p1, double *p2, double *r0,
       double *pixel_x, double *pixel_y, int *count_x, int *count_y)
{
    SELF;
    logline("GetCameraCalibration %d", index);
    CONNECTED(o);
    if (index < 0 || index >= 2)
        return E_FAIL;
    double *zero[] = {x0, y0, kappa, phi, omega, s0, c0, z0, i, k1, p1, p2, r0};
    for (int k = 0; k < 13; k++)
        *zero[k] = 0;
    *ck = index == 0 ? 0.0041 : 0.25;
    *pixel_x = *pixel_y = 2.2e-6;
    *count_x = 2048;
    *count_y = 1536;
    return S_OK;
}

/* Green laser */
METHOD(GreenHighPowerSupported, VBOOL *ret)
{
    SELF;
    logline("GreenHighPowerSupported");
    CONNECTED(o);
    *ret = VB(1);
    return S_OK;
}

METHOD(SetGreenHighPowerLaser, int mode)
{
    SELF;
    logline("SetGreenHighPowerLaser %d", mode);
    CONNECTED(o);
    o->ts->green_laser = mode;
    return S_OK;
}

METHOD(GetGreenHighPowerLaser, int *mode)
{
    SELF;
    logline("GetGreenHighPowerLaser");
    CONNECTED(o);
    *mode = o->ts->green_laser;
    return S_OK;
}

/* Link checks */
METHOD(CheckCommunicationQuality, int buffer_size, int timeout, VBOOL disconnect)
{
    SELF;
    logline("CheckCommunicationQuality %d %d %d", buffer_size, timeout, B(disconnect));
    CONNECTED(o);
    if (disconnect)
        o->connected = 0;
    return S_OK;
}

/* Wi-Fi */
METHOD(SetWifiParameter, uint32_t channel, BSTR ssid, VBOOL open, BSTR key, VBOOL change)
{
    SELF;
    logline("SetWifiParameter %u \"%s\" %d \"%s\" %d", channel, q(ssid), B(open), q(key), B(change));
    CONNECTED(o);
    o->ts->wifi_channel = channel;
    keep(&o->ts->ssid, ssid);
    o->ts->wifi_open = B(open);
    keep(&o->ts->wifi_key, key);
    return S_OK;
}

METHOD(GetWifiParameter, uint32_t *channel, BSTR *ssid, VBOOL *open, BSTR *key)
{
    SELF;
    logline("GetWifiParameter");
    CONNECTED(o);
    *channel = o->ts->wifi_channel;
    *ssid = out_string(o->ts->ssid);
    *open = VB(o->ts->wifi_open);
    *key = out_string(o->ts->wifi_key);
    return S_OK;
}

/* Status lights */
METHOD(SetStatusLight, int red, int green, int brightness_red, int brightness_green)
{
    SELF;
    logline("SetStatusLight %d %d %d %d", red, green, brightness_red, brightness_green);
    CONNECTED(o);
    int l[4] = {red, green, brightness_red, brightness_green};
    memcpy(o->ts->status_light, l, sizeof l);
    return S_OK;
}

METHOD(GetStatusLight, int *red, int *green, int *brightness_red, int *brightness_green)
{
    SELF;
    logline("GetStatusLight");
    CONNECTED(o);
    *red = o->ts->status_light[0];
    *green = o->ts->status_light[1];
    *brightness_red = o->ts->status_light[2];
    *brightness_green = o->ts->status_light[3];
    return S_OK;
}

/* Instrument display */
METHOD(DrawString, uint8_t x, uint8_t y, const char *buffer, int64_t buffer_ptr, int length)
{
    SELF;
    const char *text = buffer_ptr ? (const char *)(intptr_t)buffer_ptr : buffer;
    logline("DrawString %d %d \"%.*s\" %d", x, y, length, text, length);
    CONNECTED(o);
    return S_OK;
}

METHOD(DrawLine, uint8_t x1, uint8_t y1, uint8_t x2, uint8_t y2)
{
    SELF;
    logline("DrawLine %d %d %d %d", x1, y1, x2, y2);
    CONNECTED(o);
    return S_OK;
}

METHOD(GetTsCapabilities, void **ret)
{
    SELF;
    logline("GetTsCapabilities");
    CONNECTED(o);
    *ret = &new_plain(&IID_TsCapabilities)->face[F_MAIN];
    return S_OK;
}

/* StartInstrumentEvents(true): each of the 8 events of _ITotalStationEvents once, in its order. */
static void fire_all_ts(Obj *o)
{
    struct Ts *t = o->ts;
    static char bytes[] = "\xFF\xD8\xFF\xD9";
    TsRS232Data r = {0, bytes};
    TsVideoFrame v = {4, bytes};
    TsImage i = {4, bytes, t->hz, t->v, 0};
    TsScanPoint p = {0, t->sd, t->hz, t->v, 0};
    TsScanning s = {1, 0, 100, 1, 0, &p};
    TsUserUpdate u = {0, 0};
    fire_update(o, t->hz, t->v, t->sd, TSUF_SD | TSUF_Hz | TSUF_V);
    fire_ptr(o, EV_TS_RS232, &r);
    fire_ptr(o, EV_TS_Video, &v);
    fire_ptr(o, EV_TS_Image, &i);
    fire_ptr(o, EV_TS_Scan, &s);
    fire_search(o);
    fire_int(o, EV_TS_Connection, 0);
    fire_ptr(o, EV_TS_User, &u);
}

static void fire_all(Obj *o)
{
    if (o->kind == K_GPS)
        fire_all_gps(o);
    else
        fire_all_ts(o);
}

/* ---- vtables: slot numbers follow the member order of the C# interface declarations ---- */
static void fill_generic(void **v)
{
    v[3] = Connect;
    v[4] = RestartInstrument;
    v[5] = Disconnect;
    v[6] = ReConnect;
    v[7] = IsConnected;
    v[8] = GetSerial;
    v[9] = GetFW;
    v[10] = GetType;
    v[11] = GetDeviceName;
    v[12] = InstrumentNeedsService;
    v[13] = StartInstrumentEvents;
}

static void fill_server(void **v)
{
    v[3] = GetDeviceManager;
}

static void fill_gps(void **v)
{
    v[3] = Connect;
    v[4] = RestartInstrument;
    v[5] = Disconnect;
    v[6] = ReConnect;
    v[7] = IsConnected;
    v[8] = GetSerial;
    v[9] = GetFW;
    v[10] = GetType;
    v[11] = GetDeviceName;
    v[12] = InstrumentNeedsService;
    v[13] = StartInstrumentEvents;
    v[14] = GetReceiverID;
    v[15] = EnableSV;
    v[16] = SetTrackingParameters;
    v[17] = StartRTKBase;
    v[18] = StartRTKRover;
    v[19] = StopRTK;
    v[20] = StopInternalRadio;
    v[21] = SetRTKMotionState;
    v[22] = Uninitialize;
    v[23] = Initialize;
    v[24] = ResetRTKRefPos;
    v[25] = ActivateRTCMOnlineCalculation;
    v[26] = SetAntennaType;
    v[27] = SetRoverAntennaHeight;
    v[28] = MakeModemConnection;
    v[29] = SendModemCommand;
    v[30] = RadioScan;
    v[31] = RadioConfig;
    v[32] = RxBtScan;
    v[33] = RxBtConnect;
    v[34] = RxBtReconnect;
    v[35] = RxBtDisconnect;
    v[36] = GPRSConnect;
    v[37] = GPRSNtripSourceTable;
    v[38] = GPRSStartNtripStream;
    v[39] = GPRSStopNtripStream;
    v[40] = GPRSDisconnect;
    v[41] = EnableNetworkCorrections;
    v[42] = InternetConnectNtrip;
    v[43] = InternetDisconnectNtrip;
    v[44] = InternetReconnectNtrip;
    v[45] = InternetNtripSourceTable;
    v[46] = SetUserIdentificationCode;
    v[47] = ResetUserIdentificationCode;
    v[48] = SetModemCommandMode;
    v[50] = GetAntennaType;
    v[51] = EnableWAAS;
    v[52] = ConfigureNMEAOutput;
    v[53] = SetSecureRTKUserAccessKey;
    v[54] = GetSecureRTKUserAccessKey;
    v[55] = GSMInternalDialin;
    v[56] = GSMInternalHangup;
    v[57] = GSMExternalDialin;
    v[58] = GSMExternalHangup;
    v[59] = SetSensorCalibrationMaxAge;
    v[60] = TiltSensorCalibration;
    v[61] = MagnetometerSensor3dCalibration;
    v[63] = TiltCompPosition;
    v[64] = GetSensorStatus;
    v[65] = GetGnssCapabilities;
    v[68] = StartRTX;
    v[69] = StopRTX;
    v[70] = ConfigureRTX;
    v[73] = GetRTXOmniSTARStatus;
    v[75] = SetOptionKey;
    v[76] = PowerOff;
    v[77] = ReadReceiverFileList;
    v[78] = DeleteReceiverFile;
    v[79] = TransferReceiverFile;
    v[82] = ReadNamedSession;
    v[83] = DeleteNamedSession;
    v[85] = StartSession;
    v[86] = StartSingleStaticSession;
    v[88] = StopSession;
    v[96] = SuspendLogging;
    v[97] = ResumeLogging;
    v[98] = StartLoggingMonitor;
    v[100] = GetAntennaSerialNumber;
    v[101] = SetAntennaSerialNumber;
    v[102] = SetFastPositionRate;
    v[103] = SetTiltRate;
    v[104] = UseRoverPositionForGGA;
    v[105] = SetUserPositionForGGA;
    v[106] = ResetReceiver;
    v[107] = GetTrackingParameters;
    v[108] = GetSupportedRadioBaudRates;
    v[109] = GetInternalRadioParameters;
    v[110] = SetInternalRadioParameters;
}

static void fill_ts(void **v)
{
    v[3] = Connect;
    v[4] = RestartInstrument;
    v[5] = Disconnect;
    v[6] = ReConnect;
    v[7] = IsConnected;
    v[8] = GetSerial;
    v[9] = GetFW;
    v[10] = GetType;
    v[11] = GetDeviceName;
    v[12] = InstrumentNeedsService;
    v[13] = StartInstrumentEvents;
    v[14] = SetInstrumentPin;
    v[15] = GetInstrumentPin;
    v[17] = ChangeFace;
    v[19] = MeasureAnglesAndDistance;
    v[20] = MeasureAnglesOnly;
    v[21] = Search;
    v[23] = SetAutoLock;
    v[24] = SetCompensator;
    v[25] = SetDRMode;
    v[26] = SetLaser;
    v[27] = SetHPLaser;
    v[28] = SetMeasurementMode;
    v[29] = SetRadio;
    v[30] = SetSearchWindow;
    v[31] = SetTrackLight;
    v[32] = TurnTo;
    v[33] = StartJoystick;
    v[34] = StopJoystick;
    v[36] = SetWeather;
    v[37] = ApplyAtmosphericCorrection;
    v[38] = SetReticle;
    v[39] = GetEDMConstants;
    v[40] = GetTSModelNumber;
    v[41] = GetOpticalHorizontalCollimationError;
    v[42] = GetOpticalVerticalCollimationError;
    v[47] = SetStationingDetails;
    v[48] = GetStationingDetails;
    v[49] = GetInstrumentServiceInfo;
    v[50] = GetInstrumentAccuracies;
    v[52] = SetStandardDeviation;
    v[55] = TurnToWithAutoFocus;
    v[56] = MeasureFinelock;
    v[57] = MeasureAutolockTarget;
    v[59] = StopFinelockContinous;
    v[63] = GetAutoLock;
    v[64] = GetMeasurementMode;
    v[65] = GetStandardDeviation;
    v[66] = GetTrackLight;
    v[67] = GetReticle;
    v[68] = GetCompensator;
    v[69] = SetUseWeakSignal;
    v[70] = GetUseWeakSignal;
    v[71] = SetDRRangeSector;
    v[72] = GetDRRangeSector;
    v[73] = SetCompleteInstrumentMode;
    v[74] = GetCompleteInstrumentMode;
    v[75] = SetCompleteInstrumentModeEx;
    v[76] = GetCompleteInstrumentModeEx;
    v[77] = OpenRS232SSeriesPort;
    v[78] = SendDataToRS232SSeriesPort;
    v[79] = CloseRS232SSeriesPort;
    v[83] = StartVideo;
    v[84] = StopVideo;
    v[85] = SetVideoQuality;
    v[87] = SetPhotoQuality;
    v[93] = SupportZoom;
    v[94] = GetMaxZoomSteps;
    v[95] = SetZoomStep;
    v[96] = GetZoomStep;
    v[97] = GetAutoZoom;
    v[98] = SetAutoZoom;
    v[99] = ScanningStopAndGo;
    v[100] = GetScanningStopAndGoEstimate;
    v[102] = StopScanningStopAndGo;
    v[103] = GetNumberOfCameraCalibrations;
    v[104] = GetCameraCalibration;
    v[105] = ReadyForCommand;
    v[108] = TurnToWithSpeed;
    v[109] = StartPhoto;
    v[110] = StartPanorama;
    v[111] = GetPanoramaEstimate;
    v[112] = GetRadio;
    v[113] = GetRadioMonitoring;
    v[114] = SetRadioMonitoring;
    v[115] = StartJoystickEx;
    v[119] = SetHA;
    v[120] = GreenHighPowerSupported;
    v[122] = SetGreenHighPowerLaser;
    v[123] = GetGreenHighPowerLaser;
    v[164] = CollimationErrorCalibrationStart;
    v[165] = CollimationErrorCalibrationMeasure;
    v[166] = CollimationErrorCalibrationChangeFace;
    v[167] = CollimationErrorCalibrationGetResults;
    v[168] = CollimationErrorCalibrationFinish;
    v[169] = CollimationErrorCalibrationCancel;
    v[180] = AutoTargetSearch;
    v[181] = StopAutoTargetSearch;
    v[184] = GetDRMode;
    v[185] = GetLaser;
    v[186] = GetHPLaser;
    v[187] = SetLostTargetScanTime;
    v[188] = GetLostTargetScanTime;
    v[189] = GetTsCapabilities;
    v[190] = CheckCommunicationQuality;
    v[191] = GetWifiParameter;
    v[192] = SetWifiParameter;
    v[193] = GetStartUpMode;
    v[194] = SetStartUpMode;
    v[195] = GetStatusLight;
    v[196] = SetStatusLight;
    v[198] = GetHaOffset;
    v[199] = SetHaOffset;
    v[200] = SetDisplayLight;
    v[201] = GetDisplayLight;
    v[202] = ClearDisplay;
    v[203] = UpdateDisplay;
    v[204] = DrawString;
    v[205] = DrawLine;
    v[207] = PowerOff;
}

static void *vt_unknown[3], *vt_server[4], *vt_gps[111], *vt_ts[210], *vt_generic[14], *vt_cpc[5], *vt_cp[9];

static void fill(void **v, int n)
{
    v[0] = QueryInterface;
    v[1] = AddRef;
    v[2] = Release;
    for (int i = 3; i < n; i++)
        v[i] = notimpl;
}

static void build_vtables(void)
{
    static int built;
    if (built++)
        return;
    fill(vt_unknown, 3);
    fill(vt_server, 4);
    fill(vt_gps, 111);
    fill(vt_ts, 210);
    fill(vt_generic, 14);
    fill(vt_cpc, 5);
    fill(vt_cp, 9);
    fill_server(vt_server);
    fill_gps(vt_gps);
    fill_ts(vt_ts);
    fill_generic(vt_generic);
    vt_cpc[4] = FindConnectionPoint; /* 3 EnumConnectionPoints */
    vt_cp[5] = Advise;               /* 3 GetConnectionInterface, 4 GetConnectionPointContainer */
    vt_cp[6] = Unadvise;             /* 7 EnumConnections */
}

static Obj *new_obj(int kind, const GUID *iid, void **vtbl)
{
    static int count;
    Obj *o = calloc(1, sizeof *o);
    o->kind = kind;
    o->iid = iid;
    o->refs = 1;
    o->number = ++count;
    void **vt[F_COUNT] = {vtbl, vt_generic, vt_cpc, vt_cp};
    for (int i = 0; i < F_COUNT; i++) {
        o->face[i].vtbl = vt[i];
        o->face[i].obj = o;
    }
    return o;
}

static Obj *new_plain(const GUID *iid) { return new_obj(K_PLAIN, iid, vt_unknown); }

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
    Obj *o;
    build_vtables();
    *ppv = NULL;
    if (same(clsid, &CLSID_SurveyToolsServer)) {
        o = new_obj(K_SERVER, &IID_ISurveyToolsServer, vt_server);
        o->child = new_plain(&IID_DeviceManager);
    } else if (same(clsid, &CLSID_GPSInterface)) {
        o = new_obj(K_GPS, &IID_IGPSInterface, vt_gps);
        o->gps = calloc(1, sizeof *o->gps);
        o->gps->latitude = 47.3769;
        o->gps->longitude = 8.5417;
        o->gps->height = 408.0;
    } else if (same(clsid, &CLSID_TotalStation)) {
        o = new_obj(K_TS, &IID_ITotalStation, vt_ts);
        o->ts = calloc(1, sizeof *o->ts);
        o->ts->sd = 42.195;
        o->ts->temperature = 12;
        o->ts->pressure = 1013.25;
        o->ts->v = PI / 2;
    } else
        return REGDB_E_CLASSNOTREG;
    HRESULT hr = QueryInterface(&o->face[F_MAIN], iid, ppv);
    Release(&o->face[F_MAIN]);
    return hr;
}
