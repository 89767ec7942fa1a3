# Starts what the program needs and exports its settings. Source it from the repository's root:
#   . stubs/start.sh
# PostgreSQL (initialised if needed, run as the postgres user when started as root) with the database and
# schema of stubs/sqlserver/schema.sql, and the SQL Server stand-in (stubs/sqlserver, a TDS server) in the
# background. Running servers are reused. Ports and data folder can be set beforehand:
#   LANLAFEN_PGPORT (55432), LANLAFEN_TDS_PORT (14330), LANLAFEN_PGDATA (/tmp/lanlafen-pg-$LANLAFEN_PGPORT)

_lanlafen_start() {
    local root pgbin pgport tdsport pgdata as_pg tds_dir tds_log i
    root="$(cd "$(dirname "${BASH_SOURCE[0]:-stubs/start.sh}")/.." && pwd)"
    pgbin=/usr/lib/postgresql/15/bin
    pgport="${LANLAFEN_PGPORT:-55432}"
    tdsport="${LANLAFEN_TDS_PORT:-14330}"
    pgdata="${LANLAFEN_PGDATA:-/tmp/lanlafen-pg-$pgport}"
    export LANLAFEN_PGPORT="$pgport" LANLAFEN_TDS_PORT="$tdsport" LANLAFEN_PGDATA="$pgdata"

    # PostgreSQL refuses to run as root: run its tools as postgres then
    as_pg=""
    if [ "$(id -u)" = 0 ]; then as_pg="runuser -u postgres --"; fi

    if ! $pgbin/pg_isready -q -h 127.0.0.1 -p "$pgport"; then
        if [ ! -s "$pgdata/PG_VERSION" ]; then
            if [ -n "$as_pg" ]; then mkdir -p "$pgdata" && chown postgres: "$pgdata"; fi
            $as_pg $pgbin/initdb -D "$pgdata" -U postgres -E UTF8 --locale=C.UTF-8 \
                --auth-local=trust --auth-host=scram-sha-256 >"$pgdata.initdb.log" 2>&1 \
                || { echo "start.sh: initdb failed, see $pgdata.initdb.log" >&2; return 1; }
        fi
        $as_pg $pgbin/pg_ctl -D "$pgdata" -l "$pgdata/server.log" -w -s start \
            -o "-p $pgport -k $pgdata -c listen_addresses=127.0.0.1" \
            || { echo "start.sh: PostgreSQL did not start, see $pgdata/server.log" >&2; return 1; }
    fi

    # role, database and schema
    if ! $as_pg psql -h "$pgdata" -p "$pgport" -U postgres -d postgres -tAc \
            "SELECT 1 FROM pg_roles WHERE rolname = 'lanlafen'" | grep -q 1; then
        $as_pg psql -h "$pgdata" -p "$pgport" -U postgres -d postgres -qc \
            "CREATE ROLE lanlafen LOGIN PASSWORD 'lanlafen'" || return 1
    fi
    if ! $as_pg psql -h "$pgdata" -p "$pgport" -U postgres -d postgres -tAc \
            "SELECT 1 FROM pg_database WHERE datname = 'lanlafen'" | grep -q 1; then
        $as_pg psql -h "$pgdata" -p "$pgport" -U postgres -d postgres -qc \
            "CREATE DATABASE lanlafen OWNER lanlafen ENCODING 'UTF8' TEMPLATE template0" || return 1
    fi
    export LANLAFEN_PG="host=127.0.0.1 port=$pgport dbname=lanlafen user=lanlafen password=lanlafen"
    PGOPTIONS="-c client_min_messages=warning" psql "$LANLAFEN_PG" -q -v ON_ERROR_STOP=1 \
        -f "$root/stubs/sqlserver/schema.sql" || { echo "start.sh: schema.sql failed" >&2; return 1; }

    # ---- host stand-in (stubs/host): build of the .so files and LD_LIBRARY_PATH go here ----
    mkdir -p "$root/stubs/host/lib"
    for i in LanlafenAPI user32; do
        gcc -shared -fPIC -O2 -I"$(pg_config --includedir)" -o "$root/stubs/host/lib/lib$i.so" \
            "$root/stubs/host/$i.c" -lpq -lpthread \
            || { echo "start.sh: building the host stand-in failed" >&2; return 1; }
    done
    case ":$LD_LIBRARY_PATH:" in *":$root/stubs/host/lib:"*) ;; *) export LD_LIBRARY_PATH="$root/stubs/host/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" ;; esac

    # ---- end host stand-in ----

    # the SQL Server stand-in
    if ! (exec 3<>"/dev/tcp/127.0.0.1/$tdsport") 2>/dev/null; then
        tds_dir="$root/stubs/sqlserver"
        tds_log="/tmp/lanlafen-tds-$tdsport.log"
        dotnet build "$tds_dir/SqlServerStandIn.csproj" -nologo -v q -o "$tds_dir/bin/out" >"$tds_log" 2>&1 \
            || { echo "start.sh: building the SQL Server stand-in failed, see $tds_log" >&2; return 1; }
        (LANLAFEN_TDS_PORT="$tdsport" setsid nohup dotnet "$tds_dir/bin/out/SqlServerStandIn.dll" \
            >>"$tds_log" 2>&1 </dev/null &)
        i=0
        until (exec 3<>"/dev/tcp/127.0.0.1/$tdsport") 2>/dev/null; do
            i=$((i + 1))
            if [ $i -gt 300 ]; then echo "start.sh: the SQL Server stand-in did not start, see $tds_log" >&2; return 1; fi
            sleep 0.1
        done
    fi

    export LANLAFEN_WORKSPACE="Provider=SQLOLEDB;Data Source=127.0.0.1,$tdsport;Initial Catalog=lanlafen;User ID=lanlafen;Password=lanlafen"
    export LANLAFEN_USER="${LANLAFEN_USER:-1}"
    export LANLAFEN_LATIN="${LANLAFEN_LATIN:-0}"
    export MONO_IOMAP=all
}
_lanlafen_start || { unset -f _lanlafen_start; return 1 2>/dev/null || exit 1; }
unset -f _lanlafen_start
