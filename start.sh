#!/bin/sh
# 构建并启动站点：http://127.0.0.1:8080/
cd "$(dirname "$0")"
dotnet build || exit 1
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 &
exec nginx -p . -c nginx.conf
