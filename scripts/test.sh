#!/bin/bash
# Builds everything and runs every test: the cloud stand-in runs for the time of the tests, the
# Windows Forms tests on an Xvfb display, the program's config in a temporary folder.
set -e
cd "$(dirname "$0")/.."
stubs/native/build.sh
stubs/parse-server/server.sh start
trap 'stubs/parse-server/server.sh stop' EXIT
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/native/build${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export XDG_CONFIG_HOME="$(mktemp -d)"
log="$XDG_CONFIG_HOME/test.log"
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test -c Release tests/V2AConverter.Tests "$@" 2>&1 | tee "$log"
result=${PIPESTATUS[0]}
set -e
summary=$(grep -Eo 'Failed: +[0-9]+, Passed: +[0-9]+' "$log" | tail -1)
[ -n "$summary" ] && echo "$summary" | awk -F'[:,] *' '{ printf "%d passed, %d failed\n", $4, $2 }'
exit $result
