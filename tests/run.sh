#!/usr/bin/env bash
# Builds every project and runs the tests under Mono and Xvfb; prints "N passed, N failed".
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build NoiseSafe.slnx -c Release -nologo -v q || exit 1
# The instrument stand-in's serial port is a pseudo-terminal: the program opens it with this library
# preloaded, and finds it in a registry of its own.
gcc -shared -fPIC -o stubs/Instrument/modem_ioctl.so stubs/Instrument/modem_ioctl.c -ldl || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
log=$(mktemp)
for attempt in 1 2; do
    # Each attempt starts as a first start: a home and a registry of its own, with nothing that
    # an earlier attempt wrote.
    export MONO_REGISTRY_PATH=$(mktemp -d) HOME=$(mktemp -d)
    timeout -k 10 900 xvfb-run -a env LD_PRELOAD="$root/stubs/Instrument/modem_ioctl.so" mono "$runner" tests/NoiseSafe.Tests/bin/Release/net48/NoiseSafe.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$log"
    status=${PIPESTATUS[0]}
    grep -q 'TEST EXECUTION SUMMARY' "$log" && break
    # libgdiplus can abort the whole process from the finalizer thread (a race in its font cache
    # when charts are drawn off the UI thread); such a run has no summary and is run once more.
    [ "$status" -eq 0 ] && status=1
    echo "The test process ended without a summary (status $status)."
done
total=$(grep -oE 'Total: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(grep -oE 'Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
errors=$(grep -oE 'Errors: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
skipped=$(grep -oE 'Skipped: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
