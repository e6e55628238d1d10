#!/usr/bin/env bash
# Builds everything, then runs the tests on their own Xvfb screen
set -e
cd "$(dirname "$0")"
./build.sh
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test tests --no-build
