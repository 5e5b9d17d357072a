#!/bin/bash
# Installs what is missing (Mono, Xvfb, xauth, PostgreSQL), loads the database, builds the
# program and its tests, and runs the tests under Xvfb. Run as root from anywhere.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build tests/PreSale.Tests/PreSale.Tests.csproj -nologo -v q
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/PreSale.Tests/bin/Debug/net48/PreSale.Tests.dll -parallel none
