#!/usr/bin/env bash
# Starts the program as ./run.sh does, on fresh databases, runs the tests against it over HTTP,
# then stops what it started. Exits with the tests' status.
set -uo pipefail
cd "$(dirname "$0")"
./run.sh --fresh --detach || { ./run.sh --stop; exit 1; }
dotnet build tests/Reexpediciones.Tests/Reexpediciones.Tests.csproj -v q -nologo -clp:NoSummary &&
    MONO_IOMAP=all mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        tests/Reexpediciones.Tests/bin/Reexpediciones.Tests.dll -noshadow
status=$?
./run.sh --stop
exit $status
