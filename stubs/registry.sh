#!/usr/bin/env bash
# Stand-in for the registry of a Windows PC that runs this program: makes, in the folder given,
# a Mono registry (for MONO_REGISTRY_PATH) holding what the load reads without a null check:
# .NET 4.0 under NDP and an empty Uninstall list.
set -e
hklm="$1/LocalMachine/software/microsoft"
mkdir -p "$hklm/net framework setup/ndp/v4.0" "$hklm/windows/currentversion/uninstall"
