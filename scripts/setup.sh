#!/bin/bash
# Installs what building, testing and running need, and builds the stand-ins in stubs/.
set -e
cd "$(dirname "$0")/.."
need=""
for pkg in mono-complete xvfb xauth ffmpeg sox libsox-fmt-all libopencore-amrnb0 postgresql gcc; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
# Node.js and npm may come with the machine rather than from Debian.
command -v node >/dev/null || need="$need nodejs"
command -v npm >/dev/null || need="$need npm"
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
stubs/native/build.sh
(cd stubs/parse-server && npm install --no-audit --no-fund --loglevel=error)
