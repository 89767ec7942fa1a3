/*
 * Stand-in for the one Windows call the project makes, user32.dll's SendMessage (Widget.cs, for the
 * right-click forwarded to the host window). Built as libuser32.so, which Mono finds for
 * DllImport("user32.dll"). There is no host window here: the call is recorded in host_calls of the
 * PostgreSQL database (LANLAFEN_PG), as the host stand-in records its commands, and answers 0.
 */
#include <stdio.h>
#include <stdlib.h>
#include <libpq-fe.h>

__attribute__((visibility("default")))
int SendMessage(void *hWnd, int uMsg, int wParam, int lParam)
{
    char args[80];
    const char *v[2] = { "SendMessage", args };
    PGconn *conn = PQconnectdb(getenv("LANLAFEN_PG") ? getenv("LANLAFEN_PG") : "");

    snprintf(args, sizeof args, "%p,%d,%d,%d", hWnd, uMsg, wParam, lParam);
    PQclear(PQexecParams(conn, "INSERT INTO dbo.host_calls (func, args) VALUES ($1, $2)", 2, NULL, v, NULL, NULL, 0));
    PQfinish(conn);
    return 0;
}
