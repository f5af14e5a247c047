#!/usr/bin/env bash
# Starts the stock program under Xvfb (Mono), with the update-file stand-in served on 127.0.0.1:8765.
# Extra arguments go to xvfb-run (default: -s "-screen 0 1280x1024x24").
set -u
cd "$(dirname "$0")/../.."
exe=projects/Atlas.Stock/bin/Debug/net48/Atlas.Stock.exe
[ -f "$exe" ] || dotnet build projects/Atlas.Stock/Atlas.Stock.csproj --nologo -v:q || exit 1
python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/UpdateServer >/dev/null 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
[ $# -gt 0 ] || set -- -s "-screen 0 1280x1024x24"
MONO_IOMAP=all xvfb-run -a "$@" mono "$exe"
