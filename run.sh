#!/usr/bin/env bash
# Starts GalraTec on Mono with the given switches (GalraTec.exe -help lists them), pointed at the
# stand-in servers of stubs/EveServer on this machine (port GALRATEC_STANDIN_PORT, default 8640),
# which stop when the program ends. Builds the program first when it isn't built yet, and gives it
# a virtual screen when there is no display.
set -eu
cd "$(dirname "$0")"
exe=001_GalraTec/bin/Debug/net48/GalraTec.exe
if [ ! -f "$exe" ]; then
  dotnet build GalraTec.sln -c Debug -v q -clp:NoSummary
fi
port=${GALRATEC_STANDIN_PORT:-8640}
eval "$(stubs/EveServer/run.sh "$port")"
trap 'kill "$(cat stubs/EveServer/state/EveServer-'"$port"'.pid)" 2>/dev/null || true' EXIT
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono "$exe" "$@"
else
  mono "$exe" "$@"
fi
