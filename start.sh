#!/usr/bin/env bash
# Starts the program as its users run it: builds it if needed, starts the headset stand-in
# (serial side as /dev/ttyUSB<n>, BLE side where MDS7_BLE_DEVICES points), and runs MDS7.exe
# under Mono with the modem-line shim preloaded; under Xvfb when no display is set.
set -euo pipefail
cd "$(dirname "$0")"
out=src/bin/Debug/net48
dotnet build src -nologo -v q
export MDS7_BLE_DEVICES="${MDS7_BLE_DEVICES:-127.0.0.1:47100}"
python3 "$out/headset.py" --ble "${MDS7_BLE_DEVICES##*:}" &
headset=$!
trap 'kill $headset 2>/dev/null' EXIT
run=(env LD_PRELOAD="$PWD/$out/libptyshim.so" mono "$out/MDS7.exe")
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"
else
  "${run[@]}"
fi
