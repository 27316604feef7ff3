#!/usr/bin/env bash
# Builds the site and the tests, runs the tests under Mono and ends with "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build Site.csproj -nologo -v q
dotnet build tests/Tests.csproj -nologo -v q
RUNNER=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
set +e
mono "$RUNNER" tests/bin/TelroMex.Tests.dll -parallel none -noshadow | tee tests/bin/xunit.log
rc=${PIPESTATUS[0]}
awk -F'[:,]' '/Total: [0-9]+, Errors/ { t=$2; e=$4; f=$6; s=$8 } END { printf "%d passed, %d failed\n", t-e-f-s, e+f }' tests/bin/xunit.log
exit $rc
