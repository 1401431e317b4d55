/* Stand-in for SQLite.Interop.dll, System.Data.SQLite's native library: the *_interop calls that DemoEF makes, passed on to the system's SQLite. */
#include <sqlite3.h>
#include <string.h>

static const char *measured(const char *text, int *len)
{
    *len = text ? (int)strlen(text) : 0;
    return text;
}

int sqlite3_open_interop(const char *utf8Filename, const char *vfsName, int flags, int extFuncs, sqlite3 **db)
{
    return sqlite3_open_v2(utf8Filename, db, flags, vfsName);
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int nBytes, sqlite3_stmt **stmt, const char **remain, int *nRemain)
{
    int rc = sqlite3_prepare_v2(db, sql, nBytes, stmt, remain);
    *nRemain = nBytes - (int)(*remain - sql);
    return rc;
}

const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{
    return measured(sqlite3_errmsg(db), len);
}

const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *stmt, int index, int *len)
{
    return measured(sqlite3_bind_parameter_name(stmt, index), len);
}

const char *sqlite3_column_decltype_interop(sqlite3_stmt *stmt, int index, int *len)
{
    return measured(sqlite3_column_decltype(stmt, index), len);
}

int sqlite3_changes_interop(sqlite3 *db)
{
    return sqlite3_changes(db);
}

int sqlite3_reset_interop(sqlite3_stmt *stmt)
{
    return sqlite3_reset(stmt);
}

int sqlite3_finalize_interop(sqlite3_stmt *stmt)
{
    return sqlite3_finalize(stmt);
}

int sqlite3_close_interop(sqlite3 *db)
{
    return sqlite3_close_v2(db);
}

const char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int index, int *len)
{
    return measured((const char *)sqlite3_column_text(stmt, index), len);
}
