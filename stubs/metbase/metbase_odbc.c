/*
 * Stand-in for the MET/BASE database server's ODBC driver. It hands every call to Debian's SQLite
 * ODBC driver (libsqlite3odbc.so) and rewrites, outside quoted text, only the dialect that SQLite
 * lacks: a SET TEMPORARY OPTION statement is accepted and does nothing (this is a plain database
 * that checks no signature), SELECT TOP n ... becomes ... LIMIT n, and the owner prefix mt. is
 * dropped. Only SQLExecDirect and SQLPrepare are defined here; every other call resolves in the
 * SQLite driver, which this library is linked against.
 */
#include <ctype.h>
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>

typedef SQLRETURN (*statement_call)(SQLHSTMT, SQLCHAR *, SQLINTEGER);

static statement_call sqlite_call(const char *name)
{
    static void *driver;
    if (!driver)
        driver = dlopen("libsqlite3odbc.so", RTLD_NOW);
    return driver ? (statement_call)dlsym(driver, name) : NULL;
}

static int word_start(const char *text, const char *p)
{
    return p == text || !(isalnum((unsigned char)p[-1]) || p[-1] == '_');
}

/* Returns a new statement in SQLite's dialect; the caller frees it. */
static char *rewrite(const SQLCHAR *text, SQLINTEGER length)
{
    size_t n = length == SQL_NTS ? strlen((const char *)text) : (size_t)length;
    char *in = malloc(n + 1), *out = malloc(n + 32), *o = out, quote = 0;
    const char *p = in;
    long top = -1;
    memcpy(in, text, n);
    in[n] = 0;
    while (isspace((unsigned char)*p))
        p++;
    if (strncasecmp(p, "SET TEMPORARY OPTION", 20) == 0) {
        strcpy(out, "SELECT 1 WHERE 0");
        free(in);
        return out;
    }
    while (*p) {
        if (quote || *p == '\'' || *p == '"') {
            quote = quote == 0 ? *p : (*p == quote ? 0 : quote);
            *o++ = *p++;
            continue;
        }
        if (top < 0 && word_start(in, p) && strncasecmp(p, "TOP", 3) == 0 && isspace((unsigned char)p[3])) {
            char *q = (char *)p + 3;
            while (isspace((unsigned char)*q))
                q++;
            if (isdigit((unsigned char)*q)) {
                top = strtol(q, &q, 10);
                p = q;
                while (isspace((unsigned char)*p))
                    p++;
                continue;
            }
        }
        if (word_start(in, p) && strncasecmp(p, "mt.", 3) == 0) {
            p += 3;
            continue;
        }
        *o++ = *p++;
    }
    while (o > out && (isspace((unsigned char)o[-1]) || o[-1] == ';'))
        o--;
    if (top >= 0)
        o += sprintf(o, " LIMIT %ld", top);
    *o = 0;
    free(in);
    return out;
}

static SQLRETURN forward(const char *name, SQLHSTMT statement, SQLCHAR *text, SQLINTEGER length)
{
    statement_call call = sqlite_call(name);
    char *sql;
    SQLRETURN rc;
    if (!call)
        return SQL_ERROR;
    sql = rewrite(text, length);
    rc = call(statement, (SQLCHAR *)sql, SQL_NTS);
    free(sql);
    return rc;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT statement, SQLCHAR *text, SQLINTEGER length)
{
    return forward("SQLExecDirect", statement, text, length);
}

SQLRETURN SQL_API SQLPrepare(SQLHSTMT statement, SQLCHAR *text, SQLINTEGER length)
{
    return forward("SQLPrepare", statement, text, length);
}
