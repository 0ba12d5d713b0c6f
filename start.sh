#!/usr/bin/env bash
# Starts ZaldeVel on this machine: MariaDB on localhost with the database zaldevel and its user, the
# program's settings (MySQL mode, "Mój komputer") in its data folder when none are there, the
# replacement server for the outside services on 127.0.0.1:8123, and the program under Mono.
set -e
cd "$(dirname "$0")"

potrzebne=()
command -v mono >/dev/null || potrzebne+=(mono-complete)
command -v mariadbd >/dev/null || potrzebne+=(mariadb-server)
command -v gcc >/dev/null || potrzebne+=(gcc)
if [ ${#potrzebne[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${potrzebne[@]}" >/dev/null
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  dane=${ZALDEVEL_DB_DIR:-/tmp/zaldevel-mariadb}
  mkdir -p /run/mysqld
  [ -d "$dane/mysql" ] || mariadb-install-db --user=root --datadir="$dane" >/dev/null
  setsid nohup mariadbd --user=root --datadir="$dane" --bind-address=127.0.0.1 --port=3306 \
    >"$dane.log" 2>&1 < /dev/null &
  for i in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi

# The program's own database: kept between starts (the program builds and upgrades its schema).
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS zaldevel CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'zaldevel'@'localhost' IDENTIFIED BY 'zaldevel';
CREATE USER IF NOT EXISTS 'zaldevel'@'127.0.0.1' IDENTIFIED BY 'zaldevel';
GRANT ALL ON zaldevel.* TO 'zaldevel'@'localhost';
GRANT ALL ON zaldevel.* TO 'zaldevel'@'127.0.0.1';
SQL

dotnet build ZaldeVel.csproj -nologo -v q
dotnet build stubs/Serwer/Serwer.csproj -nologo -v q

# Settings (mDanePodstawowe.SciezkaDoPlikow(): ApplicationData/ZaldeVel; under Mono $XDG_CONFIG_HOME or ~/.config).
folder="${XDG_CONFIG_HOME:-$HOME/.config}/ZaldeVel"
mkdir -p "$folder"
[ -f "$folder/settings.ini" ] || cp ustawienia/settings.ini "$folder/settings.ini"

# The replacement server (white list, VAT status, VIES, KSeF, version check, exchange rates, licence).
if ! (exec 3<>/dev/tcp/127.0.0.1/8123) 2>/dev/null; then
  # Left running (as MariaDB is): the program restarts itself (zaldevel.exe) after this script ends.
  setsid nohup mono stubs/Serwer/bin/Debug/net48/Serwer.exe 8123 >/tmp/zaldevel-serwer.log 2>&1 < /dev/null &
  for i in $(seq 20); do (exec 3<>/dev/tcp/127.0.0.1/8123) 2>/dev/null && break; sleep 0.5; done
fi

MONO_IOMAP=all mono bin/Debug/net48/zaldevel.exe
