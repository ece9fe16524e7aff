#!/bin/bash
# Starts the stand-in server from stubs/ on https://localhost:${NMS_PORT:-5443} with one user,
# alice / secret, who holds licence type 11111111-2222-3333-4444-555555555555, then runs the
# example host with the arguments given (e.g. signin localhost:5443 alice secret <licence type>)
# and stops the server when the host ends. With --soap first, the SOAP stand-in (stubs/NmsSoapHost)
# runs too, and the host talks SOAP to it (e.g. --soap signin localhost alice secret <licence type>).
set -e
cd "$(dirname "$0")"
port=${NMS_PORT:-5443}
dotnet build stubs/NmsServer/NmsServer.csproj -nologo -v q -c Release >/dev/null
stubs/NmsServer/make-cert.sh
dotnet build host/NasHost.csproj -nologo -v q -c Release >/dev/null
[ "$1" = "--soap" ] && dotnet build stubs/NmsSoapHost/NmsSoapHost.csproj -nologo -v q -c Release >/dev/null
dotnet stubs/NmsServer/bin/Release/net10.0/NmsServer.dll --urls "https://127.0.0.1:$port" \
  --user alice:secret:11111111-2222-3333-4444-555555555555 &
server=$!
trap 'kill $server $soap 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
if [ "$1" = "--soap" ]; then
  mono stubs/NmsSoapHost/bin/Release/net48/NmsSoapHost.exe --rest "localhost:$port" &
  soap=$!
  until (exec 3<>"/dev/tcp/127.0.0.1/8443") 2>/dev/null; do sleep 0.2; done
fi
mono host/bin/Release/net48/NasHost.exe "$@"
