#!/usr/bin/env bash
# Stand-ins for the program's servers, on this machine:
# - Azure Table storage: Azurite (npm), table service on 127.0.0.1:10002, data in stubs/.azurite/;
# - the vendor's table rows: tables.js creates the two tables and, given a version, publishes it;
# - the download server: a static server over stubs/download/ on 127.0.0.1:8780.
# Starts what is not running (appending the new processes' ids to the file $STUBS_PIDS, if set).
# Use: stubs/azure.sh [version to publish]
set -e
cd "$(dirname "$0")"
[ -d node_modules ] || npm ci --no-audit --no-fund >/dev/null
aperta() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
avvia() {
  local porta=$1
  shift
  aperta "$porta" && return
  nohup "$@" >/dev/null 2>&1 &
  echo $! >> "${STUBS_PIDS:-/dev/null}"
  for i in $(seq 30); do aperta "$porta" && break; sleep 1; done
}
avvia 10002 node_modules/.bin/azurite-table --disableTelemetry --tableHost 127.0.0.1 --tablePort 10002 --location .azurite
avvia 8780 python3 -m http.server 8780 --bind 127.0.0.1 --directory download
node tables.js "$@"
