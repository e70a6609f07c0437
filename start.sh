#!/bin/bash
# Builds the site, then serves it on http://127.0.0.1:$PORT/ (default 8080) until stopped:
# fastcgi-mono-server4 on 127.0.0.1:$((PORT+1)), nginx in front of it, and the SMTP stand-in
# (stubs/smtp-standin.py on 127.0.0.1:2525, as localhost in Web.config) whose received mails go to $RUN_DIR/smtp.log.
# The stand-in's certificate for localhost is made once a RUN_DIR; only the site's Mono trusts it
# (a store of its own in $RUN_DIR/mono).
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
if [ ! -f "$RUN_DIR/smtp-cert.pem" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
        -keyout "$RUN_DIR/smtp-key.pem" -out "$RUN_DIR/smtp-cert.pem" 2> /dev/null
    XDG_CONFIG_HOME="$RUN_DIR/mono" cert-sync --user "$RUN_DIR/smtp-cert.pem" > /dev/null
fi

trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
/usr/bin/python3 -u "$ROOT/stubs/smtp-standin.py" 127.0.0.1 2525 "$RUN_DIR/smtp-cert.pem" "$RUN_DIR/smtp-key.pem" > "$RUN_DIR/smtp.log" 2>&1 &
XDG_CONFIG_HOME="$RUN_DIR/mono" fastcgi-mono-server4 /applications=/:"$WEBROOT" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN_DIR/fastcgi.log" 2>&1 &
nginx -c "$RUN_DIR/nginx.conf" &
echo "ThermoCalc2012 on http://127.0.0.1:$PORT/ (mails in $RUN_DIR/smtp.log)"
wait
