#!/usr/bin/env bash
# Builds Eden.sln and runs the tests under tests/ against a local PostgreSQL cluster.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
. ./db.sh
db_start
db_load eden
export MONO_IOMAP=all
# Reports lay out their lines by the fonts they get: the tests see only those .ci/run installs.
export FONTCONFIG_FILE="$ROOT/tests/fonts.conf"
dotnet build Eden.sln -nologo -v q
xvfb-run -a dotnet test tests/Eden.Tests/Eden.Tests.csproj --no-build -nologo "$@"
