#!/usr/bin/env bash
# Builds and starts one of the programs: ./start.sh edgelocatie | ./start.sh conditie [TERMINAL@USERID [user [client]]]
# Without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
prog="${1:-conditie}"; shift || true
dotnet build conditiemeting.slnx -v:q -nologo
case "$prog" in
  edgelocatie) exe=edgelocatie/bin/Debug/net48/edgelocatie.exe ;;
  conditie) exe=conditie/bin/Debug/net48/conditie.exe; bash conditie/db/setup.sh ;;
  *) echo "usage: $0 edgelocatie|conditie [args]" >&2; exit 2 ;;
esac
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"
