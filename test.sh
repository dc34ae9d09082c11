#!/usr/bin/env bash
# Builds the program and runs its tests on a clean machine (setup.sh installs and starts what they
# need); the windows open on a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
db/load.sh
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/OrderSchedule.Tests "$@"
