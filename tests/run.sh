#!/usr/bin/env bash
# Builds the solution and runs all tests. Without a DISPLAY it starts its own Xvfb, since the
# tests create Windows Forms controls.
set -eu
cd "$(dirname "$0")/.."

if [ -z "${DISPLAY:-}" ]; then
  n=90
  while [ -e "/tmp/.X$n-lock" ] || [ -e "/tmp/.X11-unix/X$n" ]; do n=$((n + 1)); done
  # -noreset: the server would otherwise reset between clients and refuse the next one meanwhile.
  Xvfb ":$n" -noreset -nolisten tcp >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  for _ in $(seq 50); do [ -e "/tmp/.X11-unix/X$n" ] && break; sleep 0.2; done
  export DISPLAY=":$n"
fi

dotnet test PiXpert.sln
