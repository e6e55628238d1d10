#!/usr/bin/env bash
# Starts the program with the stand-ins in a run folder outside the checkout (the first argument,
# else /tmp/bririria-run), on $DISPLAY, or on its own Xvfb when none is given. The download site
# serves the setup stand-in, padded to 20 MB, under each path this x64 machine asks for, and
# /My Solution/Setup Requirement links each setup to the run folder, where Process.Start finds it.
set -e
top=$(cd "$(dirname "$0")" && pwd)
bin="$top/bin/Debug/net48"
run=${1:-/tmp/bririria-run}
"$top/build.sh" >/dev/null
mkdir -p "$run" "/My Solution/Setup Requirement"
[ -d "$run/registry" ] || "$top/stubs/registry.sh" "$run/registry"
for path in dotnetfx35.exe SVR2008/64_Bit/SQLEXPR_x64_ENU.exe SVR2008/64_Bit/SQLManagementStudio_x64_ENU.exe \
            64_bit/CRRedist2007_x64.msi App/CyvoDorERP.msi; do
    file="$run/site/Download/Software/$path"
    mkdir -p "$(dirname "$file")"
    cp "$bin/setup.exe" "$file"
    truncate -s 20M "$file"
    ln -sfn "$run/D:\\My Solution\\Setup Requirement\\$(basename "$path")" "/My Solution/Setup Requirement/$(basename "$path")"
done
python3 "$top/stubs/site.py" "$run/site" 8790 >/dev/null &
site=$!
trap 'kill $site' EXIT
cd "$run"
export MONO_REGISTRY_PATH="$run/registry" http_proxy=http://127.0.0.1:8790
if [ -n "$DISPLAY" ]; then
    mono "$bin/BririRia.exe"
else
    xvfb-run -a -s "-screen 0 1024x768x24" mono "$bin/BririRia.exe"
fi
