#!/usr/bin/env bash
# Starts the order schedule screen: ./run.sh ROLE  (role "2" is view-only), on the current DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
[ -f bin/OrderSchedule.exe ] || dotnet build src -nologo -v q
cd bin
MONO_IOMAP=all exec mono OrderSchedule.exe "$@"
