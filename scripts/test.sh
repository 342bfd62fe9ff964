#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono (xunit's net48 console runner),
# in a virtual X display when there is none. Ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build FendaRo.sln -nologo -v q -clp:ErrorsOnly || exit 1

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
display=()
if [ -z "${DISPLAY:-}" ] && command -v xvfb-run >/dev/null; then display=(xvfb-run -a); fi

log=$(mktemp)
"${display[@]}" mono "$runner" tests/FendaRo.Tests/bin/FendaRo.Tests.dll -noshadow -parallel none 2>&1 | tee "$log"
status=${PIPESTATUS[0]}

summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -n 1)
rm -f "$log"
if [ -z "$summary" ]; then echo "0 passed, 0 failed"; exit 1; fi
read -r total errors failed skipped <<<"$(echo "$summary" | grep -oE '[0-9]+' | xargs)"
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$status" -eq 0 ] && [ "$total" -gt 0 ]
