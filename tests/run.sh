#!/usr/bin/env bash
# Builds everything and runs each test class in a test host of its own: ISIM keeps its state in statics and
# Mono's Windows Forms in its one UI thread, so a class that exits ISIM must not take the next one with it.
cd "$(dirname "$0")"
dotnet build Tests.csproj || exit 1
failed=0
for class in UpdaterTests ValriTecLinkTests ISIMRulesTests ISIMJobTests HostJobTests XmppTests IcqTests CyvotraTests; do
    dotnet test Tests.csproj --no-build --filter "FullyQualifiedName~$class" || failed=$((failed + 1))
done
echo "test classes failed: $failed"
exit $failed
