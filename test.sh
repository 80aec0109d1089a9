#!/usr/bin/env bash
# Builds Eden.sln and runs the tests under tests/ against a local PostgreSQL cluster.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
. ./db.sh
db_start
db_load eden
export MONO_IOMAP=all
# Eden runs under the Polish locale, as its users' machines give it (.ci/run generates it); dotnet's own output stays English.
export LC_ALL=pl_PL.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
# Reports lay out their lines by the fonts they get: the tests see only those .ci/run installs.
export FONTCONFIG_FILE="$ROOT/tests/fonts.conf"
dotnet build Eden.sln -nologo -v q
# Each test host keeps some of what every test leaves in memory, and Mono's collector slows down as
# that grows: a larger nursery, and the whole suite (no arguments) run in parts, each in a host of its own.
export MONO_GC_PARAMS=nursery-size=64m
# A test still running after ten minutes (the longest takes about one) ends its host, and the run
# names it, instead of waiting until CI's time runs out.
hang=(--blame-hang-timeout 10min --blame-hang-dump-type none)
# Mono's file dialog opens in the folder the last one left (its settings in the home folder): a folder since
# removed stops it with a message. Each test host gets a fresh home of its own; dotnet keeps the user's.
export DOTNET_CLI_HOME="$HOME"
if [ $# -gt 0 ]; then
  home=$(mktemp -d)
  trap 'rm -rf "$home"' EXIT
  HOME="$home" xvfb-run -a dotnet test tests/Eden.Tests/Eden.Tests.csproj --no-build -nologo "${hang[@]}" "$@"
  exit
fi

# The whole suite: six parts, each the classes named by its longest matching prefix below (those no
# prefix names in the last), run in the order one host runs them (by name, backwards). The classes
# starting stand-ins on fixed ports, or reaching them by the login window, all join the first. Three
# parts run side by side, the next starting as one ends, each in a host of its own with its own copy of
# bin/ (the program writes beside Eden.exe), of the loaded cluster (on a port of its own), temp and
# local data folders, home and display.
groups=("W S R Pa" "S1 P1 N" "Mo Ma M1W M1V M1U M1T M1S M1R M1P" "M1 L K" "F" "H G F1D F1C F1B F1A C B A")
fixed=" FiscalTests GatewayTests MapsTests ServicesTests SignInTests StartTests A1AlgorSessionsMailRightsTests P1DeclarationsPayrollLeaveTests F1RatesTests "
parts=${#groups[@]}
jobs=3
declare -a classes
for class in $(grep -lE '^\s*\[(Fact|Theory)' tests/Eden.Tests/*.cs | xargs -n 1 basename | sed 's/\.cs$//'); do
  best=$parts; length=0
  if [[ "$fixed" == *" $class "* ]]; then best=1; else
    for k in $(seq 1 "$parts"); do
      for prefix in ${groups[k - 1]}; do
        if [[ "$class" == "$prefix"* && ${#prefix} -gt $length ]]; then best=$k; length=${#prefix}; fi
      done
    done
  fi
  classes[best]+=" $class"
done
work=$(mktemp -d)
chmod 755 "$work"
trap 'for d in "$work"/*/pg; do as_postgres "$PGBIN/pg_ctl" -D "$d" -m immediate stop >/dev/null 2>&1 || true; done; rm -rf "$work"' EXIT
as_postgres "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -w stop >/dev/null
cp -a "$PGDATA_DIR" "$work/pg"
db_start
part() {
  local k=$1 dir="$work/$1" port=$((PGPORT + 1000 * $1)) filter= rc=0
  # The last part is every class no other part names (so none is left out).
  if [ "$k" -lt "$parts" ]; then
    filter=$(printf '|FullyQualifiedName~Eden.Tests.%s.' ${classes[k]})
  else
    for j in $(seq 1 $((parts - 1))); do filter+=$(printf '&FullyQualifiedName!~Eden.Tests.%s.' ${classes[j]}); done
  fi
  # A host that Mono's native code ends mid-part (seen once: a double free in a window's redraw), or that could not
  # open its display (xvfb-run's server not up yet while others start), runs the part once more, on fresh copies; a
  # test that fails fails the part.
  for try in 1 2; do
    rc=0
    mkdir -p "$dir/tmp" "$dir/home"
    cp -a bin "$dir/bin"
    cp -a "$work/pg" "$dir/pg"
    as_postgres "$PGBIN/pg_ctl" -D "$dir/pg" -o "-h 127.0.0.1 -p $port -k /tmp" -l "$dir/pg/server.log" -w start >/dev/null
    # xvfb-run -a takes the first free display from the number given; Eden keeps its caches, mail and
    # log in Mono's local application data folder (XDG_DATA_HOME).
    (cd "$dir" && PGPORT=$port TMPDIR="$dir/tmp" HOME="$dir/home" XDG_DATA_HOME="$dir/data" xvfb-run -a -n $((99 + 10 * k)) dotnet test bin/Eden.Tests.dll "${hang[@]}" \
      --results-directory "$dir/results" --filter "${filter:1}") > "$dir/log" 2>&1 || rc=$?
    as_postgres "$PGBIN/pg_ctl" -D "$dir/pg" -m immediate stop >/dev/null
    rm -rf "$dir/bin" "$dir/pg" "$dir/tmp" "$dir/home" "$dir/data"
    if [ "$rc" -eq 0 ] || [ "$try" -eq 2 ] || ! grep -qE "Test host process crashed|Could not open display" "$dir/log"; then break; fi
    echo "Part $k: its test host crashed or had no display; the part runs again." | cat - "$dir/log" > "$dir/crashed.log"
  done
  if [ -f "$dir/crashed.log" ]; then cat "$dir/crashed.log" "$dir/log" > "$dir/log.all"; mv "$dir/log.all" "$dir/log"; fi
  flock "$work/pg" sh -c 'echo "Part $1 of $2 ($3 s):$4"; cat "$5"' - "$k" "$parts" "$SECONDS" "${classes[k]}" "$dir/log"
  return $rc
}
failed=0
for k in $(seq 1 "$parts"); do
  if [ "$k" -gt "$jobs" ]; then wait -n || failed=1; fi
  part "$k" &
  sleep 2
done
for k in $(seq 1 "$jobs"); do wait -n || failed=1; done
exit $failed
