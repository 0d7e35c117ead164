#!/usr/bin/env bash
# Runs a command against Azurite, the local stand-in for Azure Blob Storage from npm: installs it
# (npm ci), starts azurite-blob on 127.0.0.1:10000 in memory, waits for its port, runs the command
# and stops Azurite by its PID.
set -euo pipefail
cd "$(dirname "$0")/.."
[ -x node_modules/.bin/azurite-blob ] || npm ci --no-audit --no-fund
log=$(mktemp)
node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --inMemoryPersistence --disableTelemetry >"$log" 2>&1 &
pid=$!
trap 'kill $pid 2>/dev/null; wait $pid 2>/dev/null; rm -f "$log"' EXIT
until grep -q "successfully listens" "$log"; do
  kill -0 $pid 2>/dev/null || { cat "$log"; exit 1; }
  sleep 0.5
done
"$@"
