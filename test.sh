#!/usr/bin/env bash
# Compila SET y sus pruebas y las ejecuta con el xunit.console de net48 bajo Mono (necesita un DISPLAY de X).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/SET.Tests.csproj -c Release -nologo -v q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all mono "$RUNNER" tests/bin/Release/net48/SET.Tests.dll -noshadow -xml tests/bin/resultado.xml "$@"
sed -n 's/.*<assembly [^>]*passed="\([0-9]*\)" failed="\([0-9]*\)" skipped="\([0-9]*\)".*/\1 passed, \2 failed, \3 skipped/p' tests/bin/resultado.xml
