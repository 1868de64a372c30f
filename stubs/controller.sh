#!/usr/bin/env bash
# Starts the laser controller stand-in (Controller/, not the real device) behind a pseudo-terminal
# linked at PORT, which SerialPort.GetPortNames lists when it is /dev/ttyUSB<n>. Builds the
# stand-in and bin/ptyioctl.so (the modem-line shim that the forms need under LD_PRELOAD) first.
# Usage: stubs/controller.sh dx|v1|v2 /dev/ttyUSB<n> [options of Controller/Program.cs]
#        stubs/controller.sh build    (only builds)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
exe=$here/bin/Controller.exe
if [ ! -f "$exe" ] || [ "$here/Controller/Program.cs" -nt "$exe" ]; then
  dotnet build "$here/Controller/Controller.csproj" -o "$here/bin" -v q -nologo >&2
fi
if [ ! -f "$here/bin/ptyioctl.so" ] || [ "$here/ptyioctl.c" -nt "$here/bin/ptyioctl.so" ]; then
  cc -shared -fPIC -o "$here/bin/ptyioctl.so" "$here/ptyioctl.c" -ldl
fi
case "${1:-} ${2:-}" in
  "build ") exit 0 ;;
  dx\ /dev/ttyUSB* | v1\ /dev/ttyUSB* | v2\ /dev/ttyUSB*) ;;
  *) echo "usage: $0 dx|v1|v2 /dev/ttyUSB<n> [options] | $0 build" >&2; exit 2 ;;
esac
mode=$1 port=$2
shift 2
options=$*
exec socat PTY,link="$port",raw,echo=0 EXEC:"mono $exe $mode ${options//,/\\,}"
