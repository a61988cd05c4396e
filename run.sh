#!/usr/bin/env bash
# Starts GalraTec on Mono with the given switches (GalraTec.exe -help lists them), pointed at the
# stand-in servers of stubs/EveServer on this machine (port GALRATEC_STANDIN_PORT, default 8640),
# which stop when the program ends, also when it has restarted itself first (Reset Layout). Builds
# the program first when it isn't built yet, and gives it a virtual screen when there is no display.
set -eu -o pipefail
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a bash "$0" "$@"
fi
cd "$(dirname "$0")"
exe=GalraTec/bin/Debug/net48/GalraTec.exe
if [ ! -f "$exe" ]; then
  dotnet build GalraTec.sln -c Debug -v q -clp:NoSummary
fi
port=${GALRATEC_STANDIN_PORT:-8640}
eval "$(stubs/EveServer/run.sh "$port")"
trap 'kill "$(cat stubs/EveServer/state/EveServer-'"$port"'.pid)" 2>/dev/null || true' EXIT
# The program's output goes through a pipe, which a process started by Application.Restart holds
# open too: the pipe ends when the last of them has ended.
mono "$exe" "$@" | cat
