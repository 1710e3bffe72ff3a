#!/bin/bash
# Starts SMSSend (the Modbus parser) under Mono. socat makes a pty pair: one end is linked as
# COM<ComPort> ([DSA] of ComConfig.ini) in the program's folder, the other is the bus of the
# stand-in Modbus sensors (stubs/ModbusSensor), which answer with the register values given here.
# Usage: ./start.sh <address>=<v0>,<v1>,... [...]      e.g. ./start.sh 1=253,612 2=240,700
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo src/SMSSend.csproj
dotnet build -v q -nologo stubs/ModbusSensor/ModbusSensor.csproj
cd src/bin/Debug/net48
PORT=$(sed -n '/^\[DSA\]/,/^\[/s/^ComPort=\([0-9]*\).*/\1/Ip' ComConfig.ini)
rm -f COM$PORT sensor-bus
socat pty,raw,echo=0,link=COM$PORT pty,raw,echo=0,link=sensor-bus &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
while [ ! -e sensor-bus ] || [ ! -e COM$PORT ]; do sleep 0.1; done
mono ../../../../stubs/ModbusSensor/bin/Debug/net48/ModbusSensor.exe sensor-bus "$@" &
if [ -n "$DISPLAY" ]; then mono SMSSend.exe; else xvfb-run -a mono SMSSend.exe; fi
