#!/bin/bash
# Starts one screen by its class name, e.g. ./run.sh EMICalculator, on the display in $DISPLAY.
set -e
cd "$(dirname "$0")"
bash scripts/setup.sh >/dev/null
dotnet build src/PreSale.csproj -nologo -v q >/dev/null
exec mono src/bin/Debug/net48/PreSale.exe "$@"
