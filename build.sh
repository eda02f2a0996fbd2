#!/usr/bin/env bash
# Builds every project and places the stand-ins beside the program: bash build.sh
# Builds, then runs the tests under Mono (inside Xvfb):             bash build.sh test
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$PWD"
EXE_DIR="$ROOT/CloudFax.Quamevel.Welladex/bin/Debug/net48"
TEST_DIR="$ROOT/tests/CloudFax.Tests/bin/Debug/net48"
DATA_DIR="${CLOUDFAX_DATA:-$ROOT/.data}"   # %SystemDrive% of the program

dotnet build CloudFax.slnx -nologo -v q -clp:ErrorsOnly
if [ -f stubs/place.sh ] && [ -d "$EXE_DIR" ]; then
  bash stubs/place.sh "$EXE_DIR" "$DATA_DIR"
fi

if [ "${1:-}" = "test" ]; then
  # The runner runs from the tests' folder, which is then the program's folder (Application.StartupPath)
  # with the stand-ins placed beside it, as beside the exe.
  bash stubs/place.sh "$TEST_DIR" "$DATA_DIR" >/dev/null
  cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/*.{exe,dll,config} "$TEST_DIR/"
  # The tests run in the runner's own domain (-noappdomain), as the program runs in its default one,
  # so the runner reads the tests' settings (the program's App.config) as its own. Unloading a test
  # domain at the end, Mono aborts its threads, and that now and then crashed the runner after the
  # last test (SIGSEGV unwinding an exiting thread on arm64) or hung it (the timer thread's abort).
  cp "$TEST_DIR/CloudFax.Tests.dll.config" "$TEST_DIR/xunit.console.exe.config"
  RUNNER="$TEST_DIR/xunit.console.exe"
  export SystemDrive="$DATA_DIR"; mkdir -p "$DATA_DIR/CloudFax/Temp"
  export LANG=ko_KR.UTF-8   # as start.sh: the Korean Windows date layout the program reads
  # Mono's file dialog opens in the folder saved in $HOME/.mono/mwf_config; a folder an earlier run saved and
  # that is gone now (a deleted clone) sends it to a missing ~/Desktop with a notice. Each run gets a new home.
  export HOME="$DATA_DIR/test-home"; rm -rf "$HOME"; mkdir -p "$HOME"
  # The CUPS scheduler and the fax printer queue, as start.sh makes them (adding documents and printing from outside use them).
  bash stubs/printer/install.sh "$DATA_DIR/CloudFax/Temp" >/dev/null 2>&1   # (re)points the queue at this data folder
  LOG="$(mktemp)"
  set +e
  MONO_IOMAP=all xvfb-run -a mono "$RUNNER" tests/CloudFax.Tests/bin/Debug/net48/CloudFax.Tests.dll -parallel none -noshadow -noappdomain 2>&1 | tee "$LOG"
  STATUS=${PIPESTATUS[0]}
  set -e
  TOTAL=$(grep -oP 'Total: \K[0-9]+' "$LOG" | tail -1); FAILED=$(grep -oP 'Failed: \K[0-9]+' "$LOG" | tail -1)
  ERRORS=$(grep -oP 'Errors: \K[0-9]+' "$LOG" | tail -1)
  echo "$(( ${TOTAL:-0} - ${FAILED:-0} - ${ERRORS:-0} )) passed, $(( ${FAILED:-0} + ${ERRORS:-0} )) failed"
  [ "$STATUS" -eq 0 ] && [ -n "$TOTAL" ] || exit 1
fi
