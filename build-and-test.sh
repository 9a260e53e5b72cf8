#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (inside Xvfb, for the windows).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build VelreFenERP.sln -c Release -nologo -clp:ErrorsOnly
RUNNER="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)"
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" tests/VelreFenERP.Tests/bin/Release/net48/VelreFenERP.Tests.dll -noshadow -parallel none -xml TestResults.xml "$@"
