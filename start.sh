#!/bin/sh
# Builds src/ and (re)starts the site: fastcgi-mono-server4 on /tmp/navision-fastcgi.sock behind nginx on port 80.
cd "$(dirname "$0")" || exit 1
dotnet build src || exit 1
pkill -f fastcgi-mono-server4
nginx -c "$PWD/nginx.conf" -s quit 2>/dev/null
while pgrep -f "fastcgi-mono-server4|nginx -c $PWD/nginx.conf" >/dev/null; do sleep 0.2; done
rm -f /tmp/navision-fastcgi.sock
nohup fastcgi-mono-server4 --socket=unix:/tmp/navision-fastcgi.sock \
    --applications=/NavisionWebApplication:"$PWD/src",/NavisionWebService:"$PWD/stubs/NavisionWebService" \
    >/tmp/navision-fastcgi.log 2>&1 &
nginx -c "$PWD/nginx.conf" || exit 1
url=http://localhost/NavisionWebApplication/_default.aspx
for i in $(seq 60); do
    [ "$(curl -s -o /dev/null -w '%{http_code}' $url)" = 302 ] && break
    sleep 1
done
echo "$url"
