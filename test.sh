#!/bin/bash
# Builds the service and its tests, starts the service as serve.sh does, runs the tests against
# it and stops the service again.
set -e
cd "$(dirname "$0")"
dotnet build src/SolbeVel.csproj
dotnet build tests/SolbeVel.Tests.csproj
./serve.sh &
SERVE=$!
trap 'RC=$?; kill $SERVE 2>/dev/null; wait $SERVE || true; exit $RC' EXIT
for i in $(seq 120); do
    curl -sf -o /dev/null "http://127.0.0.1:8080/SolbeVelService.asmx?wsdl" && break
    sleep 1
done
dotnet test tests/SolbeVel.Tests.csproj --no-build
