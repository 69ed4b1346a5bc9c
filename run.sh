#!/usr/bin/env bash
# Installs what is missing, builds, and starts the service with all it needs: MariaDB holding
# db/schema.sql, the SQL Server stand-in (stubs/SqlServer), the ASP.NET host (fastcgi-mono-server4
# on 127.0.0.1:9000) and nginx on 127.0.0.1:8080.
#   ./run.sh start   stays in the foreground until stopped (Ctrl-C)
#   ./run.sh test    runs the tests in tests/ against it, stops it, and exits with the tests' status
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
case "${1:-}" in start|test) ;; *) echo "usage: $0 start|test" >&2; exit 2 ;; esac

for command in mono fastcgi-mono-server4 nginx mariadbd; do
    if ! command -v "$command" >/dev/null; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light mariadb-server >/dev/null
        break
    fi
done

dotnet build src -v q -nologo
dotnet build stubs/SqlServer -v q -nologo

logs=$(mktemp -d)
pids=()
stop() { [ ${#pids[@]} -eq 0 ] || kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; }
trap stop EXIT
trap 'exit 130' INT TERM

if ! mariadb-admin -uroot ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    mariadbd --user=mysql --bind-address=127.0.0.1 >"$logs/mariadb.log" 2>&1 &
    pids+=($!)
    for _ in $(seq 60); do mariadb-admin -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -uroot < db/schema.sql

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 >"$logs/sqlserver.log" 2>&1 &
pids+=($!)
fastcgi-mono-server4 /applications=/:"$root/src/" /socket=tcp:127.0.0.1:9000 >"$logs/fastcgi.log" 2>&1 &
pids+=($!)
nginx -p "$root/" -c host/nginx.conf >"$logs/nginx.log" 2>&1 &
pids+=($!)

for _ in $(seq 60); do
    curl -sf -m 30 -X POST -H 'Content-Type: application/json' -d '{}' \
        http://127.0.0.1:8080/ZENSANIAService.svc/GetAllArea >/dev/null && break
    sleep 1
done
echo "service at http://127.0.0.1:8080/ZENSANIAService.svc (logs in $logs)"

if [ "$1" = start ]; then
    wait
else
    dotnet test tests -nologo
fi
