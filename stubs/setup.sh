# Sourced by tests/run.sh and stubs/start.sh: installs what the program, its tests and the reader
# stand-in need (Mono, Xvfb, socat, gcc from Debian), builds the serial-line shim, and sets
# DISPLAY (a new Xvfb on a free display where none is set) and LD_PRELOAD for the commands that follow.
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v socat >/dev/null || ! command -v gcc >/dev/null; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb socat gcc || return 1
fi
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
mkdir -p "$stubs/bin"
gcc -shared -fPIC -o "$stubs/bin/serialshim.so" "$stubs/serialshim.c" -ldl || return 1
export LD_PRELOAD="$stubs/bin/serialshim.so"
if [ -z "${DISPLAY:-}" ]; then
    # Xvfb takes the first free display and writes its number once it accepts clients.
    display=$(mktemp)
    Xvfb -displayfd 3 3>"$display" >/dev/null 2>&1 &
    for _ in $(seq 100); do [ -s "$display" ] && break; sleep 0.1; done
    [ -s "$display" ] || { echo "Xvfb did not start" >&2; return 1; }
    export DISPLAY=:$(cat "$display")
fi
