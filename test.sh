#!/usr/bin/env bash
# Builds the three parts and the tests, starts the stand-ins in stubs/ (MariaDB, Azurite with the
# program's tables, the download server) and runs every test under mono, the windows under Xvfb.
set -e
cd "$(dirname "$0")"
stubs/mariadb.sh
stubs/azure.sh
dotnet build tests/Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests/bin/Debug/net48/Tests.dll "$@"
