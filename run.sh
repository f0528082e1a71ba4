#!/usr/bin/env bash
# Builds what is missing (the stand-in ODBC driver, the stand-in database, the .NET projects) and
# runs the tests or the host example, under Xvfb when there is no display. See README.md.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)

prepare() {
  mkdir -p build
  local odbc
  odbc=$(dirname "$(ls /usr/lib/*/odbc/libsqlite3odbc.so | head -n 1)")
  if [ ! -f build/libmetbaseodbc.so ] || [ stubs/metbase/metbase_odbc.c -nt build/libmetbaseodbc.so ]; then
    gcc -shared -fPIC -Wall -o build/libmetbaseodbc.so stubs/metbase/metbase_odbc.c \
      -Wl,--no-as-needed -L"$odbc" -l:libsqlite3odbc.so -Wl,-rpath,"$odbc" -ldl
  fi
  [ -f build/metbase.db ] || sqlite3 build/metbase.db < stubs/metbase/schema.sql
  cat > build/odbc.ini <<INI
[METBASE]
Driver = $root/build/libmetbaseodbc.so
Database = $root/build/metbase.db

[METBASE_TEST]
Driver = $root/build/libmetbaseodbc.so
Database = $root/build/test.db
INI
  dotnet build example --nologo -v q > build/dotnet-build.log || { cat build/dotnet-build.log >&2; return 1; }
}

display() {
  if [ -z "${DISPLAY:-}" ]; then xvfb-run -a "$@"; else "$@"; fi
}

export ODBCINI=$root/build/odbc.ini
export METBASE_DSN=${METBASE_DSN:-METBASE} METBASE_UID=${METBASE_UID:-metbase} METBASE_PWD=${METBASE_PWD:-metbase}

case "${1:-}" in
  test)
    prepare
    rm -f build/test.db
    sqlite3 build/test.db < stubs/metbase/schema.sql
    display dotnet test tests --nologo
    ;;
  example)
    shift
    prepare
    display mono example/bin/Debug/net48/Example.exe "$@"
    ;;
  *)
    echo "usage: $0 test | example COMMAND ..." >&2
    exit 2
    ;;
esac
