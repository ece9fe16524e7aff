#!/bin/sh
# Builds the library, its tests and the stand-in server, makes the server's certificate, then runs
# the tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build stubs/NmsServer/NmsServer.csproj -nologo -v q -c Release
dotnet build stubs/NmsSoapHost/NmsSoapHost.csproj -nologo -v q -c Release
stubs/NmsServer/make-cert.sh
dotnet build tests/nasservices.Tests.csproj -nologo -v q -c Release
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net48*' | head -n 1)
mono "$runner" tests/bin/Release/net48/nasservices.Tests.dll -noshadow -parallel none
