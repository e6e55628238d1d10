#!/usr/bin/env bash
# Installs what is missing (Debian's packages), then builds the program, its stand-ins and the tests
set -e
cd "$(dirname "$0")"
pkgs="mono-devel libmono-system-windows-forms4.0-cil xvfb xauth gcc python3"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $pkgs
fi
dotnet build tests
