#!/usr/bin/env bash
# Starts the program as its users do:  bash start.sh [the program's arguments]
# It starts what the program needs from stubs/ (the fax server replacement on 127.0.0.1:18080,
# the CUPS scheduler and the fax printer queue), sets %SystemDrive% to the program's data folder
# and MONO_IOMAP=all, and runs the program under Mono on $DISPLAY (under xvfb-run where none).
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$PWD"
EXE_DIR="$ROOT/CloudFax.Quamevel.Welladex/bin/Debug/net48"
export SystemDrive="${CLOUDFAX_DATA:-$ROOT/.data}"
export MONO_IOMAP=all
# The program reads dates in the Korean Windows layout (yyyy-MM-dd, the reservation time in MainForm.SendButtons.cs).
export LANG=ko_KR.UTF-8
mkdir -p "$SystemDrive/CloudFax/Temp"
cp stubs/tools/bin/Debug/net48/FaxTools.exe "$SystemDrive/FaxUpdater.exe"   # the updater stand-in, as build.sh places it

bash "$EXE_DIR/printer/install.sh" "$SystemDrive/CloudFax/Temp" >/dev/null 2>&1   # (re)points the queue at this data folder

if ! (exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null; then
  (cd stubs/server && nohup mono bin/Debug/net48/FaxServer.exe 18080 data.json >"$SystemDrive/server.log" 2>&1 &)
  for _ in $(seq 100); do grep -q listening "$SystemDrive/server.log" 2>/dev/null && break; sleep 0.1; done
fi

cd "$EXE_DIR"
if [ -n "${DISPLAY:-}" ]; then
  exec mono CloudFax.Quamevel.Welladex.exe "$@"
else
  exec xvfb-run -a mono CloudFax.Quamevel.Welladex.exe "$@"
fi
