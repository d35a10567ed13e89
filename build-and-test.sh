#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; needs an X display (DISPLAY) for the forms.
# Prints the closing line "N passed, N failed" and exits non-zero on a failed build or test.
set -eu
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wl,-z,nodelete -o stubs/CodeUtil/libCodeUtil.so stubs/CodeUtil/codeutil.c -lpthread
gcc -shared -fPIC -o stubs/PtyModemLines/libptymodemlines.so stubs/PtyModemLines/ptymodemlines.c -ldl
gcc -shared -fPIC -O2 -o stubs/User32/libuser32.so stubs/User32/user32.c -lpthread
dotnet build LORVINOR.sln -c Debug
rm -f test-results.xml
# each run keeps its temporary files to itself: runs at the same time on one machine would share
# the wizard's start-up snapshot, which has a fixed name in the temporary folder
TMPDIR="$(mktemp -d)"
export TMPDIR
trap 'rm -rf "$TMPDIR"' EXIT
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
# a run that hangs is ended after 25 minutes; Mono first prints the threads' stacks (SIGQUIT)
# a native crash ends the run at once with its stack (no gdb: Mono would fork while glibc holds its heap lock)
MONO_DEBUG=no-gdb-backtrace LD_PRELOAD="$PWD/stubs/PtyModemLines/libptymodemlines.so" timeout -s QUIT -k 30 1500 mono "$runner" tests/LORVINOR.Tests/bin/Debug/net48/LORVINOR.Tests.dll -noshadow -xml test-results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('test-results.xml').getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
