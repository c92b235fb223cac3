#!/bin/bash
# Builds the native stand-ins into stubs/native/build, under the names Mono looks for.
set -e
cd "$(dirname "$0")"
mkdir -p build
for lib in GTVideoInfo_x64 GTV2AConverter_x64; do
    gcc -O2 -shared -fPIC -o build/lib$lib.so gtmedia.c -lm -lpthread
done
# One library under three names, so GetLastError reads what RegisterHotKey set.
gcc -O2 -shared -fPIC -o build/libkernel32.so winapi.c -lpthread
ln -sf libkernel32.so build/libshell32.so
ln -sf libkernel32.so build/libuser32.so
for lib in GTMachineCode GTMachineCode_x64; do
    gcc -O2 -shared -fPIC -o build/lib$lib.so machinecode.c
done
