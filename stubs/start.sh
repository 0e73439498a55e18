#!/bin/sh
# Starts restartexplorer under Mono, passing the arguments on, after prepare.sh has set up what
# Windows has and this host lacks. Mono names a process after its executable file, so the runtime
# runs from a copy named restartexplorer, as Windows names the process after restartexplorer.exe:
# Form1's check for a copy that is already running then finds it.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
. "$stubs/prepare.sh"
dotnet build "$stubs/../src" -nologo -v q >&2
[ -x "$stubs/bin/restartexplorer" ] || cp "$(readlink -f "$(command -v mono)")" "$stubs/bin/restartexplorer"
exec "$stubs/bin/restartexplorer" "$stubs/../src/bin/Debug/net48/restartexplorer.exe" "$@"
