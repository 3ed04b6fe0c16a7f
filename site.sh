#!/usr/bin/env bash
# Builds, starts, stops and tests the site: nginx on 127.0.0.1 in front of fastcgi-mono-server4.
#   ./site.sh build          build every project (web root: 001_Center/src/Center, bin/ inside)
#   ./site.sh start [PORT]   build, then start the site and print its URL (default port 8080)
#   ./site.sh stop [PORT]    stop the nginx and fastcgi-mono-server4 that start began on PORT
#   ./site.sh test           build the site and the tests, run the tests under mono
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
webroot="$here/001_Center/src/Center"
port="${2:-8080}"
run="$here/.run/$port"
export MONO_IOMAP=all

build() {
    dotnet build "$here/001_Center/Center.csproj" -nologo -v q -clp:ErrorsOnly
}

stop() {
    for name in nginx fastcgi; do
        if [ -f "$run/$name.pid" ]; then
            kill "$(cat "$run/$name.pid")" 2>/dev/null || true
            rm -f "$run/$name.pid"
        fi
    done
}

start() {
    local fcgi=$(( port + 1 ))
    mkdir -p "$run"
    stop
    MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$webroot" /socket=tcp:127.0.0.1:$fcgi \
        /loglevels=Standard /logfile="$run/fastcgi.log" >"$run/fastcgi.out" 2>&1 &
    echo $! >"$run/fastcgi.pid"
    cat >"$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx-master.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi_temp;
    proxy_temp_path $run/proxy;
    scgi_temp_path $run/scgi;
    uwsgi_temp_path $run/uwsgi;
    server {
        listen 127.0.0.1:$port;
        root $webroot;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
    nginx -c "$run/nginx.conf" -g "daemon off;" >"$run/nginx.out" 2>&1 &
    echo $! >"$run/nginx.pid"
    for _ in $(seq 1 120); do
        if curl -sf -o /dev/null "http://127.0.0.1:$port/404.aspx"; then
            echo "http://127.0.0.1:$port/"
            return 0
        fi
        sleep 1
    done
    echo "the site did not answer on 127.0.0.1:$port" >&2
    return 1
}

case "${1:-}" in
    build) build ;;
    start) build; start ;;
    stop) stop ;;
    test)
        build
        dotnet build "$here/tests/Center.Tests/Center.Tests.csproj" -nologo -v q -clp:ErrorsOnly
        packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
        mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
            "$here/tests/Center.Tests/bin/Center.Tests.dll" -noshadow -parallel none
        ;;
    *) sed -n 2,7p "$0"; exit 2 ;;
esac
