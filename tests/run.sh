#!/usr/bin/env bash
# Builds everything and runs each test class in a test host of its own: ISIM keeps its state in statics and
# Mono's Windows Forms in its one UI thread, so a class that exits ISIM must not take the next one with it.
cd "$(dirname "$0")"
dotnet build Tests.csproj || exit 1
failed=0 log=$(mktemp)
for class in UpdaterTests ValriTecLinkTests ISIMRulesTests ISIMJobTests HostJobTests XmppTests IcqTests CyvotraTests; do
    dotnet test Tests.csproj --no-build --filter "FullyQualifiedName~$class" | tee -a "$log"
    [ "${PIPESTATUS[0]}" = 0 ] || failed=$((failed + 1))
done
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\1 \2/p' "$log" |
    awk '{ f += $1; p += $2 } END { print p " passed, " f " failed" }'
rm -f "$log"
exit $failed
