#!/bin/sh
# Starts restartexplorer under Mono, passing the arguments on, after prepare.sh has set up what
# Windows has and this host lacks.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
. "$stubs/prepare.sh"
dotnet build "$stubs/../src" -nologo -v q >&2
exec mono "$stubs/../src/bin/Debug/net48/restartexplorer.exe" "$@"
