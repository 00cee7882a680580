#!/usr/bin/env bash
# Starts the community site stand-in: makes its certificate for the download host (once per user,
# so that every checkout shares the one certificate it trusts), adds it to Mono's trust store, then
# serves on 127.0.0.1:${1:-8089}. Point the program at it with
# http_proxy=http://127.0.0.1:${1:-8089}.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
state="${COMMUNITY_SITE_STATE:-${XDG_CONFIG_HOME:-$HOME/.config}/valtemex-community-site}"
mkdir -p "$state"
if [ ! -f "$state/site.crt" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=thwack.api.valtemex.com" \
        -addext "subjectAltName=DNS:thwack.api.valtemex.com" \
        -keyout "$state/site.key" -out "$state/site.crt" 2>/dev/null
fi
cert-sync --quiet --user "$state/site.crt"
exec python3 "$here/site.py" "${1:-8089}" "$state"
