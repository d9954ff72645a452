#!/usr/bin/env bash
# Builds the solution, starts the stand-ins the program needs (stubs/), then the program.
# Without a display (no DISPLAY set) the program runs under xvfb-run.
set -e
cd "$(dirname "$0")"
dotnet build ServerConfig.sln -v q -nologo
export MONO_IOMAP=all
data="${DATA_DIR:-$PWD/.run}"
mkdir -p "$data/sql"
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe --port 1433 --data "$data/sql" &
pids=$!
mono stubs/AppServer/bin/Debug/net48/AppServer.exe --port 8085 --root "$data" \
    --db "Data Source=127.0.0.1;Initial Catalog=WrenchEPC;User ID=sa;Password=Passw0rd" &
pids="$pids $!"
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 &
pids="$pids $!"
trap 'kill $pids 2>/dev/null' EXIT
sleep 2
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/ServerConfig.exe
else
    xvfb-run -a mono src/bin/Debug/net48/ServerConfig.exe
fi
