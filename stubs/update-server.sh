#!/usr/bin/env bash
# Stand-in for the update server (updates.example), which can't be reached from here:
# serves a folder over HTTP on 127.0.0.1 with python3's http.server.
# Usage: bash stubs/update-server.sh [PORT] [FOLDER]   (defaults: 8080, stubs/updates)
exec python3 -m http.server "${1:-8080}" --bind 127.0.0.1 --directory "${2:-$(dirname "$0")/updates}"
