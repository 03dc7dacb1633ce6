#!/usr/bin/env bash
# Installs what is missing (Debian packages, NuGet restore), builds the launcher, the stand-ins
# and the tests, and runs every test under Xvfb. Exits non-zero if any step or test fails.
set -euo pipefail
cd "$(dirname "$0")"

need=()
for pkg in mono-devel xvfb xauth libgdiplus gcc libx11-dev; do
  dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

dotnet build tests/PC_Launcher.Tests/PC_Launcher.Tests.csproj
# The GetKeyState stand-in, beside the launcher's exe and the tests' copy of it.
gcc -shared -fPIC -o src/PC_Launcher/bin/Debug/net48/libUser32.so stubs/User32/GetKeyState.c -lX11
cp src/PC_Launcher/bin/Debug/net48/libUser32.so tests/PC_Launcher.Tests/bin/Debug/net48/

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
run=(timeout 900 env MONO_IOMAP=all mono "$runner" tests/PC_Launcher.Tests/bin/Debug/net48/PC_Launcher.Tests.dll -parallel none -noshadow)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a "${run[@]}")

status=0
"${run[@]}" 2>&1 | tee /tmp/launcher-tests.log || status=$?
read -r total errors failed skipped < <(sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' /tmp/launcher-tests.log | tail -n 1)
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
