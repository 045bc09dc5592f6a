#!/usr/bin/env bash
# Builds FiletM when needed and starts it under mono (under Xvfb when there is no display), with
# the stand-ins of its servers (stubs/azure.sh) started first and stopped after, if it started them.
# Use: ./start.sh [version to publish on the update server]
set -e
cd "$(dirname "$0")"
export STUBS_PIDS=$(mktemp)
trap 'kill $(cat "$STUBS_PIDS") 2>/dev/null; rm -f "$STUBS_PIDS"' EXIT
stubs/azure.sh "$@"
dotnet build FiletorM/FiletorM.csproj -nologo -v q
cd FiletorM/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
  MONO_IOMAP=all mono FiletM.exe
else
  MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" mono FiletM.exe
fi
