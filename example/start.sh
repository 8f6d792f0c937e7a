#!/usr/bin/env bash
# Builds the plug-in into the example host's bin/ and serves the example with mono-fastcgi-server4
# behind nginx on 127.0.0.1, then prints the admin menu's address. PORT sets the port (8080).
set -euo pipefail
cd "$(dirname "$0")"
example=$(pwd)
port=${PORT:-8080}

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v nginx >/dev/null || need+=(nginx-light)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
fi

dotnet build Example.csproj

pkill -f "fastcgi-mono-server4.*$example" || true
[ -f /tmp/search-and-replace-nginx.pid ] && kill "$(cat /tmp/search-and-replace-nginx.pid)" 2>/dev/null || true

cat > /tmp/search-and-replace-nginx.conf <<NGINX
worker_processes 1;
pid /tmp/search-and-replace-nginx.pid;
error_log /tmp/search-and-replace-nginx-error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $example;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
NGINX

MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$example" /socket=tcp:127.0.0.1:9000 > /tmp/search-and-replace-fastcgi.log 2>&1 &
nginx -c /tmp/search-and-replace-nginx.conf
echo "The example host's admin menu: http://127.0.0.1:$port/admin/Default.aspx"
