#!/usr/bin/env bash
# Starts the game: builds, exports the sheets to data files, starts the game server stand-in on
# 127.0.0.1 (ports from CalnoLia/client.settings), then runs the player on the first scene.
# Type the player's commands on standard input (send, open, wait, show, quit).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_ENV_OPTIONS="${MONO_ENV_OPTIONS:-}"
for strProject in GameDataCommon/Exporter/Exporter.csproj CalnoLia/Assembly-CSharp.csproj stubs/Player/Player.csproj stubs/GameServer/GameServer.csproj
do
	dotnet build "$strProject" -nologo -v quiet -o build/bin >&2
done
mono build/bin/SheetExporter.exe GameDataCommon/sheets build/data >&2

mono build/bin/GameServer.exe CalnoLia/client.settings >build/server.log 2>&1 &
iServerPid=$!
trap 'kill $iServerPid 2>/dev/null || true' EXIT
iPort=$(sed -n 's/^server_url=.*:\([0-9]*\).*/\1/p' CalnoLia/client.settings)
for i in $(seq 1 100)
do
	(exec 3<>"/dev/tcp/127.0.0.1/$iPort") 2>/dev/null && break
	kill -0 $iServerPid 2>/dev/null || { cat build/server.log >&2; exit 1; }
	sleep 0.1
done

mono build/bin/Player.exe CalnoLia --persistent build/persistent
