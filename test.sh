#!/bin/bash
# Builds the solution, starts what the tests need, runs every test and stops what it started.
set -eo pipefail
cd "$(dirname "$0")"
exec 9>/tmp/agendacomercial.lock
flock 9
dotnet build -nologo -v q AgendaComercial.sln
export AGENDA_DB_DIR=$(mktemp -d) AGENDA_EXCHANGE_DIR=$(mktemp -d) AGENDA_NO_BUILD=1
trap './run.sh masters-stop; ./run.sh stop-db; rm -rf "$AGENDA_DB_DIR" "$AGENDA_EXCHANGE_DIR"' EXIT
./run.sh db
./run.sh printer
./run.sh masters-start
# the services' test logs (tests/App.config) start empty: SenderTests counts lines by change id, and ids restart with the database
rm -rf /tmp/agendacomercial-tests
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll -noshadow | tee "$AGENDA_DB_DIR/out" || failed=1
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$AGENDA_DB_DIR/out" | awk -F'[:,] *' '{print $2-$4-$6-$8 " passed, " $4+$6 " failed, " $8 " skipped"}'
exit ${failed:-0}
