#!/usr/bin/env bash
# Builds and starts RadiationMeter with the stand-ins for the meter and its cable: a socat pty
# pair in the exe's folder, COM3 for the program and meter for whoever plays the meter
# (bytes written to meter arrive at COM3), and libptyioctl.so, which lets Mono open a pty.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$top/src/RadiationMeter/RadiationMeter.csproj" -nologo -v q
cd "$top/src/RadiationMeter/bin/Debug/net48"
socat pty,raw,echo=0,link=COM3 pty,raw,echo=0,link=meter &
socat_pid=$!
trap 'kill $socat_pid' EXIT
while [ ! -e COM3 ]; do sleep 0.1; done
LD_PRELOAD="$PWD/libptyioctl.so" mono RadiationMeter.exe
