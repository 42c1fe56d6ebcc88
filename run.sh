#!/usr/bin/env bash
# VelriMex: ./run.sh setup | start | stop | test
#   setup  installs what is missing (Debian's packages) and builds the site and the database stand-in
#   start  starts the SQL Server stand-in (stubs/), fastcgi-mono-server4 and nginx; prints the URL
#   stop   stops them
#   test   setup, then a fresh database, start, the xunit tests, stop
set -euo pipefail
cd "$(dirname "$0")"
DB=${VELRIMEX_DB:-run/velrimex.db}

setup() {
    local packages="mono-devel mono-fastcgi-server4 nginx-light libgdiplus fonts-dejavu-core"
    if ! dpkg -s $packages >/dev/null 2>&1; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends $packages
    fi
    dotnet build -nologo -v q stubs/SqlServerStandIn
    dotnet build -nologo -v q web/VelriMex.Web.csproj
}

wait_port() {
    for _ in $(seq 120); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.5
    done
    echo "nothing listens on 127.0.0.1:$1" >&2
    return 1
}

start() {
    mkdir -p run
    dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll \
        --db "$DB" --schema database/VelriMex.sql --port 1433 > run/standin.log 2>&1 &
    echo $! > run/standin.pid
    fastcgi-mono-server4 /applications=/:"$PWD/site" /socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 &
    echo $! > run/fastcgi.pid
    wait_port 1433
    wait_port 9000
    nginx -p "$PWD/" -c host/nginx.conf -e run/nginx-error.log
    wait_port 8080
    echo "VelriMex is served at http://127.0.0.1:8080/Default.aspx (admin: http://127.0.0.1:8080/system/login.aspx)"
}

stop() {
    [ -f run/nginx.pid ] && nginx -p "$PWD/" -c host/nginx.conf -e run/nginx-error.log -s stop || true
    for p in fastcgi standin; do
        [ -f run/$p.pid ] && kill "$(cat run/$p.pid)" 2>/dev/null || true
        rm -f run/$p.pid
    done
}

run_tests() {
    setup
    stop
    rm -f run/test.db
    DB=run/test.db
    # The helper page that shows the captcha code exists only during the test run.
    cp tests/SessionCode.aspx site/SessionCode.aspx
    trap 'rm -f site/SessionCode.aspx; stop' EXIT
    start
    dotnet test tests/VelriMex.Tests.csproj
}

case "${1:-}" in
    setup) setup ;;
    start) start ;;
    stop) stop ;;
    test) run_tests ;;
    *) echo "usage: $0 setup|start|stop|test" >&2; exit 2 ;;
esac
