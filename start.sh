#!/bin/bash
# Starts the stand-in server from stubs/ on https://localhost:${NMS_PORT:-5443} with one user,
# alice / secret, who holds licence type 11111111-2222-3333-4444-555555555555, then runs the
# example host with the arguments given (e.g. signin localhost:5443 alice secret <licence type>)
# and stops the server when the host ends.
set -e
cd "$(dirname "$0")"
port=${NMS_PORT:-5443}
dotnet build stubs/NmsServer/NmsServer.csproj -nologo -v q -c Release >/dev/null
stubs/NmsServer/make-cert.sh
dotnet build host/NasHost.csproj -nologo -v q -c Release >/dev/null
dotnet stubs/NmsServer/bin/Release/net10.0/NmsServer.dll --urls "https://127.0.0.1:$port" \
  --user alice:secret:11111111-2222-3333-4444-555555555555 &
server=$!
trap 'kill $server' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
mono host/bin/Release/net48/NasHost.exe "$@"
