#!/usr/bin/env bash
# ./site.sh start: builds AyurvedaWS and serves it on 127.0.0.1:$PORT until Ctrl-C; nginx passes
# the requests to fastcgi-mono-server4, which runs the site. ./site.sh test: builds the tests, starts
# the site the same way, runs the tests against it and stops it.
set -euo pipefail
PORT=8088
mode=${1:-start}
cd "$(dirname "$0")"
root=$PWD
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 130' INT TERM

project=src/AyurvedaWS.csproj
[ "$mode" = test ] && project=tests/AyurvedaWS.Tests.csproj
dotnet build "$project" -nologo -v:q
[ -f src/App_Data/Ayurveda.db ] || sqlite3 src/App_Data/Ayurveda.db < src/App_Data/schema.sql

cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $root/src;
        location = / {
            rewrite ^ /Default.aspx;
        }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((PORT + 1));
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -c "$run/nginx.conf" -g 'daemon off;' &
echo "AyurvedaWS: http://127.0.0.1:$PORT/"
if [ "$mode" = test ]; then
    for _ in $(seq 120); do curl -sf -o /dev/null "http://127.0.0.1:$PORT/" && break; sleep 1; done
    # -appdomains required: the tests read their own config, AyurvedaWS.Tests.dll.config (src/Web.config).
    AYURVEDA_URL="http://127.0.0.1:$PORT/" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/AyurvedaWS.Tests.dll -appdomains required
else
    wait
fi
