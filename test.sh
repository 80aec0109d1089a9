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
# Each test host keeps some of what every test leaves in memory, and Mono's collector slows down as
# that grows: a larger nursery, and the whole suite (no arguments) run in parts, each in a host of
# its own, in the order one host runs them (its classes by name, backwards).
export MONO_GC_PARAMS=nursery-size=64m
# A test still running after ten minutes (the longest takes about one) ends its host, and the run
# names it, instead of waiting until CI's time runs out.
run() { xvfb-run -a dotnet test tests/Eden.Tests/Eden.Tests.csproj --no-build -nologo --blame-hang-timeout 10min --blame-hang-dump-type none "$@"; }
if [ $# -gt 0 ]; then
  run "$@"
  exit
fi
failed=0
rest=
for part in "W S R Pa P1" "N Mo Ma M1W M1U M1T M1S M1R M1P" "M1O M1L M1I M1H M1G M1F M1E M1D M1C M1B M1A L K H G" "F"; do
  run --filter "$(printf 'FullyQualifiedName~Eden.Tests.%s|' $part | sed 's/|$//')" || failed=1
  rest+=$(printf '&FullyQualifiedName!~Eden.Tests.%s' $part)
done
# The last part is every class no part above names (C B A, and any class added later).
run --filter "${rest#&}" || failed=1
exit $failed
