#!/usr/bin/env bash
# Builds every part of the solution and runs the tests under Mono (inside Xvfb).
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb >/dev/null
fi

dotnet build Prime.sln -nologo -v q -clp:ErrorsOnly

packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export MONO_IOMAP=all
log="$(mktemp)"
set +e
xvfb-run -a mono "$runner" tests/Prime.Tests/bin/Debug/net48/Prime.Tests.dll -noshadow -parallel none | tee "$log"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -oE 'Total: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(( $(grep -oE 'Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0) + $(grep -oE 'Errors: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0) ))
echo "$(( total - failed )) passed, $failed failed"
[ "$total" -gt 0 ] || { echo "no test ran"; exit 1; }
exit "$rc"
