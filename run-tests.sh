#!/usr/bin/env bash
# Installs what is missing (Debian's packages), starts MariaDB on 127.0.0.1 with the test database,
# builds the solution and runs every test under Mono.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v mysqld >/dev/null || need+=(mariadb-server)
command -v nginx >/dev/null || need+=(nginx-light)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
fi

if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
    for _ in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS searchandreplace;
          CREATE USER IF NOT EXISTS 'searchandreplace'@'%' IDENTIFIED BY 'searchandreplace';
          GRANT ALL ON searchandreplace.* TO 'searchandreplace'@'%';"

dotnet build SearchAndReplace.sln
MONO_IOMAP=all dotnet test SearchAndReplace.sln --no-build
