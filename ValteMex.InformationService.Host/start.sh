#!/usr/bin/env bash
# Starts the information service host from its build output: writes HKLM\Software\ValteMex\InformationService
# PluginsDir (the plugins folder beside the host) into Mono's file registry under MONO_REGISTRY_PATH, then runs
# the host there (manifest and config paths are relative to it) until Ctrl+C or SIGTERM.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
bin="$here/bin/Debug/net48"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$here/obj/registry}"
key="$MONO_REGISTRY_PATH/LocalMachine/software/valtemex/informationservice"
mkdir -p "$key"
printf '<values>\n<value name="PluginsDir" type="string">%s</value>\n</values>\n' "$bin/plugins" > "$key/values.xml"
cd "$bin"
exec mono ValteMex.InformationService.Host.exe
