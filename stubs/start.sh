#!/usr/bin/env bash
# Starts the replacement server on 127.0.0.1 (port 5080, or a free one when 5080 is taken) and the
# device running the app, with the device's standard input and output on this terminal. The
# server stops when the device quits. The phone's data stays in ANDROID_DATA (default
# ./device-data); delete that folder for a clean phone.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"

dotnet build "$here/Server/Server.csproj" -nologo -v q >&2
dotnet build "$here/Device/Device.csproj" -nologo -v q >&2

port=5080
if (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
	port=0
fi
log="$(mktemp)"
(cd "$here/Server/bin/Debug/net10.0" && exec dotnet AroundStation.Server.dll --urls "http://127.0.0.1:$port") >"$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait $server 2>/dev/null; rm -f "$log"' EXIT

url=""
for _ in $(seq 1 100); do
	url="$(grep -o 'Now listening on: http://127\.0\.0\.1:[0-9]*' "$log" | head -n 1 | sed 's/Now listening on: //' || true)"
	[ -n "$url" ] && break
	if ! kill -0 $server 2>/dev/null; then
		cat "$log" >&2
		exit 1
	fi
	sleep 0.1
done
[ -n "$url" ] || { echo "the server did not start" >&2; cat "$log" >&2; exit 1; }
echo "server: $url" >&2

export AROUNDSTATION_SERVER="$url/"
export ANDROID_DATA="${ANDROID_DATA:-$PWD/device-data}"
dotnet "$here/Device/bin/Debug/net10.0/AroundStation.Device.dll" "$@"
