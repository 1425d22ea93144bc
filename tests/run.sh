#!/usr/bin/env bash
# Builds the program and the tests, runs the tests under Mono and Xvfb, prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all LANG=en_US.UTF-8 LC_ALL=en_US.UTF-8 ALSA_CONFIG_PATH="$PWD/tests/asound.conf"
dotnet build tests/Tests.csproj -nologo -v q
runner="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
result="$(mktemp)"
status=0
(cd tests/bin/Debug/net48 && xvfb-run -a -s "-screen 0 1280x1024x24" \
    timeout 1800 mono "$runner" Tests.dll -noshadow -xml "$result" "$@") || status=$?
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    passed, failed = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0))
    for t in a.iter("test"):
        if t.get("result") == "Fail":
            print("FAILED:", t.get("name"), "-", (t.findtext("failure/message") or "").strip()[:300])
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
rm -f "$result"
exit $status
