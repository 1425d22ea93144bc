#!/usr/bin/env bash
# Local stand-ins for the servers the program names by host, so no run reaches an outside address:
#   FTP  updates.example   (program update, online game catalogue, store backups)  tests/ftpserver.py
#   HTTP packstats.example, ip-api.com (ticket-type defaults, the store's state)    stubs/lookup/
#   SMTP prihost=localhost:26 (e-mailed reports, kept as files in $LTS_SERVERS/mail/new)
# bash tests/servers.sh start|stop [ftp|http|smtp] [NAME=PASSWORD ...]
# start points the names at 127.0.0.1 in /etc/hosts (stop takes them out) and lays out the FTP folder
# $LTS_SERVERS/ftp: Program/Lottery System.msi (older than any build, so no update is offered),
# CAdatabase.txt (the catalogue of state CA); store backups go to <account>/, <account>/Tickets, <account>/PDF.
set -euo pipefail
cd "$(dirname "$0")/.."
dir="${LTS_SERVERS:-/srv/lts}"
py=/usr/bin/python3
hosts="updates.example packstats.example ip-api.com"
what="${2:-all}"
mkdir -p "$dir/run"

# /etc/hosts is rewritten in place (it may be a mount point, which sed -i cannot replace).
unhost() { local h; h="$(grep -v '# lts-servers$' /etc/hosts || true)"; printf '%s\n' "$h" >/etc/hosts; }

on() { [ "$what" = all ] || [ "$what" = "$1" ]; }

stop_one() {
    if [ -f "$dir/run/$1.pid" ]; then
        kill "$(cat "$dir/run/$1.pid")" 2>/dev/null || true
        rm -f "$dir/run/$1.pid"
    fi
}

start_one() {
    local name="$1" port="$2"; shift 2
    stop_one "$name"
    "$@" >"$dir/run/$name.log" 2>&1 &
    echo $! >"$dir/run/$name.pid"
    for _ in $(seq 50); do
        (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && return 0
        sleep 0.1
    done
    echo "$name did not start:" >&2; cat "$dir/run/$name.log" >&2; return 1
}

case "${1:-}" in
start)
    if [ "$what" = all ]; then
        unhost
        echo "127.0.0.1 $hosts # lts-servers" >>/etc/hosts
    fi
    if on ftp; then
        mkdir -p "$dir/ftp/Program"
        if [ ! -f "$dir/ftp/Program/Lottery System.msi" ]; then
            echo "installer stand-in" >"$dir/ftp/Program/Lottery System.msi"
            touch -d 2000-01-01 "$dir/ftp/Program/Lottery System.msi"
        fi
        [ -f "$dir/ftp/CAdatabase.txt" ] || printf '501\nGold Rush\n5\n0.05\n300\n502\nLucky Sevens\n10\n0.05\n150\n' >"$dir/ftp/CAdatabase.txt"
        start_one ftp 21 "$py" tests/ftpserver.py "$dir/ftp" src/GlobalResources.resx "${@:3}"
    fi
    if on http; then
        start_one http 80 "$py" -m http.server 80 --bind 127.0.0.1 --directory stubs/lookup
    fi
    if on smtp; then
        mkdir -p "$dir/mail/tmp" "$dir/mail/new" "$dir/mail/cur"
        start_one smtp 26 "$py" -m aiosmtpd -n -l 127.0.0.1:26 -c aiosmtpd.handlers.Mailbox "$dir/mail"
    fi
    ;;
stop)
    for s in ftp http smtp; do
        if on $s; then stop_one $s; fi
    done
    if [ "$what" = all ]; then unhost; fi
    ;;
*)
    echo "usage: $0 start|stop [ftp|http|smtp] [NAME=PASSWORD ...]" >&2; exit 2 ;;
esac
