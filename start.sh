#!/usr/bin/env bash
# Installs what is missing, builds, and starts on 127.0.0.1: PostgreSQL with the database Deptdb,
# and nginx with fastcgi-mono-server4 serving the application at / and the weather stand-ins at /stubs.
# Safe to run again: what is already set up stays, the host is restarted on the new build.
set -e
cd "$(dirname "$0")"
root=$PWD
if ! command -v mono fastcgi-mono-server4 nginx pg_ctlcluster >/dev/null || ! dpkg -s odbc-postgresql >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light unixodbc odbc-postgresql postgresql curl
fi
dotnet build Backend.slnx

pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
cd /tmp
as_postgres() { runuser -u postgres -- "$@"; }
as_postgres psql -qtAc "SELECT 1 FROM pg_roles WHERE rolname = 'dbuser'" | grep -q 1 ||
    as_postgres psql -qc "CREATE ROLE dbuser LOGIN PASSWORD 'PASSWORD'"
if ! as_postgres psql -qtAc "SELECT 1 FROM pg_database WHERE datname = 'Deptdb'" | grep -q 1; then
    as_postgres createdb -O dbuser Deptdb
    PGPASSWORD=PASSWORD psql -q -h 127.0.0.1 -U dbuser -d Deptdb -f "$root/MobileWebApplication1/schema.sql"
fi

mkdir -p "$root/.run"
cd "$root/.run"
pkill -f "fastcgi-mono-server4.*127.0.0.1:8643" && sleep 2 || true
nginx -p "$root/.run/" -c "$root/nginx.conf" -s quit 2>/dev/null && sleep 1 || true
export ODBCINI="$root/MobileWebApplication1/odbc.ini"
nohup fastcgi-mono-server4 /applications=/:"$root/MobileWebApplication1",/stubs:"$root/stubs/WeatherServices" \
    /socket=tcp:127.0.0.1:8643 > fastcgi.log 2>&1 &
nginx -p "$root/.run/" -c "$root/nginx.conf"
for i in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:8642/MFootballWeb.aspx && break
    sleep 1
done
echo "http://127.0.0.1:8642/"
