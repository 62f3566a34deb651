#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins from stubs/ and runs the tests under Xvfb
# and Mono.
set -u
cd "$(dirname "$0")"
dotnet build tests/Multimedia_Win.Tests.csproj -nologo -v q || exit 1
export PRINTER_LOG=$(mktemp)
python3 stubs/server.py &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
out=$(mktemp)
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Multimedia_Win.Tests.dll -parallel none 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
total=$(sed -n 's/.*Total: \([0-9]*\).*/\1/p' "$out" | tail -n 1)
failed=$(sed -n 's/.*Failed: \([0-9]*\).*/\1/p' "$out" | tail -n 1)
errors=$(sed -n 's/.*Errors: \([0-9]*\).*/\1/p' "$out" | tail -n 1)
failed=$(( ${failed:-0} + ${errors:-0} ))
echo "$(( ${total:-0} - failed )) passed, $failed failed"
[ -n "$total" ] || exit 1
exit "$rc"
