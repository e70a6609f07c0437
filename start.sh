#!/bin/bash
# Builds the site, then serves it on http://127.0.0.1:$PORT/ (default 8080) until stopped:
# fastcgi-mono-server4 on 127.0.0.1:$((PORT+1)), nginx in front of it, and the SMTP stand-in
# (aiosmtpd on 127.0.0.1:2525, as Web.config says) whose received mails go to $RUN_DIR/smtp.log.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
PORT="${PORT:-8080}"
FCGI_PORT="$((PORT + 1))"
RUN_DIR="${RUN_DIR:-$ROOT/.run}"
WEBROOT="$ROOT/src/ThermoCalc2012"

dotnet build "$ROOT/src/ThermoCalc2012.csproj" -nologo -v q
mkdir -p "$RUN_DIR"
sed -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" -e "s|@WEBROOT@|$WEBROOT|g" -e "s|@RUN_DIR@|$RUN_DIR|g" \
    "$ROOT/nginx.conf" > "$RUN_DIR/nginx.conf"

trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:2525 > "$RUN_DIR/smtp.log" 2>&1 &
fastcgi-mono-server4 /applications=/:"$WEBROOT" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN_DIR/fastcgi.log" 2>&1 &
nginx -c "$RUN_DIR/nginx.conf" &
echo "ThermoCalc2012 on http://127.0.0.1:$PORT/ (mails in $RUN_DIR/smtp.log)"
wait
