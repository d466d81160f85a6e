#!/bin/bash
# The README's start command: builds, starts the stand-ins for the server and the GPS receiver,
# points the InternetAddress and ITSHFBCPath settings of the exe.config at them and at the engine
# stand-in, and runs the program under Mono. Settings through the environment:
#   WAW_PORT (8040), SUN_VALUE (120), SUN_UNIT (SSN), GPS_PORT (/dev/ttyUSB0), GPS_LAT, GPS_LON
set -e
export LANG=${LANG:-C.UTF-8}
cd "$(dirname "$0")/.."
root=$PWD
port=${WAW_PORT:-8040}
gpsport=${GPS_PORT:-/dev/ttyUSB0}
dotnet build WAW.sln -nologo -v q
gcc -shared -fPIC -o stubs/Gps/ptyioctl.so stubs/Gps/ptyioctl.c -ldl
config=src/bin/Debug/net48/WAW.exe.config
perl -0pi -e 's#(name="InternetAddress"[^>]*>\s*<value>)[^<]*#${1}http://localhost:'"$port"'/#; s#(name="ITSHFBCPath"[^>]*>\s*<value>)[^<]*#${1}'"$root"'/stubs/itshfbc/#' $config
mono stubs/Server/bin/Debug/net48/Server.exe "http://localhost:$port/" "${SUN_VALUE:-120}" "${SUN_UNIT:-SSN}" "$root/stubs/reports.txt" &
server=$!
socat PTY,link=$gpsport,raw,echo=0 EXEC:"mono $root/stubs/Gps/bin/Debug/net48/Gps.exe ${GPS_LAT:-53.5511} ${GPS_LON:-9.9937} 5/60/45/40 12/30/200/25 17/10/300/12 24/45/120/30 29/20/250/5" &
gps=$!
trap 'kill $server $gps 2>/dev/null' EXIT
sleep 1
cd src/bin/Debug/net48
MONO_IOMAP=all LD_PRELOAD=$root/stubs/Gps/ptyioctl.so mono WAW.exe
