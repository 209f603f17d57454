#!/usr/bin/env bash
# Builds the web service and serves this folder through nginx and fastcgi-mono-server4 at
# http://localhost:8080/ (DataService.svc, MappingDataEditorTestPage.html). Stays in the
# foreground; Ctrl+C stops both.
set -e
cd "$(dirname "$0")"
dotnet build MappingDataEditorWeb.csproj -v quiet -nologo
mkdir -p obj/nginx
nginx -p "$PWD/" -c "$PWD/nginx.conf"
trap 'nginx -p "$PWD/" -c "$PWD/nginx.conf" -s stop' EXIT
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000
