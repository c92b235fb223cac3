#!/bin/bash
# Builds the native stand-ins into stubs/native/build, under the names Mono looks for.
set -e
cd "$(dirname "$0")"
mkdir -p build
for lib in GTVideoInfo_x64 GTV2AConverter_x64; do
    gcc -O2 -shared -fPIC -o build/lib$lib.so gtmedia.c -lm -lpthread
done
for lib in kernel32 shell32 user32; do
    gcc -O2 -shared -fPIC -o build/lib$lib.so winapi.c -lpthread
done
for lib in GTMachineCode GTMachineCode_x64; do
    gcc -O2 -shared -fPIC -o build/lib$lib.so machinecode.c
done
