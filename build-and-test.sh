#!/usr/bin/env bash
# Installs what the build and the tests need (Debian packages), builds the solution and runs the tests
# under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need
fi
export MONO_IOMAP=all
dotnet build DaldaDex.sln -c Release -v q -clp:ErrorsOnly -nologo
xvfb-run -a dotnet test DaldaDex.sln -c Release --no-build -nologo
