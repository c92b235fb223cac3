#!/bin/bash
# Starts V2AConverter as a user runs it: the Release build under Mono, with the stand-ins from
# stubs/ (native libraries, and the cloud on 127.0.0.1:1337) and the program pointed at them.
# FLAVOR=JFY builds the JFY flavor. Needs a display: xvfb-run -a scripts/start.sh when headless.
set -e
cd "$(dirname "$0")/.."
dotnet build -c Release -v q -nologo -p:Flavor="${FLAVOR:-ZGZ}" V2AConverter/V2AConverter.csproj
stubs/native/build.sh
stubs/parse-server/server.sh start

# What an installer does, once: the data files in the program's config folder, and the server
# setting. A file already there is kept, so the user's choices in it survive.
config="${XDG_CONFIG_HOME:-$HOME/.config}/V2AConverter"
mkdir -p "$config"
for file in product.ini version.ini; do
    [ -e "$config/$file" ] || cp "V2AConverter/src/$file" "$config/"
done
grep -qs '^server_uri=' "$config/config_app.ini" || printf '[parse]\nserver_uri=http://127.0.0.1:1337/parse/\n' >> "$config/config_app.ini"

export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/native/build${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
mono V2AConverter/bin/Release/net48/V2AConverter.exe
