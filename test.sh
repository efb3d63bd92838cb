#!/usr/bin/env bash
# Installs what ArmaMySQL needs, starts MariaDB on 127.0.0.1, creates the database and user named
# in config.ini, loads schema.sql and the stand-in rows of stubs/data.sql, builds, and runs the
# tests under Xvfb. "bash test.sh db" stops after loading the rows.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-devel mariadb-server xvfb libgdiplus fonts-liberation

key() { sed -n "s/^$1=//p" config.ini | tr -d '\r'; }
service mariadb start
for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql <<SQL
CREATE DATABASE IF NOT EXISTS \`$(key DatabaseName)\`;
CREATE USER IF NOT EXISTS '$(key Username)'@'%' IDENTIFIED BY '$(key Password)';
GRANT ALL ON \`$(key DatabaseName)\`.* TO '$(key Username)'@'%';
SQL
mysql "$(key DatabaseName)" < schema.sql
mysql "$(key DatabaseName)" < stubs/data.sql
[ "${1:-}" = db ] && exit 0

dotnet build
FONTCONFIG_FILE="$PWD/stubs/fonts.conf" xvfb-run -a dotnet test tests/ArmaMySQL.Tests
