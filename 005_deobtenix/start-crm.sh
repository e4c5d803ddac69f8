#!/bin/sh
# Starts the S.T.O.R.E. CRM: PostgreSQL running, base schema loaded, database.xml beside the exe,
# then the program (under Xvfb when no display is set).
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="${CRM_OUT:-$here/bin/Debug/net48}"
[ -f "$out/deobtenix.exe" ] || dotnet build "$here/deobtenix.csproj"
pg_ctlcluster 15 main start 2>/dev/null || true
sh "$here/db/load.sh"
[ -f "$out/database.xml" ] || cp "$here/database.xml" "$out/database.xml"
cd "$out"
# the program reads and writes dates in the German form (TT.MM.JJJJ)
export LANG=de_DE.UTF-8 LC_ALL=de_DE.UTF-8 MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
  exec mono deobtenix.exe
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono deobtenix.exe
fi
