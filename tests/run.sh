#!/usr/bin/env bash
# Builds the program and its tests, starts the stub feed server and runs the tests under Xvfb.
set -eu
cd "$(dirname "$0")/.."
xbuild /nologo /v:minimal tests/WeatherMon.Tests/WeatherMon.Tests.csproj
python3 stubs/feedserver.py 8765 & server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null && break; sleep 0.1; done
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
status=0
# openbox is the window manager that minimizes the window (and so hides it to the tray).
xvfb-run -a sh -c 'openbox >/dev/null 2>&1 & sleep 1; nunit-console -nologo -result=tests/TestResult.xml "$1"' sh \
	tests/WeatherMon.Tests/bin/Debug/WeatherMon.Tests.exe || status=$?
grep -o '<test-results [^>]*>' tests/TestResult.xml | sed -E 's/.* total="([0-9]+)" errors="([0-9]+)" failures="([0-9]+)".*/\1 \2 \3/' |
	{ read total errors failures; echo "$((total - errors - failures)) passed, $((errors + failures)) failed"; }
exit $status
