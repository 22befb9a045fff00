/* Stand-in for the native PCoIP client library (libPcoipCoreWrapper.so), which is not available here.
 * It exports only the SWIG entry points (CSharp_<name>) that the Linux and Android front-ends' PCoIP
 * adapters call through the 014 binding and the macOS one through the 018 binding: it takes the connect call, reports the connection state through the
 * registered callback, answers a topology request with the displays asked for, fills each display
 * buffer it is handed with a visible pattern, takes key and mouse input (logged, and drawn into the
 * frame: a block per key press, a square where a button goes down), gives the session's pointer shape and
 * disconnects on request. There is no network to lose: SIGUSR1 to the process stands for the link dropping (the
 * session reports RECONNECTING) and SIGUSR2 for it coming back (CONNECTED).
 * No network, no codec: a plain stand-in so a session can run. Log lines go to stderr and to the
 * file named in pcoip_client_log_init. Built by stubs/pcoip/PcoipStandIn.csproj with gcc. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <signal.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define MAX_DISPLAYS 4

enum { STATE_UNCONNECTED = 0, STATE_CONNECTED = 1, STATE_RECONNECTING = 3 };
enum { CAUSE_NONE = 0, CAUSE_MANUAL_USER_DISCONNECT = 768 };
enum { STAT_SESSION_ESTABLISHMENT_MS = 0, STAT_FIRST_IMAGE_DATA_MS = 1, STAT_RTT_MS = 2 };

typedef void (*state_cb)(int state, int cause, int auth, void *arg);
typedef void (*topology_cb)(unsigned int num, void *displays, void *arg);
typedef void (*refresh_cb)(int display, int x, int y, int w, int h, void *arg);
typedef void (*cursor_cb)(int update, void *data, void *arg);

typedef struct { int x, y, w, h, rotation, port; } display_topology;
typedef struct { display_topology topology; } display_setting;
typedef struct { char *connect_tag, *hostname, *ip_addr, *port, *session_id, *sni; } client_target;
typedef struct { unsigned int num_alt_targets; int valid; } alt_targets;
typedef struct { int valid; char *create_time, *expiry_time, *data; } gateway_ticket;
typedef struct { unsigned int feature_flags, vendor_token_size; char *usb_list, *vendor_token; } init_data;
typedef struct { unsigned int *pixels; int w, h; refresh_cb refresh; void *arg; } display_buffer;
/* shape type 0 = alpha (RGBA), with hot spot, size and bit depths, then the pixels */
typedef struct { int type; unsigned char hot_x, hot_y, w, h, and_depth, xor_depth; unsigned char *data; unsigned int size; } cursor_shape;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static state_cb on_state; static void *on_state_arg;
static topology_cb on_topology; static void *on_topology_arg;
static cursor_cb on_cursor; static void *on_cursor_arg;
static display_buffer buffers[MAX_DISPLAYS];
static int connected, keys_down, last_buttons;
static long generation;
static volatile sig_atomic_t link_dropped, link_back;
static long long connect_ms, established_ms, first_image_ms;
static FILE *log_file;
static char session_log_id[128];

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

static void log_line(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    fprintf(stderr, "pcoip stand-in: ");
    vfprintf(stderr, format, args);
    fprintf(stderr, "\n");
    va_end(args);
    if (log_file) {
        va_start(args, format);
        if (session_log_id[0]) fprintf(log_file, "[%s] ", session_log_id);
        vfprintf(log_file, format, args);
        fprintf(log_file, "\n");
        fflush(log_file);
        va_end(args);
    }
}

static char *copy(const char *s) { return s ? strdup(s) : NULL; }

/* SWIG's helpers: the managed side registers its exception and string callbacks; none are raised. */
EXPORT void SWIGRegisterExceptionCallbacks_PcoipCoreWrapper(void *a, void *b, void *c, void *d, void *e, void *f,
    void *g, void *h, void *i, void *j, void *k) {}
EXPORT void SWIGRegisterExceptionArgumentCallbacks_PcoipCoreWrapper(void *a, void *b, void *c) {}
EXPORT void SWIGRegisterStringCallback_PcoipCoreWrapper(void *a) {}

/* The records the adapter fills before it connects or asks for a topology. */
EXPORT init_data *CSharp_new_PcoipClientInitData(void) { return calloc(1, sizeof(init_data)); }
EXPORT void CSharp_delete_PcoipClientInitData(init_data *p) { if (p) { free(p->usb_list); free(p->vendor_token); free(p); } }
EXPORT void CSharp_PcoipClientInitData_feature_flags_set(init_data *p, unsigned int v) { p->feature_flags = v; }
EXPORT void CSharp_PcoipClientInitData_usb_whiteblack_list_filename_set(init_data *p, const char *v) { free(p->usb_list); p->usb_list = copy(v); }
EXPORT void CSharp_PcoipClientInitData_vendorToken_set(init_data *p, const char *v) { free(p->vendor_token); p->vendor_token = copy(v); }
EXPORT void CSharp_PcoipClientInitData_vendorTokenSize_set(init_data *p, unsigned int v) { p->vendor_token_size = v; }

EXPORT client_target *CSharp_new_sPCOIP_CLIENT_TARGET(void) { return calloc(1, sizeof(client_target)); }
EXPORT void CSharp_delete_sPCOIP_CLIENT_TARGET(client_target *p)
{
    if (!p) return;
    free(p->connect_tag); free(p->hostname); free(p->ip_addr); free(p->port); free(p->session_id); free(p->sni); free(p);
}
EXPORT void CSharp_sPCOIP_CLIENT_TARGET_connect_tag_set(client_target *p, const char *v) { free(p->connect_tag); p->connect_tag = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_TARGET_hostname_set(client_target *p, const char *v) { free(p->hostname); p->hostname = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_TARGET_ip_addr_set(client_target *p, const char *v) { free(p->ip_addr); p->ip_addr = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_TARGET_port_set(client_target *p, const char *v) { free(p->port); p->port = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_TARGET_session_id_set(client_target *p, const char *v) { free(p->session_id); p->session_id = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_TARGET_sni_set(client_target *p, const char *v) { free(p->sni); p->sni = copy(v); }

EXPORT alt_targets *CSharp_new_sPCOIP_CLIENT_ALT_TARGETS(void) { return calloc(1, sizeof(alt_targets)); }
EXPORT void CSharp_delete_sPCOIP_CLIENT_ALT_TARGETS(alt_targets *p) { free(p); }
EXPORT void CSharp_sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_set(alt_targets *p, unsigned int v) { p->num_alt_targets = v; }
EXPORT void CSharp_sPCOIP_CLIENT_ALT_TARGETS_valid_set(alt_targets *p, int v) { p->valid = v; }

EXPORT gateway_ticket *CSharp_new_sPCOIP_CLIENT_GATEWAY_TICKET(void) { return calloc(1, sizeof(gateway_ticket)); }
EXPORT void CSharp_delete_sPCOIP_CLIENT_GATEWAY_TICKET(gateway_ticket *p)
{
    if (!p) return;
    free(p->create_time); free(p->expiry_time); free(p->data); free(p);
}
EXPORT void CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_valid_set(gateway_ticket *p, int v) { p->valid = v; }
EXPORT void CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_create_time_set(gateway_ticket *p, const char *v) { free(p->create_time); p->create_time = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_set(gateway_ticket *p, const char *v) { free(p->expiry_time); p->expiry_time = copy(v); }
EXPORT void CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_data_set(gateway_ticket *p, const char *v) { free(p->data); p->data = copy(v); }

EXPORT display_topology *CSharp_new_sPCOIP_CLIENT_DISPLAY_TOPOLOGY(void) { return calloc(1, sizeof(display_topology)); }
EXPORT void CSharp_delete_sPCOIP_CLIENT_DISPLAY_TOPOLOGY(display_topology *p) { free(p); }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_set(display_topology *p, int v) { p->x = v; }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_set(display_topology *p, int v) { p->y = v; }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_set(display_topology *p, int v) { p->w = v; }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_set(display_topology *p, int v) { p->h = v; }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_set(display_topology *p, int v) { p->rotation = v; }

EXPORT display_setting *CSharp_new_sPCOIP_CLIENT_DISPLAY_SETTING(void) { return calloc(1, sizeof(display_setting)); }
EXPORT void CSharp_delete_sPCOIP_CLIENT_DISPLAY_SETTING(display_setting *p) { free(p); }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_SETTING_topology_set(display_setting *p, display_topology *v) { if (v) p->topology = *v; }
EXPORT display_setting *CSharp_new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(int n) { return calloc(n > 0 ? n : 1, sizeof(display_setting)); }
EXPORT void CSharp_delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(display_setting *p) { free(p); }
EXPORT void CSharp_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(display_setting *a, int i, display_setting *v) { if (v) a[i] = *v; }

EXPORT unsigned int *CSharp_new_unsigned_intp(void) { return calloc(1, sizeof(unsigned int)); }
EXPORT void CSharp_delete_unsigned_intp(unsigned int *p) { free(p); }

/* Session. */
static void open_log(const char *name, const char *folder)
{
    if (log_file) { fclose(log_file); log_file = NULL; }
    if (name && folder) {
        char path[4096];
        snprintf(path, sizeof path, "%s", folder);
        for (char *p = path + 1; *p; p++)
            if (*p == '/') { *p = 0; mkdir(path, 0755); *p = '/'; }
        mkdir(path, 0755);
        snprintf(path, sizeof path, "%s/%s.log", folder, name);
        log_file = fopen(path, "a");
    }
}

EXPORT int CSharp_pcoip_client_log_init(const char *name, const char *folder, int level)
{
    open_log(name, folder);
    log_line("log level %d", level);
    return 0;
}

/* The macOS adapter's event log: the file <app_name>.log in the folder (none when file logging is off), the
 * level its lines are filtered at, and the session id each line of the file carries. */
EXPORT int CSharp_tera_event_init_defaults_ext(const char *app_name, const char *folder, const char *trace_tag,
    int show_sys_info, int show_paths, int enable_stdio, int enable_syslog, int disable_file_log, unsigned int days_to_keep, int discrete)
{
    session_log_id[0] = 0;
    open_log(disable_file_log ? NULL : app_name, folder);
    log_line("event log %s, kept %u days", log_file ? app_name : "off", days_to_keep);
    return 0;
}

EXPORT int CSharp_tera_event_set_filter_mode(int mode)
{
    log_line("log level %d", mode);
    return 0;
}

EXPORT void CSharp_tera_event_set_session_log_id(const char *id)
{
    snprintf(session_log_id, sizeof session_log_id, "%s", id ? id : "");
    log_line("session log id %s", session_log_id);
}

EXPORT int CSharp_pcoip_client_init(init_data *data)
{
    log_line("init, feature flags %u", data ? data->feature_flags : 0);
    return 0;
}

EXPORT void CSharp_pcoip_client_connection_state_callback_register(state_cb cb, void *arg)
{
    pthread_mutex_lock(&lock); on_state = cb; on_state_arg = arg; pthread_mutex_unlock(&lock);
}

EXPORT void CSharp_pcoip_client_display_topology_callback_register(topology_cb cb, void *arg)
{
    pthread_mutex_lock(&lock); on_topology = cb; on_topology_arg = arg; pthread_mutex_unlock(&lock);
}

EXPORT void CSharp_pcoip_client_cursor_callback_register(cursor_cb cb, void *arg)
{
    pthread_mutex_lock(&lock); on_cursor = cb; on_cursor_arg = arg; pthread_mutex_unlock(&lock);
}

/* Also called: the adapters' lock-key callback and Android's settings-load callback are taken (this
 * stand-in has no lock-key state or stored settings to report), a setting by name and the USB
 * configuration are logged and accepted. */
EXPORT void CSharp_pcoip_client_keyboard_state_callback_register(void (*cb)(void *kbd_state, void *arg), void *arg)
{
    log_line("keyboard state callback %s", cb ? "registered" : "cleared");
}

EXPORT void CSharp_pcoip_client_env_load_values_callback_register(void (*cb)(void))
{
    log_line("settings-load callback %s", cb ? "registered" : "cleared");
}

EXPORT int CSharp_pcoip_client_env_set_value_by_name(const char *name, unsigned int type, const char *value)
{
    log_line("setting %s = %s", name ? name : "", value ? value : "");
    return 0;
}

EXPORT int CSharp_pcoip_client_usb_configuration(unsigned int enable, void *allowed, void *blocked, unsigned int count)
{
    log_line("usb %s", enable ? "on" : "off");
    return 0;
}

/* The host's pointer: a 16x16 white arrow with a black edge, hot spot at its tip. */
static void report_cursor(void)
{
    static unsigned char pixels[16 * 16 * 4];
    for (int row = 0; row < 16; row++)
        for (int col = 0; col < 16; col++) {
            unsigned char *p = pixels + (row * 16 + col) * 4;
            int inside = col <= row && col + row / 2 < 12, edge = inside && (col == 0 || col == row || col + row / 2 >= 11);
            p[0] = p[1] = p[2] = edge ? 0 : 255;
            p[3] = inside ? 255 : 0;
        }
    cursor_shape shape = { 0, 0, 0, 16, 16, 32, 32, pixels, sizeof pixels };
    pthread_mutex_lock(&lock);
    cursor_cb cb = on_cursor; void *arg = on_cursor_arg;
    pthread_mutex_unlock(&lock);
    log_line("cursor shape %dx%d", shape.w, shape.h);
    if (cb) cb(0 /* shape update */, &shape, arg);
}

static void report_state(int state, int cause)
{
    pthread_mutex_lock(&lock);
    state_cb cb = on_state; void *arg = on_state_arg;
    pthread_mutex_unlock(&lock);
    log_line("state %d cause %d", state, cause);
    if (cb) cb(state, cause, 2 /* granted */, arg);
}

static void on_link_signal(int sig)
{
    if (sig == SIGUSR1) link_dropped = 1; else link_back = 1;
}

/* The session comes up a moment after the connect call, on a thread of its own as the SDK's would, and lives
 * until it is disconnected or another connect replaces it. */
static void *session_run(void *arg)
{
    long session = (long)arg;
    usleep(300 * 1000);
    pthread_mutex_lock(&lock);
    int live = connected && generation == session;
    if (live) established_ms = now_ms() - connect_ms;
    pthread_mutex_unlock(&lock);
    if (!live) return NULL;
    report_state(STATE_CONNECTED, CAUSE_NONE);
    report_cursor();
    for (;;) {
        usleep(100 * 1000);
        pthread_mutex_lock(&lock);
        live = connected && generation == session;
        pthread_mutex_unlock(&lock);
        if (!live) return NULL;
        if (link_dropped) { link_dropped = 0; report_state(STATE_RECONNECTING, CAUSE_NONE); }
        if (link_back) { link_back = 0; report_state(STATE_CONNECTED, CAUSE_NONE); }
    }
}

EXPORT void CSharp_pcoip_client_connect(client_target *t, alt_targets *alt, gateway_ticket *ticket, int brokered)
{
    log_line("connect to %s:%s session %s tag %s sni %s (brokered %d)", t->ip_addr ? t->ip_addr : "", t->port ? t->port : "",
        t->session_id ? t->session_id : "", t->connect_tag ? t->connect_tag : "", t->sni ? t->sni : "", brokered);
    pthread_mutex_lock(&lock);
    connected = 1; keys_down = 0; last_buttons = 0;
    connect_ms = now_ms(); established_ms = first_image_ms = -1;
    long session = ++generation;
    pthread_mutex_unlock(&lock);
    link_dropped = link_back = 0;
    struct sigaction action = { .sa_handler = on_link_signal, .sa_flags = SA_RESTART };
    sigaction(SIGUSR1, &action, NULL);
    sigaction(SIGUSR2, &action, NULL);
    pthread_t thread;
    pthread_create(&thread, NULL, session_run, (void *)session);
    pthread_detach(thread);
}

EXPORT void CSharp_pcoip_client_disconnect(void)
{
    pthread_mutex_lock(&lock);
    int was_connected = connected;
    connected = 0;
    pthread_mutex_unlock(&lock);
    log_line("disconnect requested");
    if (was_connected) report_state(STATE_UNCONNECTED, CAUSE_MANUAL_USER_DISCONNECT);
    pthread_mutex_lock(&lock);
    on_state = NULL; on_topology = NULL; on_cursor = NULL;
    pthread_mutex_unlock(&lock);
}

/* The library shuts down: a live session ends as on disconnect, the callbacks and display buffers are let go and
 * the log file is closed. */
EXPORT void CSharp_pcoip_client_exit(void)
{
    CSharp_pcoip_client_disconnect();
    pthread_mutex_lock(&lock);
    memset(buffers, 0, sizeof buffers);
    pthread_mutex_unlock(&lock);
    log_line("exit");
    open_log(NULL, NULL);
    session_log_id[0] = 0;
}

/* The host takes the displays the client asks for, as they are. */
EXPORT void CSharp_pcoip_client_display_topology_request(unsigned int num, display_setting *displays, unsigned int primary, int mode)
{
    display_topology granted[MAX_DISPLAYS];
    if (num > MAX_DISPLAYS) num = MAX_DISPLAYS;
    for (unsigned int i = 0; i < num; i++) {
        granted[i] = displays[i].topology;
        granted[i].port = (int)i;
        log_line("topology display %u: %d,%d %dx%d rotation %d", i, granted[i].x, granted[i].y, granted[i].w, granted[i].h, granted[i].rotation);
    }
    pthread_mutex_lock(&lock);
    topology_cb cb = connected ? on_topology : NULL; void *arg = on_topology_arg;
    pthread_mutex_unlock(&lock);
    if (cb) cb(num, granted, arg);
}

/* Cairo RGB24 pixels: 0x00RRGGBB. */
static void fill(display_buffer *b, int x, int y, int w, int h, unsigned int colour)
{
    for (int row = y < 0 ? 0 : y; row < y + h && row < b->h; row++)
        for (int col = x < 0 ? 0 : x; col < x + w && col < b->w; col++)
            b->pixels[row * b->w + col] = colour;
}

static void paint_pattern(display_buffer *b)
{
    for (int row = 0; row < b->h; row++)
        for (int col = 0; col < b->w; col++) {
            unsigned int r = (unsigned int)(col * 255 / (b->w ? b->w : 1));
            unsigned int g = (unsigned int)(row * 255 / (b->h ? b->h : 1));
            unsigned int blue = ((col / 64 + row / 64) % 2) ? 0xc0 : 0x40;
            b->pixels[row * b->w + col] = (r << 16) | (g << 8) | blue;
        }
    /* a white frame one pixel in from the edges, so the whole image is seen to arrive */
    fill(b, 0, 0, b->w, 4, 0xffffff); fill(b, 0, b->h - 4, b->w, 4, 0xffffff);
    fill(b, 0, 0, 4, b->h, 0xffffff); fill(b, b->w - 4, 0, 4, b->h, 0xffffff);
}

static void refresh(int id, int x, int y, int w, int h)
{
    pthread_mutex_lock(&lock);
    refresh_cb cb = buffers[id].refresh; void *arg = buffers[id].arg;
    if (first_image_ms < 0) first_image_ms = now_ms() - connect_ms;
    pthread_mutex_unlock(&lock);
    if (cb) cb(id, x, y, w, h, arg);
}

EXPORT void CSharp_pcoip_client_display_buffer_set(int id, void *pixels, int w, int h, int rotation, refresh_cb cb, void *arg)
{
    if (id < 0 || id >= MAX_DISPLAYS) return;
    log_line("display %d buffer %dx%d", id, w, h);
    pthread_mutex_lock(&lock);
    buffers[id] = (display_buffer){ pixels, w, h, cb, arg };
    if (pixels && w > 0 && h > 0) paint_pattern(&buffers[id]);
    pthread_mutex_unlock(&lock);
    if (pixels && w > 0 && h > 0) refresh(id, 0, 0, w, h);
}

EXPORT void CSharp_pcoip_client_display_buffer_clear(int id)
{
    if (id < 0 || id >= MAX_DISPLAYS) return;
    pthread_mutex_lock(&lock);
    buffers[id] = (display_buffer){ 0 };
    pthread_mutex_unlock(&lock);
}

/* flag: 1 key down, 0 key up (scan codes; 0x100 marks extended), 3/2 unicode down/up. */
EXPORT void CSharp_pcoip_client_keyboard_key_send(unsigned int code, unsigned char flag)
{
    log_line("key 0x%x %s%s", code, (flag & 1) ? "down" : "up", (flag & 2) ? " (unicode)" : "");
    if (!(flag & 1)) return;
    pthread_mutex_lock(&lock);
    display_buffer *b = &buffers[0];
    int n = keys_down++, ok = connected && b->pixels;
    int per_row = b->w > 40 ? (b->w - 40) / 14 : 1;
    int x = 20 + (n % per_row) * 14, y = 20 + (n / per_row % 4) * 14;
    if (ok) fill(b, x, y, 10, 10, 0xffff00);
    pthread_mutex_unlock(&lock);
    if (ok) refresh(0, x, y, 10, 10);
}

/* x, y: 0..65535 across the displays' bounding box; buttons: 1 left, 2 middle, 4 right. */
EXPORT void CSharp_pcoip_client_mouse_send_absolute(int x, int y, int wheel, unsigned int buttons)
{
    pthread_mutex_lock(&lock);
    display_buffer *b = &buffers[0];
    int pressed = buttons & ~last_buttons, held = buttons | last_buttons, ok = connected && b->pixels && pressed;
    int px = (int)((long long)x * (b->w - 1) / 65535), py = (int)((long long)y * (b->h - 1) / 65535);
    last_buttons = buttons;
    if (ok) fill(b, px - 6, py - 6, 12, 12, 0xffffff);
    pthread_mutex_unlock(&lock);
    /* a press, a move with a button held, a release (a drag), or the wheel; plain moves are not logged */
    if (held || wheel) log_line("mouse %d,%d wheel %d buttons %u", x, y, wheel, buttons);
    if (ok) refresh(0, px - 6, py - 6, 12, 12);
}

EXPORT int CSharp_pcoip_client_session_stats_get(int id, unsigned int *value)
{
    pthread_mutex_lock(&lock);
    long long v = id == STAT_SESSION_ESTABLISHMENT_MS ? established_ms : id == STAT_FIRST_IMAGE_DATA_MS ? first_image_ms
        : id == STAT_RTT_MS && connected ? 0 : -1;
    pthread_mutex_unlock(&lock);
    if (v < 0 || !value) return 0;
    *value = (unsigned int)v;
    return 1;
}
