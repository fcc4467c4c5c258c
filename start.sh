#!/usr/bin/env bash
# Starts BrabeNia under Mono with its stand-ins (see README).
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src/BrabeNia/BrabeNia.csproj" -nologo -v q
cd "$root/src/BrabeNia/bin/Debug/net48"
# The light controller stand-in opens the pseudo-terminal that BrabeNia.ini names.
python3 "$root/stubs/LightController/light_controller.py" C:/ATM/InitFiles_BrabeNia/BrabeNia.ini light_controller.log &
trap 'kill $! 2>/dev/null' EXIT
# The robot's address is a setting: point it at this machine.
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\WELDEFEN\RoofSealerInspection\Setting", "RemoteIP", "127.0.0.1");'
export MONO_IOMAP=all LD_PRELOAD="$PWD/libptymodem.so"
if [ -n "${DISPLAY:-}" ]; then mono BrabeNia.exe; else xvfb-run -a -s "-screen 0 1920x1080x24" mono BrabeNia.exe; fi
