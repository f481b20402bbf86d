#!/usr/bin/env bash
# Builds the program and the reader stand-in, starts the stand-in (options as ReaderStub.cs lists
# them, e.g. --format 34), waits for its "ready" and starts the program against it with the shim
# loaded. Closing the program stops the stand-in.
set -eu
cd "$(dirname "$0")/.."
source stubs/setup.sh
dotnet build src
dotnet build stubs
coproc READER { mono stubs/bin/Debug/net48/ReaderStub.exe "$@"; }
read -r ready <&"${READER[0]}"
mono src/bin/Debug/net48/WiegandSetting.exe
eval "exec ${READER[1]}>&-"
wait "$READER_PID"
