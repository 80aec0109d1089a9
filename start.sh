#!/usr/bin/env bash
# Starts Eden: builds if needed, prepares the local PostgreSQL database (created and loaded from
# 001_EdenSrc/sql/*.sql when it does not exist yet, or always with EDEN_RELOAD=1), writes the
# connection file the login window offers (bin/ikcreden.cfg, made by the program's own
# Cryptograph.Encrypt), starts the outside services' stand-ins (stubs/) and runs bin/Eden.exe under
# Mono, under Xvfb when there is no display.
# Log in as postgres (the local cluster's superuser; any password). EDEN_VAULT=1 starts it through the
# sign-in stand-in instead (users kept by `mono bin/SignIn.exe bin/signin adduser LOGIN PASSWORD DOMAIN`).
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
. ./db.sh

if [ ! -f bin/Eden.exe ] || [ -n "$(find . -path ./bin -prune -o -path '*/obj' -prune -o \( -name '*.cs' -o -name '*.CS' -o -name '*.csproj' -o -name eden.cfg -o -name resources.resources \) -newer bin/Eden.exe -print -quit)" ]; then
  dotnet build Eden.sln -nologo -v q
fi

db_start
if [ -n "${EDEN_RELOAD:-}" ] || ! psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'eden'" | grep -q 1; then
  db_load eden
  # The panel definitions are read again from the freshly loaded tables at the next login.
  rm -f bin/edprimo.dat
fi

# The outside services' stand-ins that eden.cfg points at (stubs/: tax gateway, VAT/GUS/maps/PEF,
# fiscal printer), each with its data folder under bin/standins and its log beside it.
standins=()
for standin in Gateway Services FiscalPrinter; do
  mkdir -p "bin/standins/$standin"
  mono "bin/$standin.exe" "$ROOT/bin/standins/$standin" > "bin/standins/$standin.log" 2>&1 &
  standins+=($!)
done
trap 'kill ${standins[*]} 2>/dev/null' EXIT

if [ -n "${EDEN_VAULT:-}" ]; then
  # The vault login: no connection file beside Eden.exe; the sign-in stand-in (stubs/SignIn, its
  # data in bin/signin) logs in the users it keeps and names the local database.
  rm -f bin/ikcr*.cfg
  mono bin/SignIn.exe "$ROOT/bin/signin" "$PGHOST:$PGPORT/eden" > bin/signin.log &
  standins+=($!)
else
# The login window's database: 127.0.0.1, database eden, in the program's own file format.
helper=$(mktemp --suffix=.cs)
trap 'rm -f "$helper"; kill ${standins[*]} 2>/dev/null' EXIT
cat > "$helper" <<CS
var connection = new Eden.Src.Sql.NpgsqlConnectionString("$PGHOST", "eden", "postgres", null) { Port = $PGPORT };
var xml = new System.IO.MemoryStream();
using (var writer = System.Xml.XmlWriter.Create(xml, new System.Xml.XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false), Indent = true }))
    new System.Xml.Serialization.XmlSerializer(typeof(Eden.Src.Sql.NpgsqlConnectionString)).Serialize(writer, connection);
Eden.Src.Crypto.Cryptograph.Encrypt(System.Text.Encoding.UTF8.GetString(xml.ToArray()), "$ROOT/bin/ikcreden.cfg");
CS
csharp -r:"$ROOT/bin/Eden.exe" "$helper"
fi

export MONO_IOMAP=all
# Eden runs under the Polish locale, as its users' machines give it (.ci/run generates it).
export LC_ALL=pl_PL.UTF-8
if [ -n "${DISPLAY:-}" ]; then
  mono bin/Eden.exe "$@"
else
  xvfb-run -a mono bin/Eden.exe "$@"
fi
