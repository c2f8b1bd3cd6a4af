#!/bin/bash
# Starts the SMTP stand-in (smtp_server.py) in the background on localhost:587; prints its PID.
# Once per machine it makes a self-signed certificate for localhost and lets the machine and
# Mono trust it. Mail is kept in $DAOLITE_RUN_DIR/Maildir (default /tmp/daolite/Maildir).
set -e
dir=${DAOLITE_RUN_DIR:-/tmp/daolite}
here=$(cd "$(dirname "$0")" && pwd)
cert=/usr/local/share/ca-certificates/daolite-smtp-localhost.crt
key=/etc/ssl/private/daolite-smtp-localhost.key
mkdir -p "$dir"
if [ ! -f "$cert" ] || [ ! -f "$key" ]; then
  mkdir -p "$(dirname "$cert")" "$(dirname "$key")"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
    -addext subjectAltName=DNS:localhost -keyout "$key" -out "$cert" 2>/dev/null
  update-ca-certificates >/dev/null 2>&1
  cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1
fi
/usr/bin/python3 -W ignore::DeprecationWarning "$here/smtp_server.py" "$cert" "$key" "$dir/Maildir" > "$dir/smtp.log" 2>&1 &
pid=$!
for i in $(seq 50); do
  (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && break
  sleep 0.2
done
echo $pid
