#!/usr/bin/env bash
# Starts the stand-ins from stubs/ and the program, from run/ (a copy of the build with
# SetDefault.txt). An argument replaces SetDefault.txt's PANELID, e.g. `bash run.sh K001`.
set -u
cd "$(dirname "$0")"
dotnet build src/Multimedia_Win.csproj -nologo -v q || exit 1
python3 stubs/server.py &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
mkdir -p run
cp -r src/bin/Debug/net48/. run/
[ $# -gt 0 ] && sed -i "s/^PANELID|.*/PANELID|$1/" run/SetDefault.txt
cd run
if [ -n "${DISPLAY:-}" ]; then
    MONO_IOMAP=all mono Multimedia_Win.exe
else
    MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono Multimedia_Win.exe
fi
