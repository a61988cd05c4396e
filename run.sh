#!/usr/bin/env bash
# Starts GalraTec on Mono with the given switches (GalraTec.exe -help lists them). Builds the
# program first when it isn't built yet, and gives it a virtual screen when there is no display.
set -eu
cd "$(dirname "$0")"
exe=001_GalraTec/bin/Debug/net48/GalraTec.exe
if [ ! -f "$exe" ]; then
  dotnet build GalraTec.sln -c Debug -v q -clp:NoSummary
fi
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono "$exe" "$@"
fi
exec mono "$exe" "$@"
