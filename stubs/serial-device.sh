#!/bin/sh
# Stand-in for a serial device: these machines have none. With a COMn first, socat makes a pty
# pair in the working folder, COMn (the port the program opens; Mono opens a port name as a path)
# and COMn.peer (the device's end: what is written there arrives at COMn and the other way round).
# The command after it runs with stubs/modemlines.so preloaded, built here with gcc, so that
# SerialPort.Open, DtrEnable and RtsEnable work on the pty. Usage: serial-device.sh [COMn] command...
stubs=$(cd "$(dirname "$0")" && pwd)
[ "$stubs/modemlines.so" -nt "$stubs/modemlines.c" ] ||
  gcc -shared -fPIC -o "$stubs/modemlines.so" "$stubs/modemlines.c" -ldl || exit 1
case "$1" in
  COM*)
    socat pty,raw,echo=0,link="$1" pty,raw,echo=0,link="$1.peer" &
    socat=$!
    trap 'kill $socat 2>/dev/null' EXIT
    while [ ! -e "$1.peer" ]; do kill -0 $socat 2>/dev/null || exit 1; sleep 0.1; done
    echo "serial device: $1, the device's end is $PWD/$1.peer" >&2
    shift;;
esac
LD_PRELOAD="$stubs/modemlines.so${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
