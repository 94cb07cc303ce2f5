#!/bin/bash
# Builds everything: the native stand-ins (gcc), then every project of Veltetec.sln.
#   ./build.sh        build only
#   ./build.sh test   build, then run the tests with xunit.runner.console under Mono (Xvfb when no display)
set -e
cd "$(dirname "$0")"
make -s -C stubs/native
dotnet build Veltetec.sln -c Release -nologo -v q -clp:ErrorsOnly
if [ "$1" = test ]; then
  # The runner sits beside the tests, so that Application.StartupPath is the folder holding the
  # program's data files and stand-ins, as it is for out/Veltetec.exe.
  cp -n ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* tests/bin/Release/ 2>/dev/null || true
  runner=tests/bin/Release/xunit.console.exe
  bash stubs/tools/printer.sh   # cupsd and the cups-pdf queue the print test prints to
  export MONO_REGISTRY_PATH=$PWD/tests/bin/Release/registry
  x=""; [ -z "$DISPLAY" ] && x="xvfb-run -a -s -screen\ 0\ 1280x1024x24"
  eval $x mono "$runner" tests/bin/Release/Tests.dll -parallel none -noshadow
fi
