# Sourced by test.sh and start.sh: a throwaway PostgreSQL cluster on 127.0.0.1, started if none
# runs, and the database that Eden's eden.cfg names, loaded from the shipped schema and data.
PGDATA_DIR=${EDEN_PGDATA:-/tmp/eden-pgdata}
export PGHOST=127.0.0.1 PGPORT=${EDEN_PGPORT:-5432} PGUSER=postgres
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)

as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

db_start() {
  if ! pg_isready -q; then
    if [ ! -f "$PGDATA_DIR/PG_VERSION" ]; then
      mkdir -p "$PGDATA_DIR"
      if [ "$(id -u)" = 0 ]; then chown postgres "$PGDATA_DIR"; fi
      as_postgres "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres -A trust -E UTF8 >/dev/null
    fi
    as_postgres "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -o "-h 127.0.0.1 -p $PGPORT -k /tmp" -l "$PGDATA_DIR/server.log" -w start >/dev/null
  fi
}

# Creates the database anew from 001_EdenSrc/sql/*.sql in name order.
db_load() {
  local db=${1:-eden}
  export PGOPTIONS='-c client_min_messages=warning'
  psql -q -d postgres -c "DROP DATABASE IF EXISTS $db" -c "CREATE DATABASE $db" >/dev/null
  for f in "$ROOT"/001_EdenSrc/sql/*.sql; do
    if [ -f "$f" ]; then psql -q -v ON_ERROR_STOP=1 -d "$db" -f "$f" >/dev/null; fi
  done
}
