#!/bin/sh
# Stand-in server setup: makes a certificate for localhost (and 127.0.0.1) once, and trusts it in
# Mono's certificate store so that the library's HTTPS requests accept it.
set -e
dir="$(dirname "$0")/certs"
[ -f "$dir/localhost.pfx" ] && exit 0
mkdir -p "$dir"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/O=stand-in $(date +%s%N)" \
  -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
  -keyout "$dir/localhost.key" -out "$dir/localhost.crt" 2>/dev/null
openssl pkcs12 -export -in "$dir/localhost.crt" -inkey "$dir/localhost.key" -out "$dir/localhost.pfx" -passout pass:
cert-sync --user "$dir/localhost.crt" >/dev/null
