#!/usr/bin/env bash
# The example: builds the provider, starts Azurite, seeds container "control", runs example.fsx
# in the F# compiler's script host, and stops Azurite.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build src/GeojsonCloud.csproj
bash scripts/with-azurite.sh sh -c 'dotnet fsi example/seed.fsx && dotnet fsi example/example.fsx'
