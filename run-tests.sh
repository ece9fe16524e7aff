#!/bin/sh
# Builds the library and its tests, then runs the tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build tests/nasservices.Tests.csproj -nologo -v q -c Release
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net48*' | head -n 1)
mono "$runner" tests/bin/Release/net48/nasservices.Tests.dll -noshadow -parallel none
