#!/usr/bin/env bash
# Builds every project and runs the tests under Mono against a MariaDB server of its own that it
# starts on 127.0.0.1 and stops afterwards; installs what is missing first (needs root).
# Connection settings come from NSWT_DB_HOST, NSWT_DB_PORT, NSWT_DB_NAME, NSWT_DB_USER, NSWT_DB_PASSWORD.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
odbcinst -q -d 2>/dev/null | grep -q "MariaDB Unicode" || need+=(unixodbc odbc-mariadb)
if ((${#need[@]})); then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}"
fi
dotnet build nswt.slnx

export NSWT_DB_HOST=${NSWT_DB_HOST:-127.0.0.1} NSWT_DB_PORT=${NSWT_DB_PORT:-3307} NSWT_DB_NAME=${NSWT_DB_NAME:-nswt_test}
export NSWT_DB_USER=${NSWT_DB_USER:-nswt} NSWT_DB_PASSWORD=${NSWT_DB_PASSWORD:-nswt}
db=$(mktemp -d)
mariadb-install-db --user=root --datadir="$db/data" >"$db/install.log" 2>&1
mariadbd --user=root --datadir="$db/data" --socket="$db/sock" --bind-address="$NSWT_DB_HOST" --skip-name-resolve --port="$NSWT_DB_PORT" >"$db/server.log" 2>&1 &
pid=$!
trap 'kill $pid; wait $pid || true; rm -rf "$db"' EXIT
for _ in $(seq 60); do mariadb-admin --socket="$db/sock" ping >/dev/null 2>&1 && break; sleep 1; done
mariadb --socket="$db/sock" -uroot <<SQL
CREATE DATABASE IF NOT EXISTS \`$NSWT_DB_NAME\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$NSWT_DB_USER'@'%' IDENTIFIED BY '$NSWT_DB_PASSWORD';
GRANT ALL ON \`$NSWT_DB_NAME\`.* TO '$NSWT_DB_USER'@'%';
SQL
dotnet test tests/tests.csproj --no-build
