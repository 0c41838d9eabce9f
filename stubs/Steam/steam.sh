#!/bin/sh
# Stand-in for the Steam client program (the app's Steam folder setting points at this folder). It logs in as
# the user that config/loginusers.vdf marks MostRecent and records each start in starts.log: the user, its
# offline-mode flag and the arguments (a "steam://friends/status/..." argument sets the friends status). It then
# runs until "steam.sh -shutdown", which stops it, waits for it to end and records "shutdown".
exec </dev/null >/dev/null 2>&1
cd "$(dirname "$0")" || exit 1
if [ "$1" = "-shutdown" ]; then
    if [ -f steam.pid ]; then
        pid=$(cat steam.pid)
        kill "$pid" 2>/dev/null
        while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
    fi
    echo "shutdown" >> starts.log
    exit 0
fi
login=$(awk -F'"' '
    $2 == "AccountName" { name = $4 } $2 == "MostRecent" { recent = $4 } $2 == "WantsOfflineMode" { offline = $4 }
    /^\t}/ { if (recent == "1") print name, offline + 0; name = ""; recent = ""; offline = "" }' config/loginusers.vdf)
echo "start user=${login% *} offline=${login#* } args=$*" >> starts.log
echo $$ > steam.pid
trap 'kill $!; rm -f steam.pid; exit 0' TERM INT
sleep 86400 &
wait
