#!/usr/bin/env bash
# Builds the program, the stand-in controller and the tests, then runs the tests under Mono.
# The forms need an X display: without DISPLAY it starts Xvfb for the run.
set -uo pipefail
cd "$(dirname "$0")"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:98
  sleep 2
fi
dotnet build tests/vFactory.Tests -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
(cd tests/vFactory.Tests/bin/Debug/net48 && timeout 1500 mono "$runner" vFactory.Tests.dll -noshadow) 2>&1 | tee "$out"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
rm -f "$out"
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
bad=$((failed + errors))
echo "$((total - failed - skipped)) passed, $bad failed"
[ "$bad" -eq 0 ] && [ "$total" -gt 0 ]
