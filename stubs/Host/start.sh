#!/usr/bin/env bash
# Builds the host stand-in with the screen and starts it (written for this project). Run it under
# stubs/SqlServer/with-db.sh, which exports ConnectionString for the stand-in database.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
dotnet build "$here/Host.csproj" -v q --nologo
exec mono "$here/bin/Debug/net48/Host.exe" "$@"
