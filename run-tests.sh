#!/bin/bash
# Builds everything and runs the tests under Mono and Xvfb; the last line reads "N passed, N failed".
set -e
cd "$(dirname "$0")"
./build.sh
# The runner goes beside the tests, so that Application.StartupPath is the tests' folder (language.txt, stand-ins).
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* tests/bin/
# The programs' registry and settings folders are kept inside out/.
export MONO_IOMAP=all MONO_REGISTRY_PATH="$PWD/out/registry" HOME="$PWD/out/home"
mkdir -p "$HOME"
set +e
timeout 1500 xvfb-run -a mono tests/bin/xunit.console.exe tests/bin/Tests.dll -noshadow -parallel none | tee out/test-results.txt
status=${PIPESTATUS[0]}
summary=$(grep -E "^=== TEST EXECUTION SUMMARY|Total: " out/test-results.txt | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $failed failed"
exit $status
