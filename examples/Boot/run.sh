#!/usr/bin/env bash
# The start: builds what the CDN serves from cdn/, serves it on 127.0.0.1 with a plain static file
# server, and runs the boot with the code's CDN URL pointed there and its folders under out/run.
set -euo pipefail
cd "$(dirname "$0")/../.."
exe=examples/Boot/bin/Debug/net48/Boot.exe
[ -f "$exe" ] || dotnet build examples/Boot/Boot.csproj -v q -nologo
rm -rf out/cdn out/run
mono "$exe" --build-cdn cdn out/cdn src/Db/gamemaster.sql
port=${CDN_PORT:-8765}
python3 -m http.server "$port" --bind 127.0.0.1 --directory out/cdn >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
for _ in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
UNITY_URL_REWRITE="https://cdn.example/resources/=http://127.0.0.1:$port/" UNITY_DATA_PATH="$PWD/out/run" mono "$exe"
