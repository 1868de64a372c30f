#!/usr/bin/env bash
# Starts the laser controller stand-in (Controller/, not the real device) behind a pseudo-terminal
# linked at PORT, which SerialPort.GetPortNames lists when it is /dev/ttyUSB<n>. Builds the
# stand-in and ptyioctl.so (the modem-line shim that the forms need under LD_PRELOAD) when missing.
# Usage: stubs/controller.sh dx|v1|v2 /dev/ttyUSB<n> [options of Controller/Program.cs]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
mode=$1 port=$2
shift 2
exe=$here/bin/Controller.exe
if [ ! -f "$exe" ] || [ "$here/Controller/Program.cs" -nt "$exe" ]; then
  dotnet build "$here/Controller/Controller.csproj" -o "$here/bin" -v q -nologo >&2
fi
if [ ! -f "$here/bin/ptyioctl.so" ] || [ "$here/ptyioctl.c" -nt "$here/bin/ptyioctl.so" ]; then
  cc -shared -fPIC -o "$here/bin/ptyioctl.so" "$here/ptyioctl.c" -ldl
fi
exec socat PTY,link="$port",raw,echo=0 EXEC:"mono $exe $mode $*"
