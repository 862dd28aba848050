#!/bin/sh
# Builds the Win32 stand-in library (see win32.c) into the given folder, next to ZenraBex.exe: sh build.sh <outdir>
set -e
out="${1:-.}"
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -o "$out/libzenrabexwin32.so" "$(dirname "$0")/win32.c" -ldl
