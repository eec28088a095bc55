#!/usr/bin/env bash
# Builds PiXpert and starts it under Mono on the X display named by DISPLAY.
set -eu
cd "$(dirname "$0")"
: "${DISPLAY:?set DISPLAY to the X display PiXpert should open on}"

dotnet build 002_BradadexPiXpert/src/PiXpert.csproj
mono 002_BradadexPiXpert/src/bin/Debug/net48/PiXpert.exe
