#!/usr/bin/env bash
# Installs what the tests need (stubs/setup.sh) and runs them under Mono and Xvfb.
set -eu
cd "$(dirname "$0")/.."
unset DISPLAY # the tests run on a display of their own
source stubs/setup.sh
dotnet test tests
