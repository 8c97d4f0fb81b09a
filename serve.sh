#!/bin/bash
# Starts the built service: fastcgi-mono-server4 serving src/ on 127.0.0.1:9000, and nginx on
# 127.0.0.1:8080 passing requests to it. Ctrl-C, or a TERM to this script, ends both.
cd "$(dirname "$0")"
ROOT="$(pwd)"
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 &
FASTCGI=$!
nginx -p "$ROOT/" -c host/nginx.conf &
NGINX=$!
trap 'kill $NGINX $FASTCGI 2>/dev/null; wait' EXIT INT TERM
wait -n
