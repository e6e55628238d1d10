#!/usr/bin/env bash
# Starts the program with the stand-ins in a run folder outside the checkout (the first argument,
# else /tmp/bririria-run), on $DISPLAY, or on its own Xvfb when none is given
set -e
top=$(cd "$(dirname "$0")" && pwd)
run=${1:-/tmp/bririria-run}
"$top/build.sh" >/dev/null
mkdir -p "$run"
[ -d "$run/registry" ] || "$top/stubs/registry.sh" "$run/registry"
cd "$run"
export MONO_REGISTRY_PATH="$run/registry"
if [ -n "$DISPLAY" ]; then
    exec mono "$top/bin/Debug/net48/BririRia.exe"
fi
exec xvfb-run -a -s "-screen 0 1024x768x24" mono "$top/bin/Debug/net48/BririRia.exe"
