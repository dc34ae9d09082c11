#!/usr/bin/env bash
# Installs what the program needs with apt-get (Mono, MariaDB, Xvfb with xauth, Japanese fonts) when it is
# missing, starts MariaDB, and loads the database when it isn't there.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v mariadbd >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null \
    || ! dpkg -s fonts-noto-cjk fonts-ipafont-gothic >/dev/null 2>&1; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel mariadb-server xvfb xauth fonts-noto-cjk fonts-ipafont-gothic
fi
pgrep -x mariadbd >/dev/null || service mariadb start >/dev/null
mariadb -e "SELECT 1 FROM dbo.MST_VENDOR LIMIT 1" >/dev/null 2>&1 || db/load.sh
