#!/usr/bin/env bash
# Installs what the tests need (stubs/setup.sh) and runs them under Mono and Xvfb.
set -eu
cd "$(dirname "$0")/.."
source stubs/setup.sh
dotnet test tests
