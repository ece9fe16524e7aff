#!/bin/sh
# Stand-in server setup: makes a certificate for localhost (and 127.0.0.1) once, and trusts it in
# Mono's certificate store so that the library's HTTPS requests accept it. It also gives the
# certificate to Mono's HttpListener for the SOAP stand-in's HTTPS port (8443).
set -e
dir="$(dirname "$0")/certs"
listener="$HOME/.config/.mono/httplistener"
if [ ! -f "$dir/localhost.pfx" ]; then
mkdir -p "$dir"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/O=stand-in $(date +%s%N)" \
  -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
  -keyout "$dir/localhost.key" -out "$dir/localhost.crt" 2>/dev/null
openssl pkcs12 -export -in "$dir/localhost.crt" -inkey "$dir/localhost.key" -out "$dir/localhost.pfx" -passout pass:
cert-sync --user "$dir/localhost.crt" >/dev/null
rm -f "$listener/8443.cer"
fi
if [ ! -f "$listener/8443.cer" ]; then
  mkdir -p "$listener"
  openssl rsa -in "$dir/localhost.key" -outform PVK -pvk-none -out "$listener/8443.pvk" 2>/dev/null
  openssl x509 -in "$dir/localhost.crt" -outform DER -out "$listener/8443.cer"
fi
