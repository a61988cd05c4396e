#!/bin/sh
# Starts the stand-in servers (stubs/EveServer: ESI, SSO, images, account and update server) in the
# background on 127.0.0.1:<port> (default 8640), waits until they answer and prints the settings
# that point the program at them, one NAME=value a line, and the PATH that puts the stand-in URL
# opener first. Stop it with: kill $(cat stubs/EveServer/state/EveServer-<port>.pid)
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
echo "EsiEndpoints.EsiBaseUrl=$base"
echo "EsiEndpoints.SsoBaseUrl=$base"
echo "EsiEndpoints.ImageBaseUrl=$base"
echo "EsiEndpoints.SsoSigningKey=$(cat "$here/state/sso-key.json")"
echo "CoreEndpoints.AccountServerUrl=http://127.0.0.1:$port"
echo "CoreEndpoints.StationTradesListUrl=${base}drive/v3/files"
echo "CoreEndpoints.StationTradesDownloadUrl=${base}drive/v3/files/{0}?alt=media"
echo "PATH=$here/opener:$PATH"
