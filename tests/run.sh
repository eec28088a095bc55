#!/usr/bin/env bash
# Builds the solution and runs all tests, with the licence server stand-in listening where
# PiXpert's App.config points activation. Without a DISPLAY it starts its own Xvfb, since the
# tests create Windows Forms controls.
set -eu
cd "$(dirname "$0")/.."
pids=""
trap 'kill $pids 2>/dev/null' EXIT

dotnet build PiXpert.sln

port=$(sed -n 's|.*<value>http://localhost:\([0-9]*\)/.*|\1|p' Bradadex.PiXpert/App.config)
mono stubs/LicenseServer/bin/Debug/net48/LicenseServer.exe "$port" &
pids="$pids $!"
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done

if [ -z "${DISPLAY:-}" ]; then
  n=90
  while [ -e "/tmp/.X$n-lock" ] || [ -e "/tmp/.X11-unix/X$n" ]; do n=$((n + 1)); done
  # -noreset: the server would otherwise reset between clients and refuse the next one meanwhile.
  Xvfb ":$n" -noreset -nolisten tcp >/dev/null 2>&1 &
  pids="$pids $!"
  for _ in $(seq 50); do [ -e "/tmp/.X11-unix/X$n" ] && break; sleep 0.2; done
  export DISPLAY=":$n"
fi

dotnet test PiXpert.sln --no-build
