#!/bin/bash
# Builds the program and starts it under Mono against the device stand-in, stubs/gate_device.py,
# plugged in the working directory run/. Arguments go to the device stand-in (see
# python3 stubs/gate_device.py --help). Each line typed here is a remote's code, pressed on the
# device. Closing the window unplugs the device.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptymodem.so stubs/ptymodem.c -ldl
dotnet build src -o out -nologo -v q
mkdir -p run
cd run
exec 3<&0
python3 ../stubs/gate_device.py "$@" <&3 &
trap "kill $!" EXIT
export LD_PRELOAD=$PWD/../stubs/ptymodem.so
if [ -n "$DISPLAY" ]; then mono ../out/Gate.exe; else xvfb-run -a mono ../out/Gate.exe; fi
