#!/usr/bin/env bash
# Builds PiXpert and starts it under Mono on the X display named by DISPLAY, with the licence
# server stand-in listening where its App.config points activation; the stand-in stops with it.
# stubs/Browser comes first on PATH, so the reminder's purchase link reaches the browser stand-in.
set -eu
cd "$(dirname "$0")"
: "${DISPLAY:?set DISPLAY to the X display PiXpert should open on}"

dotnet build Bradadex.PiXpert/PiXpert.csproj
dotnet build stubs/LicenseServer/LicenseServer.csproj

port=$(sed -n 's|.*<value>http://localhost:\([0-9]*\)/.*|\1|p' Bradadex.PiXpert/App.config)
mono stubs/LicenseServer/bin/Debug/net48/LicenseServer.exe "$port" &
trap 'kill $!' EXIT

PATH="$PWD/stubs/Browser:$PATH" mono Bradadex.PiXpert/bin/Debug/net48/PiXpert.exe
