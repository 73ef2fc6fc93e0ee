#!/usr/bin/env bash
# Starts the program beside the box stand-in (stubs/fbc_box.py); options go to the stand-in.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ttyshim.so stubs/ttyshim.c -ldl
dotnet build src --nologo -v q
python3 stubs/fbc_box.py "$@" &
box=$!
trap 'kill $box' EXIT
sleep 1
MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ttyshim.so mono src/bin/Debug/net48/LorviNo.exe
