#!/usr/bin/env bash
# Builds every project and runs the tests under Mono; installs what is missing first (needs root).
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-devel)
if ((${#need[@]})); then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}"
fi
dotnet build nswt.slnx
dotnet test tests/tests.csproj --no-build
