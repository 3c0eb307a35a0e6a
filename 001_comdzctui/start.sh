#!/bin/bash
# Starts the collection tool: builds it, makes ct.db from schema.sql when missing, starts the web
# stand-in (stubs/web.py) and runs the program under Mono through it, under xvfb-run without a display.
set -e
cd "$(dirname "$0")"
port=${WEB_PORT:-8080}
dotnet build -v q src/comdzctui.csproj
[ -f ct.db ] || sqlite3 ct.db < schema.sql
python3 ../stubs/web.py $port 2> web.log &
trap "kill $!" EXIT
export http_proxy=http://127.0.0.1:$port
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/comdzctui.exe
else
    xvfb-run -a mono src/bin/Debug/net48/comdzctui.exe
fi
