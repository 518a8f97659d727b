#!/usr/bin/env bash
# Builds everything and runs all tests; installs with apt-get what a fresh machine lacks.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth >/dev/null
fi
xvfb-run -a dotnet test MasterTables.slnx
