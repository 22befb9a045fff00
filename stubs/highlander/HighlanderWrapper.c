/* Stand-in for the native Highlander (WSP) client library (libHighlanderWrapper.so), which is not available here.
 * It exports only the SWIG entry points (CSharp_<name>) that the callers of the 009 binding reach: the binding's
 * type initialisation (SWIG's three registration functions and the constants HighlanderWrapper reads once), the
 * macOS adapter and wrapper, WindowsHighlanderWrapper and both platforms' topology mappers (the plugins' entry
 * points are left out: plugins load only on a policy notification, which this stand-in never sends). It takes the connection
 * parameters, connects on a thread of its own and reports the states through the registered callbacks (network
 * state, host state, connection), lays out the screens the client asks for, paints each screen's frame into the
 * buffer it hands the client with the screen-delta callback, takes keys and mouse input (logged, and drawn into the
 * frame: a block per key press, a square where a button goes down) and disconnects on request (disconnection
 * callback). No network, no codec: a plain stand-in so a session can run. A connection without a gateway address
 * and session id is refused (CGCL_ERR_INVALID_PARAM); one with neither an auth blob nor a password ends with the host
 * state OS_AUTH_FAILURE. Log lines go to stderr and to the file named by the SetOptionLogFolder option.
 * Built by stubs/highlander/HighlanderStandIn.csproj with gcc. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define MAX_SCREENS 4
#define MAX_RECTS 32

/* The values the client's enums (WspHostStates, WspNetworkStates) hold for the same names. */
enum { CGCL_OK = 0, CGCL_ERR_GENERAL = -1, CGCL_ERR_INVALID_STATE = -2, CGCL_ERR_INVALID_PARAM = -3,
       CGCL_ERR_NO_CONNECTION_CALLBACK = -4, CGCL_ERR_NO_DISCONNECTION_CALLBACK = -5, CGCL_ERR_NO_NETWORK_STATE_CALLBACK = -6,
       CGCL_ERR_NO_HOST_STATE_CALLBACK = -7, CGCL_ERR_NO_IMAGE_DELTA_CALLBACK = -8, CGCL_ERR_NO_AUDIO_DATA_CALLBACK = -9,
       CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK = -10, CGCL_ERR_NO_RESIZE_CALLBACK = -11, CGCL_ERR_NO_NOTIFICATION_CALLBACK = -12,
       CGCL_ERR_CONFIG_FILE_INACCESSIBLE = -13, CGCL_ERR_INVALID_CONFIG_FILE = -14 };
enum { NET_NOT_CONNECTED = 0, NET_CONNECTING = 1, NET_CONNECTED = 2, NET_UNKNOWN = 3, NET_CONTENT_LOST = 4,
       NET_CONTENT_DISCONNECTED_ERROR = 5, NET_DISCONNECTED_NORMALLY = 6, NET_CONTROL_DISCONNECTED_ERROR = 7,
       NET_CONTENT_BLIP = 8, NET_RECONNECTING = 9 };
enum { HOST_INITIAL = -1, HOST_READY = 0, HOST_ERROR = 1, HOST_OS_AUTH_FAILURE = 2, HOST_LOG_OFF = 3, HOST_SESSION_STEAL = 4,
       HOST_NETWORK_DISCONNECT = 5, HOST_SERVER_CLOSE = 6, HOST_OS_CRYPTO_ERROR = 7, HOST_OS_SESSION_ERROR = 8,
       HOST_OS_PROCESS_ERROR = 9, HOST_VERSION_MISMATCH = 10, HOST_INVALID_RECONNECT = 11, HOST_SCREEN_LOCK = 12,
       HOST_AUTH_BLOB_EXPIRED = 13, HOST_CONTROL_RECEIVE_ERROR = 14, HOST_HOST_UNREACHABLE_ERROR = 15 };
enum { DISCONNECT_REASON_OK = 0, DISCONNECT_REASON_ERR = 1, DISCONNECT_HOST_INITIATED = 2 };
enum { RESIZE_OK = 0, RESIZE_FAILED = 1, RESIZE_PENDING = 2 };
enum { COLOR_BGRX = 0 };

typedef void (*connection_cb)(void);
typedef void (*int_cb)(int code);
typedef int (*network_cb)(int state);
typedef void (*notification_cb)(const char *message);
typedef void (*delta_cb)(unsigned int screen, void *frame, void *rects, unsigned int count);
typedef void (*layout_cb)(void *layout, void *buffers);
typedef void (*pointer_cb)(unsigned char format, unsigned int id, void *data, unsigned int hx, unsigned int hy,
                           unsigned int w, unsigned int h, unsigned int size);
typedef void (*audio_cb)(void *data, int size);

/* The records as the binding's mappers read them: a screen is 16 bytes, a layout holds the screens' address at 0
 * and their count at 8, a frame buffer is its pixels' address, stride and pixel format (16 bytes). */
typedef struct { int x, y; unsigned int width, height; } cgcl_screen;
typedef struct { cgcl_screen *screens; unsigned int number_of_screens, flags; } cgcl_layout;
typedef struct { unsigned int *buffer; int stride, pixel_format; } cgcl_frame_buffer;
typedef struct { int x, y, w, h; } dirty_rect;
typedef struct {
    char *websocket_addr, *session_id, *turn_addr, *turn_user, *turn_creds, *cgs_id, *host_addr, *host_domain,
         *host_username, *host_password, *auth_blob, *config_file;
    int width, height;
} connection_params;
typedef struct { int fps; double mean_rtt, mean_loss_percentage, bw_mbps; } cgcl_metrics;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER, log_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t wake = PTHREAD_COND_INITIALIZER;
static connection_cb on_connection; static int_cb on_disconnection, on_host_state; static network_cb on_network;
static notification_cb on_notification; static delta_cb on_delta; static layout_cb on_layout;
static pointer_cb on_pointer; static audio_cb on_audio;

static int running, connected, stop_requested, log_level;
static cgcl_screen screens[MAX_SCREENS], wanted[MAX_SCREENS];
static unsigned int screen_count, wanted_count;
static int layout_wanted;
static cgcl_frame_buffer frames[MAX_SCREENS];
static dirty_rect rects[MAX_SCREENS][MAX_RECTS];
static int rect_count[MAX_SCREENS];
static int released[MAX_SCREENS];
static int keys_down;
static long frames_sent;
static long long connected_ms;
static FILE *log_file;

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

static void log_line(const char *format, ...)
{
    va_list args;
    pthread_mutex_lock(&log_lock);
    va_start(args, format);
    fprintf(stderr, "highlander stand-in: ");
    vfprintf(stderr, format, args);
    fprintf(stderr, "\n");
    va_end(args);
    if (log_file) {
        va_start(args, format);
        vfprintf(log_file, format, args);
        fprintf(log_file, "\n");
        fflush(log_file);
        va_end(args);
    }
    pthread_mutex_unlock(&log_lock);
}

static char *copy(const char *s) { return s ? strdup(s) : NULL; }
static int blank(const char *s) { return !s || !*s; }

/* SWIG's helpers: the managed side registers its exception and string callbacks; none are raised. */
EXPORT void SWIGRegisterExceptionCallbacks_HighlanderWrapper(void *a, void *b, void *c, void *d, void *e, void *f,
    void *g, void *h, void *i, void *j, void *k) {}
EXPORT void SWIGRegisterExceptionArgumentCallbacks_HighlanderWrapper(void *a, void *b, void *c) {}
EXPORT void SWIGRegisterStringCallback_HighlanderWrapper(void *a) {}

/* The constants HighlanderWrapper reads once when the binding is first used. */
#define CONSTANT(name, value) EXPORT int CSharp_##name##_get(void) { return value; }
CONSTANT(DISCONNECT_REASON_OK, DISCONNECT_REASON_OK) CONSTANT(DISCONNECT_REASON_ERR, DISCONNECT_REASON_ERR)
CONSTANT(DISCONNECT_HOST_INITIATED, DISCONNECT_HOST_INITIATED)
CONSTANT(NETWORK_STATE_NOT_CONNECTED, NET_NOT_CONNECTED) CONSTANT(NETWORK_STATE_CONNECTING, NET_CONNECTING)
CONSTANT(NETWORK_STATE_CONNECTED, NET_CONNECTED) CONSTANT(NETWORK_STATE_CONNECTION_UNKNOWN, NET_UNKNOWN)
CONSTANT(NETWORK_STATE_CONTENT_LOST, NET_CONTENT_LOST) CONSTANT(NETWORK_STATE_DISCONNECTED_NORMALLY, NET_DISCONNECTED_NORMALLY)
CONSTANT(NETWORK_STATE_CONTROL_DISCONNECTED_ERROR, NET_CONTROL_DISCONNECTED_ERROR)
CONSTANT(NETWORK_STATE_CONTENT_BLIP, NET_CONTENT_BLIP)
CONSTANT(NOT_CONNECTED, NET_NOT_CONNECTED) CONSTANT(CONNECTING, NET_CONNECTING) CONSTANT(CONNECTED, NET_CONNECTED)
CONSTANT(CONNECTION_UNKNOWN, NET_UNKNOWN) CONSTANT(RECONNECTING, NET_RECONNECTING) CONSTANT(CONTENT_LOST, NET_CONTENT_LOST)
CONSTANT(CONTENT_DISCONNECTED_ERROR, NET_CONTENT_DISCONNECTED_ERROR) CONSTANT(DISCONNECTED_NORMALLY, NET_DISCONNECTED_NORMALLY)
CONSTANT(CONTROL_DISCONNECTED_ERROR, NET_CONTROL_DISCONNECTED_ERROR)
CONSTANT(HOST_STATE_CODE_INITIAL, HOST_INITIAL) CONSTANT(HOST_STATE_CODE_READY, HOST_READY)
CONSTANT(HOST_STATE_CODE_ERROR, HOST_ERROR) CONSTANT(HOST_STATE_CODE_OS_AUTH_FAILURE, HOST_OS_AUTH_FAILURE)
CONSTANT(HOST_STATE_CODE_LOG_OFF, HOST_LOG_OFF) CONSTANT(HOST_STATE_CODE_SESSION_STEAL, HOST_SESSION_STEAL)
CONSTANT(HOST_STATE_CODE_NETWORK_DISCONNECT, HOST_NETWORK_DISCONNECT) CONSTANT(HOST_STATE_CODE_SERVER_CLOSE, HOST_SERVER_CLOSE)
CONSTANT(HOST_STATE_CODE_OS_CRYPTO_ERROR, HOST_OS_CRYPTO_ERROR) CONSTANT(HOST_STATE_CODE_OS_SESSION_ERROR, HOST_OS_SESSION_ERROR)
CONSTANT(HOST_STATE_CODE_OS_PROCESS_ERROR, HOST_OS_PROCESS_ERROR)
CONSTANT(HOST_STATE_CODE_VERSION_MISMATCH, HOST_VERSION_MISMATCH)
CONSTANT(HOST_STATE_CODE_INVALID_RECONNECT, HOST_INVALID_RECONNECT) CONSTANT(HOST_STATE_CODE_SCREEN_LOCK, HOST_SCREEN_LOCK)
CONSTANT(HOST_STATE_CODE_AUTH_BLOB_EXPIRED, HOST_AUTH_BLOB_EXPIRED)
CONSTANT(HOST_STATE_CODE_CONTROL_RECEIVE_ERROR, HOST_CONTROL_RECEIVE_ERROR)
CONSTANT(HOST_STATE_CODE_HOST_UNREACHABLE_ERROR, HOST_HOST_UNREACHABLE_ERROR)
CONSTANT(CGCL_ERR_GENERAL, CGCL_ERR_GENERAL) CONSTANT(CGCL_OK, CGCL_OK) CONSTANT(CGCL_ERR_INVALID_STATE, CGCL_ERR_INVALID_STATE)
CONSTANT(CGCL_ERR_INVALID_PARAM, CGCL_ERR_INVALID_PARAM)
CONSTANT(CGCL_ERR_NO_CONNECTION_CALLBACK, CGCL_ERR_NO_CONNECTION_CALLBACK)
CONSTANT(CGCL_ERR_NO_DISCONNECTION_CALLBACK, CGCL_ERR_NO_DISCONNECTION_CALLBACK)
CONSTANT(CGCL_ERR_NO_NETWORK_STATE_CALLBACK, CGCL_ERR_NO_NETWORK_STATE_CALLBACK)
CONSTANT(CGCL_ERR_NO_HOST_STATE_CALLBACK, CGCL_ERR_NO_HOST_STATE_CALLBACK)
CONSTANT(CGCL_ERR_NO_IMAGE_DELTA_CALLBACK, CGCL_ERR_NO_IMAGE_DELTA_CALLBACK)
CONSTANT(CGCL_ERR_NO_AUDIO_DATA_CALLBACK, CGCL_ERR_NO_AUDIO_DATA_CALLBACK)
CONSTANT(CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK, CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK)
CONSTANT(CGCL_ERR_NO_RESIZE_CALLBACK, CGCL_ERR_NO_RESIZE_CALLBACK)
CONSTANT(CGCL_ERR_NO_NOTIFICATION_CALLBACK, CGCL_ERR_NO_NOTIFICATION_CALLBACK)
CONSTANT(CGCL_ERR_CONFIG_FILE_INACCESSIBLE, CGCL_ERR_CONFIG_FILE_INACCESSIBLE)
CONSTANT(CGCL_ERR_INVALID_CONFIG_FILE, CGCL_ERR_INVALID_CONFIG_FILE)
CONSTANT(RESIZE_OK, RESIZE_OK) CONSTANT(RESIZE_FAILED, RESIZE_FAILED) CONSTANT(RESIZE_PENDING, RESIZE_PENDING)

/* The records the client fills: connection parameters, screens and their layout, metrics. */
EXPORT connection_params *CSharp_new_CGCLConnectionParams(void) { return calloc(1, sizeof(connection_params)); }
EXPORT void CSharp_delete_CGCLConnectionParams(connection_params *p)
{
    if (!p) return;
    free(p->websocket_addr); free(p->session_id); free(p->turn_addr); free(p->turn_user); free(p->turn_creds);
    free(p->cgs_id); free(p->host_addr); free(p->host_domain); free(p->host_username); free(p->host_password);
    free(p->auth_blob); free(p->config_file); free(p);
}
#define TEXT_FIELD(name) \
    EXPORT void CSharp_CGCLConnectionParams_##name##_set(connection_params *p, const char *v) { free(p->name); p->name = copy(v); }
TEXT_FIELD(websocket_addr) TEXT_FIELD(session_id) TEXT_FIELD(turn_addr) TEXT_FIELD(turn_user) TEXT_FIELD(turn_creds)
TEXT_FIELD(cgs_id) TEXT_FIELD(host_addr) TEXT_FIELD(host_domain) TEXT_FIELD(host_username) TEXT_FIELD(host_password)
TEXT_FIELD(auth_blob) TEXT_FIELD(config_file)
EXPORT void CSharp_CGCLConnectionParams_width_set(connection_params *p, int v) { p->width = v; }
EXPORT void CSharp_CGCLConnectionParams_height_set(connection_params *p, int v) { p->height = v; }

EXPORT cgcl_screen *CSharp_new_CGCLScreen(void) { return calloc(1, sizeof(cgcl_screen)); }
EXPORT void CSharp_delete_CGCLScreen(cgcl_screen *p) { free(p); }
EXPORT void CSharp_CGCLScreen_x_set(cgcl_screen *p, int v) { p->x = v; }
EXPORT void CSharp_CGCLScreen_y_set(cgcl_screen *p, int v) { p->y = v; }
EXPORT void CSharp_CGCLScreen_width_set(cgcl_screen *p, unsigned int v) { p->width = v; }
EXPORT void CSharp_CGCLScreen_height_set(cgcl_screen *p, unsigned int v) { p->height = v; }
EXPORT int CSharp_CGCLScreen_x_get(cgcl_screen *p) { return p->x; }
EXPORT int CSharp_CGCLScreen_y_get(cgcl_screen *p) { return p->y; }
EXPORT unsigned int CSharp_CGCLScreen_width_get(cgcl_screen *p) { return p->width; }
EXPORT unsigned int CSharp_CGCLScreen_height_get(cgcl_screen *p) { return p->height; }
EXPORT cgcl_screen *CSharp_new_CGCLScreen_Array(int n) { return calloc(n > 0 ? n : 1, sizeof(cgcl_screen)); }
EXPORT void CSharp_CGCLScreen_Array_setitem(cgcl_screen *a, int i, cgcl_screen *v) { if (v) a[i] = *v; }

EXPORT cgcl_layout *CSharp_new_CGCLScreenLayout(void) { return calloc(1, sizeof(cgcl_layout)); }
EXPORT void CSharp_delete_CGCLScreenLayout(cgcl_layout *p) { free(p); }
EXPORT void CSharp_CGCLScreenLayout_screens_set(cgcl_layout *p, cgcl_screen *v) { p->screens = v; }
EXPORT void CSharp_CGCLScreenLayout_number_of_screens_set(cgcl_layout *p, unsigned int v) { p->number_of_screens = v; }
EXPORT void CSharp_CGCLScreenLayout_flags_set(cgcl_layout *p, unsigned int v) { p->flags = v; }

/* The frame-buffer records handed with a new layout, as the topology mappers read them. */
EXPORT void *CSharp_CGCLFrameBuffer_buffer_get(cgcl_frame_buffer *p) { return p->buffer; }
EXPORT int CSharp_CGCLFrameBuffer_stride_get(cgcl_frame_buffer *p) { return p->stride; }
EXPORT int CSharp_CGCLFrameBuffer_pixel_format_get(cgcl_frame_buffer *p) { return p->pixel_format; }

EXPORT cgcl_metrics *CSharp_new_CGCLMetrics(void) { return calloc(1, sizeof(cgcl_metrics)); }
EXPORT void CSharp_delete_CGCLMetrics(cgcl_metrics *p) { free(p); }
EXPORT double CSharp_CGCLMetrics_mean_rtt_get(cgcl_metrics *p) { return p->mean_rtt; }

/* Callbacks. */
EXPORT int CSharp_register_connection_callback(connection_cb cb) { on_connection = cb; return CGCL_OK; }
EXPORT int CSharp_register_disconnection_callback(int_cb cb) { on_disconnection = cb; return CGCL_OK; }
EXPORT int CSharp_register_network_state_callback(network_cb cb) { on_network = cb; return CGCL_OK; }
EXPORT int CSharp_register_hoststate_callback(int_cb cb) { on_host_state = cb; return CGCL_OK; }
EXPORT int CSharp_register_notification_callback(notification_cb cb) { on_notification = cb; return CGCL_OK; }
EXPORT int CSharp_register_screen_delta_callback(delta_cb cb) { on_delta = cb; return CGCL_OK; }
EXPORT int CSharp_register_screen_layout_changed_callback(layout_cb cb) { on_layout = cb; return CGCL_OK; }
EXPORT int CSharp_register_mouse_cursor_callback(pointer_cb cb) { on_pointer = cb; return CGCL_OK; }
EXPORT int CSharp_register_audio_data_callback(audio_cb cb) { on_audio = cb; return CGCL_OK; }

EXPORT int CSharp_set_option(const char *name, const char *value)
{
    log_line("option %s = %s", name ? name : "(null)", value ? value : "(null)");
    if (name && value && strcmp(name, "SetOptionLogFolder") == 0) {
        pthread_mutex_lock(&log_lock);
        if (log_file) fclose(log_file);
        log_file = fopen(value, "a");
        pthread_mutex_unlock(&log_lock);
        return log_file != NULL;
    }
    return 1;
}

EXPORT void CSharp_set_log_level(int level) { log_level = level; log_line("log level %d", level); }

/* Frames: BGRX, one buffer per screen, painted with a gradient and checker under a white edge. */
static void fill(int s, int x, int y, int w, int h, unsigned int colour)
{
    cgcl_frame_buffer *f = &frames[s];
    int width = (int)screens[s].width, height = (int)screens[s].height;
    if (!f->buffer) return;
    for (int row = y < 0 ? 0 : y; row < y + h && row < height; row++)
        for (int col = x < 0 ? 0 : x; col < x + w && col < width; col++)
            f->buffer[row * width + col] = colour;
}

static void mark(int s, int x, int y, int w, int h)
{
    if (rect_count[s] < MAX_RECTS) rects[s][rect_count[s]++] = (dirty_rect){ x, y, w, h };
    else rects[s][MAX_RECTS - 1] = (dirty_rect){ 0, 0, (int)screens[s].width, (int)screens[s].height };
}

static void paint(int s)
{
    int width = (int)screens[s].width, height = (int)screens[s].height;
    unsigned int *pixels = frames[s].buffer;
    for (int row = 0; row < height; row++)
        for (int col = 0; col < width; col++) {
            unsigned int r = (unsigned int)(col * 255 / (width ? width : 1));
            unsigned int b = (unsigned int)(row * 255 / (height ? height : 1));
            unsigned int g = ((col / 64 + row / 64) % 2) ? 0xa0 : 0x30;
            pixels[row * width + col] = (r << 16) | (g << 8) | b;
        }
    fill(s, 0, 0, width, 4, 0xffffff); fill(s, 0, height - 4, width, 4, 0xffffff);
    fill(s, 0, 0, 4, height, 0xffffff); fill(s, width - 4, 0, 4, height, 0xffffff);
    mark(s, 0, 0, width, height);
}

/* Lays the screens out anew (under the lock); the caller reports the layout afterwards. */
static void apply_layout(void)
{
    for (unsigned int s = 0; s < MAX_SCREENS; s++) { free(frames[s].buffer); frames[s].buffer = NULL; rect_count[s] = 0; released[s] = 0; }
    screen_count = wanted_count;
    for (unsigned int s = 0; s < screen_count; s++) {
        screens[s] = wanted[s];
        frames[s] = (cgcl_frame_buffer){ calloc((size_t)screens[s].width * screens[s].height, 4), (int)screens[s].width * 4, COLOR_BGRX };
        if (frames[s].buffer) paint((int)s);
    }
    layout_wanted = 0;
    log_line("screen layout: %u screen(s), the first %ux%u", screen_count, screens[0].width, screens[0].height);
}

static void *session(void *arg)
{
    connection_params *p = arg;
    log_line("connecting to %s (session %s, gateway %s, host %s, user %s\\%s, %dx%d)", p->websocket_addr, p->session_id,
             p->turn_addr ? p->turn_addr : "-", p->host_addr ? p->host_addr : "-", p->host_domain ? p->host_domain : "-",
             p->host_username ? p->host_username : "-", p->width, p->height);
    on_network(NET_CONNECTING);
    usleep(100 * 1000);
    int refused = blank(p->auth_blob) && blank(p->host_password);
    CSharp_delete_CGCLConnectionParams(p);
    if (refused) {
        log_line("no credentials in the connection: host state OS_AUTH_FAILURE");
        on_host_state(HOST_OS_AUTH_FAILURE);
        pthread_mutex_lock(&lock);
        running = 0;
        pthread_mutex_unlock(&lock);
        on_network(NET_DISCONNECTED_NORMALLY);
        on_disconnection(DISCONNECT_HOST_INITIATED);
        return NULL;
    }
    on_host_state(HOST_READY);
    on_network(NET_CONNECTED);
    pthread_mutex_lock(&lock);
    connected = 1;
    connected_ms = now_ms();
    pthread_mutex_unlock(&lock);
    log_line("connected");
    on_connection();

    pthread_mutex_lock(&lock);
    while (!stop_requested) {
        if (layout_wanted) {
            apply_layout();
            cgcl_layout layout = { screens, screen_count, 0 };
            cgcl_frame_buffer buffers[MAX_SCREENS];
            memcpy(buffers, frames, sizeof buffers);
            pthread_mutex_unlock(&lock);
            if (on_layout) on_layout(&layout, buffers);
            pthread_mutex_lock(&lock);
        }
        for (unsigned int s = 0; s < screen_count && !layout_wanted; s++) {
            if (!rect_count[s] || !frames[s].buffer || released[s]) continue;
            dirty_rect sent[MAX_RECTS];
            int count = rect_count[s];
            memcpy(sent, rects[s], sizeof(dirty_rect) * count);
            rect_count[s] = 0;
            frames_sent++;
            void *frame = frames[s].buffer;
            pthread_mutex_unlock(&lock);
            on_delta(s, frame, sent, (unsigned int)count);
            pthread_mutex_lock(&lock);
        }
        int pending = layout_wanted;
        for (unsigned int s = 0; s < screen_count; s++) pending |= rect_count[s] && frames[s].buffer && !released[s];
        if (!pending && !stop_requested) pthread_cond_wait(&wake, &lock);
    }
    /* the buffers stay until the next layout: the client may still hold the last frame it was handed */
    connected = 0;
    running = 0;
    pthread_mutex_unlock(&lock);
    log_line("disconnected");
    on_network(NET_DISCONNECTED_NORMALLY);
    on_disconnection(DISCONNECT_REASON_OK);
    return NULL;
}

EXPORT int CSharp_cgcl_connect(connection_params *params)
{
    if (!on_connection) return CGCL_ERR_NO_CONNECTION_CALLBACK;
    if (!on_disconnection) return CGCL_ERR_NO_DISCONNECTION_CALLBACK;
    if (!on_network) return CGCL_ERR_NO_NETWORK_STATE_CALLBACK;
    if (!on_host_state) return CGCL_ERR_NO_HOST_STATE_CALLBACK;
    if (!on_delta) return CGCL_ERR_NO_IMAGE_DELTA_CALLBACK;
    if (!params || blank(params->websocket_addr) || blank(params->session_id)) {
        log_line("connect refused: no gateway address or session id");
        return CGCL_ERR_INVALID_PARAM;
    }
    pthread_mutex_lock(&lock);
    if (running) { pthread_mutex_unlock(&lock); return CGCL_ERR_INVALID_STATE; }
    running = 1; stop_requested = 0; keys_down = 0; frames_sent = 0;
    wanted_count = 1;
    wanted[0] = (cgcl_screen){ 0, 0, params->width > 0 ? (unsigned int)params->width : 1024, params->height > 0 ? (unsigned int)params->height : 768 };
    layout_wanted = 1;
    pthread_mutex_unlock(&lock);

    connection_params *own = calloc(1, sizeof(connection_params));
    *own = (connection_params){ copy(params->websocket_addr), copy(params->session_id), copy(params->turn_addr),
        copy(params->turn_user), copy(params->turn_creds), copy(params->cgs_id), copy(params->host_addr),
        copy(params->host_domain), copy(params->host_username), copy(params->host_password), copy(params->auth_blob),
        copy(params->config_file), params->width, params->height };
    pthread_t thread;
    pthread_create(&thread, NULL, session, own);
    pthread_detach(thread);
    return CGCL_OK;
}

EXPORT void CSharp_cgcl_disconnect(void)
{
    pthread_mutex_lock(&lock);
    int was_running = running;
    stop_requested = 1;
    pthread_cond_broadcast(&wake);
    pthread_mutex_unlock(&lock);
    log_line(was_running ? "disconnect requested" : "disconnect: no session");
}

static int ask_layout(const cgcl_screen *list, unsigned int count)
{
    if (!count || count > MAX_SCREENS) return CGCL_ERR_INVALID_PARAM;
    pthread_mutex_lock(&lock);
    if (!connected) { pthread_mutex_unlock(&lock); return CGCL_ERR_INVALID_STATE; }
    int same = count == screen_count;
    for (unsigned int s = 0; same && s < count; s++) same = memcmp(&list[s], &screens[s], sizeof(cgcl_screen)) == 0;
    if (!same) {
        memcpy(wanted, list, sizeof(cgcl_screen) * count);
        wanted_count = count;
        layout_wanted = 1;
        pthread_cond_broadcast(&wake);
    }
    pthread_mutex_unlock(&lock);
    log_line("screen layout asked: %u screen(s), the first %ux%u%s", count, list[0].width, list[0].height, same ? " (unchanged)" : "");
    return CGCL_OK;
}

EXPORT int CSharp_request_screen_layout(cgcl_layout *layout)
{
    return layout && layout->screens ? ask_layout(layout->screens, layout->number_of_screens) : CGCL_ERR_INVALID_PARAM;
}

EXPORT int CSharp_request_size(int width, int height)
{
    cgcl_screen one = { 0, 0, (unsigned int)width, (unsigned int)height };
    return width > 0 && height > 0 && ask_layout(&one, 1) == CGCL_OK ? RESIZE_PENDING : RESIZE_FAILED;
}

EXPORT int CSharp_release_frame_buffer(int index)
{
    pthread_mutex_lock(&lock);
    /* no more frames for that screen; its memory goes with the next layout, as the client may still show it */
    int known = index >= 0 && index < (int)screen_count && frames[index].buffer && !released[index];
    if (known) { released[index] = 1; rect_count[index] = 0; }
    pthread_mutex_unlock(&lock);
    log_line("frame buffer %d released%s", index, known ? "" : " (none held)");
    return known ? CGCL_OK : CGCL_ERR_INVALID_PARAM;
}

/* Input: logged; a key press draws a yellow block along the top of the first screen, a button press a white square
 * where it went down (on the screen whose area holds the point). */
EXPORT void CSharp_send_key(int key, int is_press)
{
    log_line("key 0x%x %s", key, is_press ? "down" : "up");
    if (!is_press) return;
    pthread_mutex_lock(&lock);
    if (connected && screen_count && frames[0].buffer) {
        int x = 8 + (keys_down % 40) * 24;
        keys_down++;
        fill(0, x, 8, 16, 16, 0xffd700);
        mark(0, x, 8, 16, 16);
        pthread_cond_broadcast(&wake);
    }
    pthread_mutex_unlock(&lock);
}

EXPORT void CSharp_send_mouse_position(int x, int y)
{
    if (log_level >= 3) log_line("mouse at %d,%d", x, y);
}

EXPORT void CSharp_send_mouse_button(int x, int y, int index, int is_press)
{
    log_line("mouse button %d %s at %d,%d", index, is_press ? "down" : "up", x, y);
    if (!is_press) return;
    pthread_mutex_lock(&lock);
    for (unsigned int s = 0; connected && s < screen_count; s++) {
        int left = screens[s].x, top = screens[s].y;
        if (x < left || y < top || x >= left + (int)screens[s].width || y >= top + (int)screens[s].height || !frames[s].buffer) continue;
        fill((int)s, x - left - 6, y - top - 6, 12, 12, 0xffffff);
        mark((int)s, x - left - 6, y - top - 6, 12, 12);
        pthread_cond_broadcast(&wake);
        break;
    }
    pthread_mutex_unlock(&lock);
}

EXPORT void CSharp_send_mouse_scroll(int x, int y) { log_line("mouse scroll %d,%d", x, y); }

EXPORT void CSharp_set_keyboard_language(const char *language) { log_line("keyboard language %s", language ? language : "(null)"); }

EXPORT void CSharp_get_metrics(cgcl_metrics *m)
{
    if (!m) return;
    pthread_mutex_lock(&lock);
    long long seconds = connected ? (now_ms() - connected_ms) / 1000 : 0;
    m->fps = seconds > 0 ? (int)(frames_sent / seconds) : (int)frames_sent;
    /* no network: nothing travels, so no round trip and no loss */
    m->mean_rtt = 0; m->mean_loss_percentage = 0; m->bw_mbps = 0;
    pthread_mutex_unlock(&lock);
}

EXPORT int CSharp_send_reconnect_acknowledgement(void)
{
    pthread_mutex_lock(&lock);
    int ok = connected;
    pthread_mutex_unlock(&lock);
    log_line("reconnect acknowledgement%s", ok ? "" : " without a session");
    return ok ? CGCL_OK : CGCL_ERR_INVALID_STATE;
}
