#!/usr/bin/env bash
# Starts the launcher on the stand-in game folder in run/ (laid out from stubs/ only when run/ is
# missing, so saved settings persist; delete run/ to start afresh). Build first with ./test.sh.
set -euo pipefail
cd "$(dirname "$0")"
launcher=src/PC_Launcher/bin/Debug/net48
game=stubs/Game/bin/Debug/net48
[ -f "$launcher/PC_Launcher.exe" ] && [ -f "$game/DungeonDefenders.exe" ] || { echo "Build first: ./test.sh"; exit 1; }

if [ ! -d run ]; then
  cp -r stubs/GameFolder run
fi
mkdir -p run/Launcher run/Binaries/Win32
cp "$launcher"/* run/Launcher/
cp "$game"/DungeonDefenders.exe run/Binaries/Win32/

cd run/Launcher
start=(env MONO_IOMAP=all mono PC_Launcher.exe)
[ -n "${DISPLAY:-}" ] || start=(xvfb-run -a "${start[@]}")
exec "${start[@]}"
