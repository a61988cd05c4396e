#!/bin/sh
# Starts the stand-in servers (stubs/EveServer: ESI, SSO, images, account and update server) in the
# background on 127.0.0.1:<port> (default 8640), waits until they answer and prints, as shell
# exports, the settings that point the program at them and the PATH that puts the stand-in URL
# opener first:  eval "$(stubs/EveServer/run.sh 8640)"
# Stop it with:  kill $(cat stubs/EveServer/state/EveServer-<port>.pid)
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-8640}
exe="$here/bin/${CONFIG:-Debug}/net48/EveServer.exe"
[ -f "$exe" ] || dotnet build "$here/EveServer.csproj" -c "${CONFIG:-Debug}" -v q -clp:NoSummary >&2
mkdir -p "$here/state"
mono "$exe" "$port" > "$here/state/EveServer-$port.log" 2>&1 &
echo $! > "$here/state/EveServer-$port.pid"
base="http://127.0.0.1:$port/"
tries=0
until curl -s -o /dev/null "${base}app/api/updateinfo"; do
    tries=$((tries + 1))
    if [ $tries -gt 100 ]; then echo "EveServer did not start; see $here/state/EveServer-$port.log" >&2; exit 1; fi
    sleep 0.1
done
echo "export GALRATEC_ESI_URL='$base'"
echo "export GALRATEC_SSO_URL='$base'"
echo "export GALRATEC_IMAGE_URL='$base'"
echo "export GALRATEC_SSO_KEY='$(cat "$here/state/sso-key.json")'"
echo "export GALRATEC_ACCOUNT_URL='http://127.0.0.1:$port'"
echo "export GALRATEC_STATIONTRADES_LIST_URL='${base}files/stationtrades'"
echo "export GALRATEC_STATIONTRADES_DOWNLOAD_URL='${base}files/stationtrades/{0}'"
echo "export PATH='$here/opener':\"\$PATH\""
