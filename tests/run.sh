#!/usr/bin/env bash
# The README test command: builds the tests, runs them under Mono inside xvfb-run with the
# stand-in database up (stubs/SqlServer/with-db.sh), and ends with one line of counts.
set -uo pipefail
root="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
project="$root/tests/Sto_Product_Report.Tests.csproj"
dll="$root/tests/bin/Debug/net48/Sto_Product_Report.Tests.dll"

log="$(mktemp)"
xml="$(mktemp --suffix=.xml)"
trap 'rm -f "$log" "$xml"' EXIT

if ! dotnet build "$project" -v q --nologo >"$log" 2>&1; then
    cat "$log" >&2
    echo "build failed" >&2
    exit 1
fi

packages="$(dotnet nuget locals global-packages -l | sed -n 's/^global-packages: *//p')"
console="${packages:-$HOME/.nuget/packages/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
if [ ! -f "$console" ]; then
    echo "xunit console runner not found at $console" >&2
    exit 1
fi

bash "$root/stubs/SqlServer/with-db.sh" xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono "$console" "$dll" -parallel none -noshadow -xml "$xml"
rc=$?

counts="$(grep -o '<assembly [^>]*>' "$xml" 2>/dev/null | head -n 1)"
if [ -z "$counts" ]; then
    echo "the test runner wrote no results (exit code $rc)" >&2
    exit 1
fi
count() { printf '%s' "$counts" | sed -n "s/.* $1=\"\([0-9]*\)\".*/\1/p"; }
passed="$(count passed)"
failed="$(count failed)"
skipped="$(count skipped)"
line="$passed passed, $failed failed"
if [ "${skipped:-0}" != 0 ]; then
    line="$line, $skipped skipped"
fi
echo "$line"
if [ "$rc" -ne 0 ] || [ "${failed:-1}" != 0 ] || [ "$(count errors)" != 0 ]; then
    exit 1
fi
