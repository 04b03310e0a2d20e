#!/usr/bin/env bash
# Builds every project and the user32 stand-in, then runs the tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Projects.slnx
gcc -shared -fPIC -o tests/bin/Debug/net48/libuser32.so stubs/user32.c -lX11 -lXtst
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/Tests.dll -noshadow
