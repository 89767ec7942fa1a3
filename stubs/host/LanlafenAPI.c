/*
 * Stand-in for the host accounting program's native API, LanlafenAPI.dll, which the project reaches
 * through DllImport("LanlafenAPI.dll") (DotNetPluginCommon's LanlafenAPI.cs). Built as libLanlafenAPI.so;
 * Mono finds it through LD_LIBRARY_PATH. It exports every function the code calls, cdecl, under its declared
 * name, and answers from the host_* tables of the PostgreSQL database (stubs/sqlserver/schema.sql) and
 * from __DashboardPage__ / __DashboardPageWidget__.
 *
 * Settings: LANLAFEN_PG (libpq connection string), LANLAFEN_USER (logged-on user id, default 1),
 * LANLAFEN_LATIN (1 = Latin mode), LANLAFEN_WORKSPACE (what GetWorkspaceConnectionStr returns).
 *
 * Marshalling: BOOL is int; strings in and out are the ANSI char*, which Mono on Linux passes as
 * UTF-8; output buffers get at most the smallest capacity any caller gives, plus the NUL.
 *
 * Text: the host's own texts (names of ratios, drill-downs, merchandise, reports, report fields,
 * diagrams and their accounts, menu captions, widget and right names) are stored as the host keeps
 * them: legacy ("Renvolio") bytes (cp1256 layout, the Persian digits at bytes of their own) in the
 * order the host gives them (visual order where callers decode them with GetUnicodeString in Persian
 * mode), in bytea columns. They are handed out the way Windows' ANSI marshalling hands host bytes
 * to .NET: decoded with the mode's ANSI code page (cp1256 in Persian mode, cp1252 in Latin mode), so
 * the callers' own conversion (GetUnicodeString, RenvolioToUnicode) gets what it expects; text coming
 * in the other way is encoded back to those bytes. Everything else (file and class names, codes, procedure and parameter names, types,
 * option values, hex page titles, user names, the connection string) is plain text, kept as given.
 *
 * Dialogs have no UI: a DoSelect... call (and Do_RunUserReport) takes the oldest row of its kind
 * from host_picks and deletes it; with none pending it answers as a cancelled dialog. DoShowForm and
 * MainMenu_RunCommand record their arguments in host_calls.
 *
 * A multi drill-down XML names its ratio and method in the attributes RatioId="n" and
 * DrillDownId="m" of its root element.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <libpq-fe.h>

#define API __attribute__((visibility("default")))

typedef struct { int X, Y, Width, Height; } RECT_XYWH;

static PGconn *conn;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* cp1256 and cp1252 (0x80-0x9F; the rest is Latin-1) as .NET decodes them. */
static const unsigned short cp1256[128] = {
    0x20AC, 0x067E, 0x201A, 0x0192, 0x201E, 0x2026, 0x2020, 0x2021, 0x02C6, 0x2030, 0x0679, 0x2039, 0x0152, 0x0686, 0x0698, 0x0688,
    0x06AF, 0x2018, 0x2019, 0x201C, 0x201D, 0x2022, 0x2013, 0x2014, 0x06A9, 0x2122, 0x0691, 0x203A, 0x0153, 0x200C, 0x200D, 0x06BA,
    0x00A0, 0x060C, 0x00A2, 0x00A3, 0x00A4, 0x00A5, 0x00A6, 0x00A7, 0x00A8, 0x00A9, 0x06BE, 0x00AB, 0x00AC, 0x00AD, 0x00AE, 0x00AF,
    0x00B0, 0x00B1, 0x00B2, 0x00B3, 0x00B4, 0x00B5, 0x00B6, 0x00B7, 0x00B8, 0x00B9, 0x061B, 0x00BB, 0x00BC, 0x00BD, 0x00BE, 0x061F,
    0x06C1, 0x0621, 0x0622, 0x0623, 0x0624, 0x0625, 0x0626, 0x0627, 0x0628, 0x0629, 0x062A, 0x062B, 0x062C, 0x062D, 0x062E, 0x062F,
    0x0630, 0x0631, 0x0632, 0x0633, 0x0634, 0x0635, 0x0636, 0x00D7, 0x0637, 0x0638, 0x0639, 0x063A, 0x0640, 0x0641, 0x0642, 0x0643,
    0x00E0, 0x0644, 0x00E2, 0x0645, 0x0646, 0x0647, 0x0648, 0x00E7, 0x00E8, 0x00E9, 0x00EA, 0x00EB, 0x0649, 0x064A, 0x00EE, 0x00EF,
    0x064B, 0x064C, 0x064D, 0x064E, 0x00F4, 0x064F, 0x0650, 0x00F7, 0x0651, 0x00F9, 0x0652, 0x00FB, 0x00FC, 0x200E, 0x200F, 0x06D2 };
static const unsigned short cp1252[32] = {
    0x20AC, 0x0081, 0x201A, 0x0192, 0x201E, 0x2026, 0x2020, 0x2021, 0x02C6, 0x2030, 0x0160, 0x2039, 0x0152, 0x008D, 0x017D, 0x008F,
    0x0090, 0x2018, 0x2019, 0x201C, 0x201D, 0x2022, 0x2013, 0x2014, 0x02DC, 0x2122, 0x0161, 0x203A, 0x0153, 0x009D, 0x017E, 0x0178 };

static int latin(void) { const char *s = getenv("LANLAFEN_LATIN"); return s && atoi(s) != 0; }
static int user(void) { const char *s = getenv("LANLAFEN_USER"); return s && *s ? atoi(s) : 1; }

static unsigned ansi_char(unsigned char b)
{
    if (b < 0x80)
        return b;
    if (latin())
        return b < 0xA0 ? cp1252[b - 0x80] : b;
    return cp1256[b - 0x80];
}

/*
 * Runs one statement. types names the parameters that follow: i = int, s = string (NULL = SQL NULL),
 * d = double. Returns NULL (after printing the error) when the statement fails.
 */
static PGresult *q(const char *sql, const char *types, ...)
{
    char nums[8][32];
    const char *v[8];
    int n = 0;
    va_list ap;
    PGresult *r;

    va_start(ap, types);
    for (; types[n]; n++)
    {
        if (types[n] == 'i')
            snprintf(nums[n], sizeof nums[n], "%d", va_arg(ap, int)), v[n] = nums[n];
        else if (types[n] == 'd')
            snprintf(nums[n], sizeof nums[n], "%.17g", va_arg(ap, double)), v[n] = nums[n];
        else
            v[n] = va_arg(ap, const char *);
    }
    va_end(ap);

    pthread_mutex_lock(&lock);
    if (conn == NULL || PQstatus(conn) != CONNECTION_OK)
    {
        if (conn)
            PQfinish(conn);
        conn = PQconnectdb(getenv("LANLAFEN_PG") ? getenv("LANLAFEN_PG") : "");
        PQclear(PQexec(conn, "SET search_path = dbo, public"));
    }
    r = PQexecParams(conn, sql, n, NULL, v, NULL, NULL, 0);
    pthread_mutex_unlock(&lock);
    if (PQresultStatus(r) != PGRES_TUPLES_OK && PQresultStatus(r) != PGRES_COMMAND_OK)
    {
        fprintf(stderr, "LanlafenAPI: %s", PQresultErrorMessage(r));
        PQclear(r);
        return NULL;
    }
    return r;
}

/*
 * Copies field (row, col) of r into the caller's buffer buf of cap bytes plus the NUL, as UTF-8 cut
 * at a character boundary. legacy: the field is a bytea of host bytes, decoded as described above.
 * Returns 1 when the row exists; otherwise writes an empty string and returns 0. NULL buf: no copy.
 */
static int out(char *buf, int cap, PGresult *r, int row, int col, int legacy)
{
    size_t len = 0, i;
    unsigned char *bytes = NULL;
    const char *s = "";
    int n = 0, ok = r != NULL && row < PQntuples(r);

    if (ok && !PQgetisnull(r, row, col))
    {
        s = PQgetvalue(r, row, col);
        len = strlen(s);
        if (legacy)
            s = (const char *)(bytes = PQunescapeBytea((const unsigned char *)s, &len));
    }
    for (i = 0; buf && i < len; i++)
    {
        unsigned c = legacy ? ansi_char((unsigned char)s[i]) : (unsigned char)s[i];
        int w = c < 0x80 ? 1 : c < 0x800 ? 2 : 3;

        if (!legacy && c >= 0x80)   /* plain UTF-8: keep whole sequences */
        {
            for (w = 1; i + w < len && ((unsigned char)s[i + w] & 0xC0) == 0x80; w++)
                ;
            if (n + w > cap)
                break;
            memcpy(buf + n, s + i, w);
            n += w;
            i += w - 1;
            continue;
        }
        if (n + w > cap)
            break;
        if (w == 1)
            buf[n++] = (char)c;
        else if (w == 2)
            buf[n++] = (char)(0xC0 | c >> 6), buf[n++] = (char)(0x80 | (c & 0x3F));
        else
            buf[n++] = (char)(0xE0 | c >> 12), buf[n++] = (char)(0x80 | ((c >> 6) & 0x3F)), buf[n++] = (char)(0x80 | (c & 0x3F));
    }
    if (buf)
        buf[n] = 0;
    PQfreemem(bytes);
    return ok;
}

/* First field of r into buf (see out); clears r. */
static int text(char *buf, int cap, PGresult *r, int legacy)
{
    int ok = out(buf, cap, r, 0, 0, legacy);
    PQclear(r);
    return ok;
}

/* A picked row (id, name): the name into name as host text, the id returned (0 when none); clears r. */
static int picked(char *name, int cap, PGresult *r)
{
    int id = out(name, cap, r, 0, 1, 1) ? atoi(PQgetvalue(r, 0, 0)) : 0;
    PQclear(r);
    return id;
}

/* First field of r as int (dflt when there is no row or it is NULL); clears r. */
static int num(PGresult *r, int dflt)
{
    if (r && PQntuples(r) > 0 && !PQgetisnull(r, 0, 0))
        dflt = atoi(PQgetvalue(r, 0, 0));
    PQclear(r);
    return dflt;
}

/* First field of r as double; *isnull tells there was no value; clears r. */
static double dbl(PGresult *r, int *isnull)
{
    double v = 0;
    int none = !(r && PQntuples(r) > 0 && !PQgetisnull(r, 0, 0));

    if (!none)
        v = strtod(PQgetvalue(r, 0, 0), NULL);
    if (isnull)
        *isnull = none;
    PQclear(r);
    return v;
}

/* Number of rows of r (statements with RETURNING tell what they changed); NULL r gives 0; clears r. */
static int rows(PGresult *r)
{
    int n = r ? PQntuples(r) : 0;
    PQclear(r);
    return n;
}

/* Writes column 0 of every row into ids (NULL: count only); returns the count; clears r. */
static int ids(PGresult *r, int *arr)
{
    int i, n = r ? PQntuples(r) : 0;

    for (i = 0; arr && i < n; i++)
        arr[i] = atoi(PQgetvalue(r, i, 0));
    PQclear(r);
    return n;
}

/* Caller text (UTF-8) back to the host's bytes, as hex for decode($n, 'hex'); free() the result. */
static char *legacy_hex(const char *s)
{
    char *hex = malloc(2 * strlen(s ? s : "") + 1), *p = hex;
    const unsigned char *u = (const unsigned char *)(s ? s : "");

    while (*u)
    {
        unsigned c = *u++, b = '?', k;

        if (c >= 0xE0 && u[0] && u[1])
            c = (c & 0x0F) << 12 | (u[0] & 0x3F) << 6 | (u[1] & 0x3F), u += 2;
        else if (c >= 0xC0 && u[0])
            c = (c & 0x1F) << 6 | (u[0] & 0x3F), u += 1;
        for (k = 0; k < 256; k++)
            if (ansi_char((unsigned char)k) == c)
            {
                b = k;
                break;
            }
        p += sprintf(p, "%02x", b);
    }
    *p = 0;
    return hex;
}

/* Records a call of a host command or form in host_calls. */
static int record(const char *func, const char *args)
{
    return rows(q("INSERT INTO host_calls (func, args) VALUES ($1, $2) RETURNING id", "ss", func, args));
}

/* The oldest pending pick of a kind, removed as the dialog consumes it. */
#define PICK(kind) "WITH p AS (DELETE FROM host_picks WHERE id = (SELECT MIN(id) FROM host_picks WHERE kind = '" kind "') RETURNING item_id, value) "

static const char *IS_ADMIN = "COALESCE((SELECT is_admin FROM host_users WHERE id = $1), false)";

/* ---- A. Options (user id 0 = global) ---- */

static int opt_update(const char *name, const char *value, int uid)
{
    return rows(q("INSERT INTO host_options VALUES ($1, $3, $2) ON CONFLICT (name, user_id) DO UPDATE SET value = EXCLUDED.value "
                  "RETURNING 1", "ssi", name, value, uid));
}

static int opt_append(const char *name, const char *value, int uid)
{
    return rows(q("INSERT INTO host_options VALUES ($1, $3, $2) ON CONFLICT (name, user_id) DO UPDATE SET value = "
                  "CASE WHEN host_options.value = '' THEN EXCLUDED.value ELSE host_options.value || ';' || EXCLUDED.value END "
                  "RETURNING 1", "ssi", name, value, uid));
}

static int opt_get(const char *name, int uid, char *value)
{
    return text(value, 255, q("SELECT value FROM host_options WHERE name = $1 AND user_id = $2", "si", name, uid), 0);
}

static int opt_get_at(const char *name, int uid, int index, char *value)
{
    return text(value, 255, q("SELECT (string_to_array(value, ';'))[$3::int + 1] FROM host_options WHERE name = $1 AND user_id = $2 "
                              "AND $3::int >= 0 AND $3::int < cardinality(string_to_array(value, ';'))", "sii", name, uid, index), 0);
}

API int Dashboard_GetOptionValue(const char *name, int uid, char *value) { return opt_get(name, uid, value); }
API int Dashboard_GetOptionValueAt(const char *name, int uid, int index, char *value) { return opt_get_at(name, uid, index, value); }
API int Dashboard_UpdateOptionValue(const char *name, const char *value, int uid) { return opt_update(name, value, uid); }
API int Dashboard_AppendOptionValue(const char *name, const char *value, int uid) { return opt_append(name, value, uid); }

API int Dashboard_DeleteOptionGroup(const char *start, int uid)
{
    PGresult *r = q("DELETE FROM host_options WHERE user_id = $2 AND starts_with(name, $1)", "si", start, uid);
    int ok = r != NULL;
    PQclear(r);
    return ok;
}

API int GetOptionValue(const char *name, int userlevel, char *value) { return opt_get(name, userlevel ? user() : 0, value); }
API int GetOptionValueAt(const char *name, int userlevel, int index, char *value) { return opt_get_at(name, userlevel ? user() : 0, index, value); }
API int UpdateOptionValue(const char *name, const char *value, int userlevel) { return opt_update(name, value, userlevel ? user() : 0); }
API int AppendOptionValue(const char *name, const char *value, int userlevel) { return opt_append(name, value, userlevel ? user() : 0); }

/* The user's own value of a numbered host option, else the global one. */
API int GetLanlafenUserOption(int option, int uid, char *value)
{
    return text(value, 255, q("SELECT value FROM host_numbered_options WHERE option_id = $1 AND user_id IN ($2, 0) ORDER BY user_id = 0",
                              "ii", option, uid), 0);
}

/* Set for the logged-on user, and kept at once. */
API int SetLanlafenOption(int option, const char *value)
{
    return rows(q("INSERT INTO host_numbered_options VALUES ($1, $2, $3) ON CONFLICT (option_id, user_id) DO UPDATE "
                  "SET value = EXCLUDED.value RETURNING 1", "iis", option, user(), value));
}

/* ---- B. Dashboard libraries and widgets ---- */

API int IsDashboardSystemAvailable(void) { return rows(q("SELECT 1 FROM host_subsystems WHERE id = 1000", "")) > 0; }
API int Dashboard_GetRegisteredWidgetsCount(void) { return ids(q("SELECT id FROM host_widgets", ""), NULL); }
API int Dashboard_GetRegisteredWidgets(int *arr) { ids(q("SELECT id FROM host_widgets ORDER BY id", ""), arr); return 1; }
API int Dashboard_GetRegisteredLibrariesCount(void) { return ids(q("SELECT id FROM host_libraries", ""), NULL); }
API int Dashboard_GetRegisteredLibraries(int *arr) { ids(q("SELECT id FROM host_libraries ORDER BY id", ""), arr); return 1; }

API int Dashboard_GetLibFileName(int id, char *file)
{
    return text(file, 255, q("SELECT file_name FROM host_libraries WHERE id = $1", "i", id), 0);
}

API int Dashboard_GetWidgetInfo(int id, char *file, char *cls)
{
    PGresult *r = q("SELECT l.file_name, w.class_name FROM host_widgets w JOIN host_libraries l ON l.id = w.library_id "
                    "WHERE w.id = $1", "i", id);
    int ok = out(file, 255, r, 0, 0, 0) & out(cls, 255, r, 0, 1, 0);
    PQclear(r);
    return ok;
}

/* NULL opens the host's Manage Library dialog: cancelled here (0). */
API int Dashboard_InstallLibary(const char *file)
{
    int id;

    if (file == NULL)
        return 0;
    if (*file == 0)
        return -1;
    id = num(q("SELECT id FROM host_libraries WHERE lower(file_name) = lower($1)", "s", file), 0);
    if (id == 0)
        id = num(q("INSERT INTO host_libraries VALUES ((SELECT COALESCE(MAX(id), 0) + 1 FROM host_libraries), $1) RETURNING id",
                   "s", file), 0);
    return id;
}

API int Dashboard_UnInstallLibary(const char *file)
{
    return num(q("WITH l AS (DELETE FROM host_libraries WHERE lower(file_name) = lower($1) RETURNING id), "
                 "w AS (DELETE FROM host_widgets WHERE library_id IN (SELECT id FROM l) RETURNING id), "
                 "x AS (DELETE FROM host_widget_rights WHERE widget_id IN (SELECT id FROM w)) "
                 "SELECT count(*) FROM l", "s", file), 0) > 0;
}

/* Registers the widget (or updates the one of that library and class) with its right positions:
   Append 1, Modify 2, Delete 3, Search 4, Filter 5, Print 6 (0 is view). */
API int Dashboard_InstallWidget(const char *file, const char *cls, const char *name, const char *rights,
                                int app, const char *appName, int mod, const char *modName, int del, const char *delName,
                                int srch, const char *srchName, int flt, const char *fltName, int prn, const char *prnName)
{
    int has[6] = { app, mod, del, srch, flt, prn }, id, i;
    const char *names[6] = { appName, modName, delName, srchName, fltName, prnName };
    char *hex = legacy_hex(name);

    id = cls == NULL ? -1 : num(q("INSERT INTO host_widgets (id, library_id, class_name, name, def_rights) "
        "SELECT COALESCE((SELECT id FROM host_widgets WHERE library_id = l.id AND class_name = $2), "
        "(SELECT COALESCE(MAX(id), 0) + 1 FROM host_widgets)), l.id, $2, decode($3, 'hex'), COALESCE($4, '') "
        "FROM host_libraries l WHERE lower(l.file_name) = lower($1) ORDER BY l.id LIMIT 1 "
        "ON CONFLICT (id) DO UPDATE SET name = EXCLUDED.name, def_rights = EXCLUDED.def_rights RETURNING id",
        "ssss", file, cls, hex, rights), -1);
    free(hex);
    if (id <= 0)
        return id;
    PQclear(q("DELETE FROM host_widget_rights WHERE widget_id = $1", "i", id));
    for (i = 0; i < 6; i++)
        if (has[i])
        {
            hex = legacy_hex(names[i]);
            PQclear(q("INSERT INTO host_widget_rights VALUES ($1, $2, decode($3, 'hex'))", "iis", id, i + 1, hex));
            free(hex);
        }
    return id;
}

/* Id 0 opens the host's Manage Widget dialog: cancelled here. */
API int Dashboard_UnInstallWidget(int id)
{
    return rows(q("WITH x AS (DELETE FROM host_widget_rights WHERE widget_id = $1) DELETE FROM host_widgets WHERE id = $1 RETURNING id",
                  "i", id)) > 0;
}

/* ---- C. Pages and page widgets (the project's own tables) ---- */

API int Dashboard_GetUserPageCount(int uid) { return ids(q("SELECT Id FROM __DashboardPage__ WHERE UserId = $1", "i", uid), NULL); }

API int Dashboard_GetUserPages(int uid, int *arr)
{
    ids(q("SELECT Id FROM __DashboardPage__ WHERE UserId = $1 ORDER BY PageOrder, Id", "i", uid), arr);
    return 1;
}

API int Dashboard_GetPageTitle(int page, char *title)
{
    return text(title, 255, q("SELECT PageTitle FROM __DashboardPage__ WHERE Id = $1", "i", page), 0);
}

API int Dashboard_SetPageTitle(int page, const char *title)
{
    return rows(q("UPDATE __DashboardPage__ SET PageTitle = $2 WHERE Id = $1 RETURNING Id", "is", page, title)) > 0;
}

/* New ids and orders are MAX + 1, as the project's own NextValue / NextPageOrder make them. */
API int Dashboard_AddPage(int uid, const char *title)
{
    return num(q("INSERT INTO __DashboardPage__ (Id, UserId, PageOrder, PageTitle) VALUES "
                 "((SELECT COALESCE(MAX(Id), 0) + 1 FROM __DashboardPage__), $1, "
                 "(SELECT COALESCE(MAX(PageOrder), 0) + 1 FROM __DashboardPage__), $2) RETURNING Id", "is", uid, title), 0);
}

API int Dashboard_RemovePage(int page)
{
    return rows(q("WITH w AS (DELETE FROM __DashboardPageWidget__ WHERE PageId = $1) "
                  "DELETE FROM __DashboardPage__ WHERE Id = $1 RETURNING Id", "i", page)) > 0;
}

API int Dashboard_GetPageWidgetsCount(int page) { return ids(q("SELECT Id FROM __DashboardPageWidget__ WHERE PageId = $1", "i", page), NULL); }

API int Dashboard_GetPageWidgets(int page, int *arr)
{
    ids(q("SELECT Id FROM __DashboardPageWidget__ WHERE PageId = $1 ORDER BY WidgetOrder, Id", "i", page), arr);
    return 1;
}

API int Dashboard_GetPageWidgetRect(int id, RECT_XYWH *rc, int *titlebar, int *docking)
{
    PGresult *r = q("SELECT X, Y, W, H, ShowTitlebar::int, Docking FROM __DashboardPageWidget__ WHERE Id = $1", "i", id);
    int ok = r && PQntuples(r) > 0;

    if (ok)
    {
        rc->X = atoi(PQgetvalue(r, 0, 0));
        rc->Y = atoi(PQgetvalue(r, 0, 1));
        rc->Width = atoi(PQgetvalue(r, 0, 2));
        rc->Height = atoi(PQgetvalue(r, 0, 3));
        *titlebar = atoi(PQgetvalue(r, 0, 4)) != 0;
        *docking = atoi(PQgetvalue(r, 0, 5));
    }
    PQclear(r);
    return ok;
}

/* A new instance: title bar on, not docked, last on its page. */
API int Dashboard_AddWidget(int page, const char *cls, int x, int y, int w, int h)
{
    return num(q("INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetOrder, WidgetClassName, Docking, ShowTitlebar, X, Y, W, H) VALUES "
                 "((SELECT COALESCE(MAX(Id), 0) + 1 FROM __DashboardPageWidget__), $1, "
                 "(SELECT COALESCE(MAX(WidgetOrder), 0) + 1 FROM __DashboardPageWidget__ WHERE PageId = $1), $2, 0, '1', $3, $4, $5, $6) "
                 "RETURNING Id", "isiiii", page, cls, x, y, w, h), 0);
}

API int Dashboard_SetPageWidgetRect(int id, int x, int y, int w, int h, int titlebar, int docking)
{
    return rows(q("UPDATE __DashboardPageWidget__ SET X = $2, Y = $3, W = $4, H = $5, ShowTitlebar = $6, Docking = $7 "
                  "WHERE Id = $1 RETURNING Id", "iiiiisi", id, x, y, w, h, titlebar ? "1" : "0", docking)) > 0;
}

/* The registered widget whose class the instance holds. */
API int Dashboard_GetPageWidgetWidgetId(int id)
{
    return num(q("SELECT w.id FROM __DashboardPageWidget__ p JOIN host_widgets w ON w.class_name = trim(p.WidgetClassName) "
                 "WHERE p.Id = $1 ORDER BY w.id LIMIT 1", "i", id), 0);
}

API int Dashboard_RemoveWidget(int id)
{
    return rows(q("DELETE FROM __DashboardPageWidget__ WHERE Id = $1 RETURNING Id", "i", id)) > 0;
}

/* ---- D. User, session, rights ---- */

API int GetLoggedOnUserId(void) { return user(); }

API int GetLoggedOnUserName(char *name)
{
    return text(name, 1023, q("SELECT name FROM host_users WHERE id = $1", "i", user()), 0);
}

API int IsAdmin(int uid) { return num(q("SELECT is_admin::int FROM host_users WHERE id = $1", "i", uid), 0); }
API int GetCurrentFPId(void) { return num(q("SELECT id FROM host_fiscal_periods WHERE is_current ORDER BY id LIMIT 1", ""), 0); }

/* First and last day of a fiscal period, as OLE Automation dates. */
API int GetFPStartEnd(int id, double *start, double *end)
{
    PGresult *r = q("SELECT start_date - date '1899-12-30', end_date - date '1899-12-30' FROM host_fiscal_periods WHERE id = $1", "i", id);
    int ok = r && PQntuples(r) > 0;

    *start = ok ? strtod(PQgetvalue(r, 0, 0), NULL) : 0;
    *end = ok ? strtod(PQgetvalue(r, 0, 1), NULL) : 0;
    PQclear(r);
    return ok;
}

API void GetWorkspaceConnectionStr(char *cs)
{
    const char *s = getenv("LANLAFEN_WORKSPACE");
    snprintf(cs, 256, "%s", s ? s : "");
}

API int IsLanlafenInLatinMode(void) { return latin(); }

/* Admins hold every right. Otherwise the user's rights string for the form decides; a dashboard
   widget (subsystem 1000) the user has no row for gives its default rights. */
API int SEC_GetRight(int sys, int form, int pos)
{
    char sql[600];

    snprintf(sql, sizeof sql, "SELECT ((%s OR COALESCE(substr((SELECT rights FROM host_rights WHERE user_id = $1 AND sys_id = $2 "
             "AND form_id = $3), $4::int + 1, 1), CASE WHEN $2::int = 1000 THEN substr((SELECT def_rights FROM host_widgets "
             "WHERE id = $3), $4::int + 1, 1) END) = '1') IS TRUE)::int", IS_ADMIN);
    return num(q(sql, "iiii", user(), sys, form, pos), 0);
}

API int IsSubsystemAvailable(int sys) { return rows(q("SELECT 1 FROM host_subsystems WHERE id = $1", "i", sys)) > 0; }

static int can_access(const char *kind, int id)
{
    char sql[300];

    snprintf(sql, sizeof sql, "SELECT (%s OR EXISTS (SELECT 1 FROM host_access WHERE user_id = $1 AND kind = $2 AND item_id = $3))::int",
             IS_ADMIN);
    return num(q(sql, "isi", user(), kind, id), 0);
}

/* ---- E. Financial ratios (dates come as OLE Automation dates) ---- */

#define OADATE(p) "(date '1899-12-30' + floor(" p "::float8)::int)"

/* -1 when the system has no ratios; 0 for a cancelled dialog. */
API int DoSelectFinancialRatio(char *name)
{
    if (rows(q("SELECT 1 FROM host_ratios LIMIT 1", "")) == 0)
        return -1;
    return picked(name, 255, q(PICK("ratio") "SELECT r.id, r.name FROM p JOIN host_ratios r ON r.id = p.item_id", ""));
}

API int GetFRatioNameFromId(int id, char *name)
{
    return text(name, 255, q("SELECT name FROM host_ratios WHERE id = $1", "i", id), 1);
}

API int GetFinancialRatioLimites(int id, double *min, double *max)
{
    PGresult *r = q("SELECT min_value, max_value FROM host_ratios WHERE id = $1", "i", id);
    int ok = r && PQntuples(r) > 0;

    *min = ok ? strtod(PQgetvalue(r, 0, 0), NULL) : 0;
    *max = ok ? strtod(PQgetvalue(r, 0, 1), NULL) : 0;
    PQclear(r);
    return ok;
}

API int GetFinancialRatioRangeInfo(int id, int order, double *min, double *max, int *color)
{
    PGresult *r = q("SELECT min_value, max_value, color FROM host_ratio_ranges WHERE ratio_id = $1 AND range_order = $2", "ii", id, order);
    int ok = r && PQntuples(r) > 0;

    *min = ok ? strtod(PQgetvalue(r, 0, 0), NULL) : 0;
    *max = ok ? strtod(PQgetvalue(r, 0, 1), NULL) : 0;
    *color = ok ? atoi(PQgetvalue(r, 0, 2)) : 0;
    PQclear(r);
    return ok;
}

API int GetCanAccessFormulaValue(int id) { return can_access("ratio", id); }

/* The latest value inside the current fiscal period. */
API double GetFinancialRatioValue(int id, int *isnull)
{
    return dbl(q("SELECT v.value FROM host_ratio_values v JOIN host_fiscal_periods f ON f.is_current "
                 "AND v.value_date BETWEEN f.start_date AND f.end_date WHERE v.ratio_id = $1 ORDER BY v.value_date DESC LIMIT 1",
                 "i", id), isnull);
}

/* Daily: the value of that day; otherwise the latest value up to that day. */
API double GetFinancialRatioValueAtDate(int id, int daily, double date, int *isnull)
{
    return dbl(q("SELECT value FROM host_ratio_values WHERE ratio_id = $1 AND (value_date = " OADATE("$3")
                 " OR $2::int = 0 AND value_date < " OADATE("$3") ") ORDER BY value_date DESC LIMIT 1", "iid", id, daily, date), isnull);
}

/* The latest value inside the period between the two dates (callers' order of the two is not fixed). */
API double GetFinancialRatioValueAtDateFromDate(int id, double date, double start, int *isnull)
{
    return dbl(q("SELECT value FROM host_ratio_values WHERE ratio_id = $1 AND value_date BETWEEN SYMMETRIC " OADATE("$3")
                 " AND " OADATE("$2") " ORDER BY value_date DESC LIMIT 1", "idd", id, date, start), isnull);
}

/* ---- F. Drill-down methods ---- */

API int DoSelectDrillDownMethod(int ratio, char *name)
{
    return picked(name, 255, q(PICK("drilldown") "SELECT d.id, d.name FROM p JOIN host_drilldowns d ON d.ratio_id = $1 AND d.id = p.item_id",
                               "i", ratio));
}

API int GetDrillDownMethodNameFromId(int ratio, int dd, char *name)
{
    return text(name, 255, q("SELECT name FROM host_drilldowns WHERE ratio_id = $1 AND id = $2", "ii", ratio, dd), 1);
}

/* The method's procedure is a standing one of the workspace database: its name is given. */
API int PrepareDrillDownMethodSProc(int ratio, int dd, char *proc)
{
    return text(proc, 255, q("SELECT proc_name FROM host_drilldowns WHERE ratio_id = $1 AND id = $2", "ii", ratio, dd), 0);
}

API int UnPrepareDrillDownMethodSProc(int ratio, int dd)
{
    return rows(q("SELECT 1 FROM host_drilldowns WHERE ratio_id = $1 AND id = $2", "ii", ratio, dd)) > 0;
}

API int GetDrillDownSProcUniqueColumnIndex(int ratio, int dd)
{
    return num(q("SELECT unique_col FROM host_drilldowns WHERE ratio_id = $1 AND id = $2", "ii", ratio, dd), -1);
}

API double GetDrillDownFRatioValue(int ratio, int dd, const char *item, int *isnull)
{
    return dbl(q("SELECT value FROM host_drilldown_values WHERE ratio_id = $1 AND drilldown_id = $2 AND item_id = $3",
                 "iis", ratio, dd, item), isnull);
}

/* The integer in attribute name="…" of the XML (0 if absent). */
static int xml_attr(const char *xml, const char *name)
{
    char pat[40];
    const char *p;

    snprintf(pat, sizeof pat, " %s=\"", name);
    p = xml ? strstr(xml, pat) : NULL;
    return p ? atoi(p + strlen(pat)) : 0;
}

API int GetRatioIdNameFromDrillDownXml(const char *xml, char *id, char *name)
{
    PGresult *r = q("SELECT id::text, name FROM host_ratios WHERE id = $1", "i", xml_attr(xml, "RatioId"));
    int ok = out(id, 255, r, 0, 0, 0) & out(name, 255, r, 0, 1, 1);
    PQclear(r);
    return ok;
}

API int PrepareMultiDrillDownMethodSProc(const char *xml, char *proc)
{
    return PrepareDrillDownMethodSProc(xml_attr(xml, "RatioId"), xml_attr(xml, "DrillDownId"), proc);
}

API double GetMultiDrillDownFRatioValue(const char *xml, const char *item, int *isnull)
{
    return GetDrillDownFRatioValue(xml_attr(xml, "RatioId"), xml_attr(xml, "DrillDownId"), item, isnull);
}

/* ---- G. Merchandise ---- */

API int DoSelectMerchandise(char *name, char *code, int forceNormal, int groupOnly)
{
    PGresult *r = q(PICK("merchandise") "SELECT m.id, m.name, m.code FROM p JOIN host_merchandise m ON m.id = p.item_id", "");
    int id = out(name, 255, r, 0, 1, 1) & out(code, 255, r, 0, 2, 0) ? atoi(PQgetvalue(r, 0, 0)) : 0;
    PQclear(r);
    return id;
}

API int GetMerchandiseNameFromId(int id, char *name)
{
    return text(name, 255, q("SELECT name FROM host_merchandise WHERE id = $1", "i", id), 1);
}

API int GetMerchandiseCodeFromId(int id, char *code)
{
    return text(code, 255, q("SELECT code FROM host_merchandise WHERE id = $1", "i", id), 0);
}

/* 12 values per array, index 0 = Farvardin; months without a row are 0. */
API int GetMerchandiseSalesAndCostsPerMonth(int id, double *sales, double *costs, double *rets, double *discounts)
{
    PGresult *r = q("SELECT g.month, COALESCE(s.sales, 0), COALESCE(s.costs, 0), COALESCE(s.sales_rets, 0), COALESCE(s.discounts, 0) "
                    "FROM host_merchandise m CROSS JOIN generate_series(1, 12) g(month) "
                    "LEFT JOIN host_merchandise_months s ON s.merch_id = m.id AND s.month = g.month WHERE m.id = $1 ORDER BY g.month", "i", id);
    int i, n = r ? PQntuples(r) : 0;

    for (i = 0; i < n; i++)
    {
        sales[i] = strtod(PQgetvalue(r, i, 1), NULL);
        costs[i] = strtod(PQgetvalue(r, i, 2), NULL);
        rets[i] = strtod(PQgetvalue(r, i, 3), NULL);
        discounts[i] = strtod(PQgetvalue(r, i, 4), NULL);
    }
    PQclear(r);
    return n == 12;
}

/* 12 sold quantities, index 0 = Farvardin; months without a row are 0. */
API int GetMerchandiseVSalesAndCostsPerMonth(int id, double *sales)
{
    PGresult *r = q("SELECT COALESCE(s.sales_qty, 0) FROM host_merchandise m CROSS JOIN generate_series(1, 12) g(month) "
                    "LEFT JOIN host_merchandise_months s ON s.merch_id = m.id AND s.month = g.month WHERE m.id = $1 ORDER BY g.month", "i", id);
    int i, n = r ? PQntuples(r) : 0;

    for (i = 0; i < n; i++)
        sales[i] = strtod(PQgetvalue(r, i, 0), NULL);
    PQclear(r);
    return n == 12;
}

/* ---- H. User reports ---- */

API int DoSelectUserReport(char *name)
{
    return picked(name, 255, q(PICK("userreport") "SELECT u.id, u.name FROM p JOIN host_user_reports u ON u.id = p.item_id", ""));
}

API int GetUserReportNameFromId(int id, char *name)
{
    return text(name, 255, q("SELECT name FROM host_user_reports WHERE id = $1", "i", id), 1);
}

API int CanAccessUserReport(int id) { return can_access("report", id); }

API int GetUserReportProcName(int id, char *proc)
{
    return text(proc, 255, q("SELECT proc_name FROM host_user_reports WHERE id = $1", "i", id), 0);
}

API int GetURParameterInfo(int id, char *names, char *defaults)
{
    PGresult *r = q("SELECT param_names, param_defaults FROM host_user_reports WHERE id = $1", "i", id);
    int ok = out(names, 1023, r, 0, 0, 0) & out(defaults, 1023, r, 0, 1, 0);
    PQclear(r);
    return ok;
}

API int GetURFieldsInfo(int id, char *names, char *types)
{
    PGresult *r = q("SELECT field_names, field_types FROM host_user_reports WHERE id = $1", "i", id);
    int ok = out(names, 1023, r, 0, 0, 1) & out(types, 1023, r, 0, 1, 0);
    PQclear(r);
    return ok;
}

/* The run dialog: a pending 'runreport' pick confirms it. Its value, if set, is what the user
   typed; otherwise the values given (one per report parameter) or the defaults stand. */
API int Do_RunUserReport(int id, char **given, char *values)
{
    PGresult *r = q(PICK("runreport") "SELECT p.value, u.param_defaults, cardinality(string_to_array(u.param_names, ',')) "
                    "FROM p LEFT JOIN host_user_reports u ON u.id = $1", "i", id);
    int ok = r && PQntuples(r) > 0, i, n, len = 0;

    if (ok && !PQgetisnull(r, 0, 0))
        out(values, 1023, r, 0, 0, 0);
    else if (ok && given == NULL)
        out(values, 1023, r, 0, 1, 0);
    else if (ok)
    {
        n = PQgetisnull(r, 0, 2) ? 0 : atoi(PQgetvalue(r, 0, 2));
        values[0] = 0;
        for (i = 0; i < n && len < 1023; i++)
            len += snprintf(values + len, 1024 - len, "%s%s", i ? "," : "", given[i] ? given[i] : "");
    }
    PQclear(r);
    return ok;
}

/* ---- I. Accounting diagrams ---- */

API int DoSelectAccDiagram(char *name)
{
    return picked(name, 1023, q(PICK("diagram") "SELECT d.id, d.name FROM p JOIN host_diagrams d ON d.id = p.item_id", ""));
}

API int GetAccDiagramNameFromId(int id, char *name)
{
    return text(name, 255, q("SELECT name FROM host_diagrams WHERE id = $1", "i", id), 1);
}

/* Returns the number of rows (accounts). The accounts are joined in row order as the host's
   visual-order bytes, which the callers' decoding turns into the last-row-first list they reverse. */
API int PrepareAccDiagramData(int id, char *header, char *accounts, double *data)
{
    PGresult *r = q("SELECT d.header, (SELECT string_agg(account, '\\x2c'::bytea ORDER BY row_order) FROM host_diagram_rows "
                    "WHERE diagram_id = d.id), (SELECT count(*) FROM host_diagram_rows WHERE diagram_id = d.id) "
                    "FROM host_diagrams d WHERE d.id = $1", "i", id);
    int n = out(header, 255, r, 0, 0, 1) & out(accounts, 255, r, 0, 1, 1) ? atoi(PQgetvalue(r, 0, 2)) : 0, i;

    PQclear(r);
    if (data == NULL || n == 0)
        return n;
    r = q("SELECT r.row_order, g.m, COALESCE(r.months[g.m], 0) FROM host_diagram_rows r CROSS JOIN generate_series(1, 12) g(m) "
          "WHERE r.diagram_id = $1 ORDER BY r.row_order, g.m", "i", id);
    for (i = 0; r && i < PQntuples(r) && i < n * 12; i++)
        data[i] = strtod(PQgetvalue(r, i, 2), NULL);
    PQclear(r);
    return n;
}

/* ---- J. Main menu (of the active menu; positions count from 0) ---- */

static int menu_parent(int count, const int *path)
{
    int parent = 0, i;

    for (i = 0; i < count && parent >= 0; i++)
        parent = num(q("SELECT i.id FROM host_menu_items i JOIN host_menus m ON m.resource_id = i.menu_id AND m.active "
                       "WHERE COALESCE(i.parent_id, 0) = $1 AND i.pos = $2", "ii", parent, path[i]), -1);
    return parent;
}

API int MainMenu_Parse(int count, int *path, int *arr)
{
    return ids(q("SELECT i.command_id FROM host_menu_items i JOIN host_menus m ON m.resource_id = i.menu_id AND m.active "
                 "WHERE COALESCE(i.parent_id, 0) = $1 ORDER BY i.pos", "i", menu_parent(count, path)), arr);
}

/* Returns the item's flags, with 0x10 when it has a submenu; 0 and empty text past the end. */
API int MainMenu_GetItemInfo(int count, int *path, int pos, char *text)
{
    PGresult *r = q("SELECT i.caption, i.flags | CASE WHEN EXISTS (SELECT 1 FROM host_menu_items c WHERE c.parent_id = i.id) "
                    "THEN 16 ELSE 0 END FROM host_menu_items i JOIN host_menus m ON m.resource_id = i.menu_id AND m.active "
                    "WHERE COALESCE(i.parent_id, 0) = $1 AND i.pos = $2", "ii", menu_parent(count, path), pos);
    int flags = out(text, 255, r, 0, 0, 1) ? atoi(PQgetvalue(r, 0, 1)) : 0;
    PQclear(r);
    return flags;
}

API int MainMenu_GetActiveMenuResourceId(void) { return num(q("SELECT resource_id FROM host_menus WHERE active LIMIT 1", ""), 0); }

API int MainMenu_GetActiveMenuName(char *name)
{
    return text(name, 255, q("SELECT name FROM host_menus WHERE active LIMIT 1", ""), 1);
}

API int MainMenu_RunCommand(int id)
{
    char args[16];

    snprintf(args, sizeof args, "%d", id);
    return record("MainMenu_RunCommand", args);
}

/* ---- K. Forms ---- */

API int DoShowForm(int sys, int form, int subform, int count, char **params)
{
    char args[1024];
    int i, len = snprintf(args, sizeof args, "%d,%d,%d,%d", sys, form, subform, count);

    for (i = 0; params && i < count && len < (int)sizeof args; i++)
        len += snprintf(args + len, sizeof args - len, ",%s", params[i] ? params[i] : "");
    return record("DoShowForm", args);
}
