#!/usr/bin/env bash
# Installs what the tests need, starts MariaDB on localhost, makes an empty test database and runs the tests.
set -e
cd "$(dirname "$0")"

potrzebne=()
command -v mono >/dev/null || potrzebne+=(mono-complete)
command -v xvfb-run >/dev/null || potrzebne+=(xvfb xauth)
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

# ZALDEVEL_TEST_DB names another test database, so that two checkouts can test at once.
export ZALDEVEL_TEST_DB=${ZALDEVEL_TEST_DB:-zaldevel_test}
mariadb <<SQL
DROP DATABASE IF EXISTS $ZALDEVEL_TEST_DB;
CREATE DATABASE $ZALDEVEL_TEST_DB CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'zaldevel'@'localhost' IDENTIFIED BY 'zaldevel';
CREATE USER IF NOT EXISTS 'zaldevel'@'127.0.0.1' IDENTIFIED BY 'zaldevel';
GRANT ALL ON *.* TO 'zaldevel'@'localhost';
GRANT ALL ON *.* TO 'zaldevel'@'127.0.0.1';
SQL

export MONO_IOMAP=all
# A temporary folder of their own: Mono's file dialog (the company logo test) lists it.
export TMPDIR=$(mktemp -d)
# The program keeps its data folder under the user's application data; the tests get their own.
export XDG_CONFIG_HOME=$(mktemp -d)
xvfb-run -a dotnet test tests/ZaldeVel.Tests
