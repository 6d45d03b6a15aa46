#!/bin/sh
# Stands in for the Windows registry keys ISIM reads: seeds Mono's emulated registry with
# HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5 "SP"=1 (checked at start, Program.cs) and
# an existing HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Run (Global.RegistryManager).
# Mono keeps HKCU in ~/.mono/registry and HKLM in $MONO_REGISTRY_PATH (default /etc/mono/registry).
# When the HKLM folder is not writable (not root) HKLM goes to ~/.mono/machine-registry and the
# script prints the export line Mono then needs, so run it as:  eval "$(stubs/win32/seed-registry.sh)"
set -e
machine="${MONO_REGISTRY_PATH:-/etc/mono/registry}"
if ! mkdir -p "$machine/LocalMachine" 2>/dev/null || [ ! -w "$machine/LocalMachine" ]; then
    machine="$HOME/.mono/machine-registry"
    echo "export MONO_REGISTRY_PATH='$machine'"
fi
sp="$machine/LocalMachine/software/microsoft/net framework setup/ndp/v3.5"
mkdir -p "$sp" "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
printf '<values>\n<value name="SP"\ntype="int">1</value>\n</values>\n' > "$sp/values.xml"
