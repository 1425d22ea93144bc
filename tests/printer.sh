#!/usr/bin/env bash
# A private CUPS server whose default printer "reports" writes each job to DIR/out/job<N>.prn, for
# the printing test. Needs cups-daemon (and ghostscript + poppler-utils to read the jobs back).
#   eval "$(bash tests/printer.sh start [DIR])"   starts it and prints the CUPS_SERVER export
#   bash tests/printer.sh stop [DIR]              stops it
set -euo pipefail
dir="${2:-/tmp/lt-printer}"
if [ "${1:-start}" = stop ]; then
    [ -f "$dir/cupsd.pid" ] && kill "$(cat "$dir/cupsd.pid")" 2>/dev/null || true
    exit 0
fi
mkdir -p "$dir"/{conf/ppd,spool,tmp,cache,state,log,out,bin/backend}
# Jobs of an earlier server in DIR go: a new server may number its jobs from 1 again, and the test
# knows a job by its new file name.
rm -f "$dir"/out/*
chmod 777 "$dir/tmp" "$dir/out"
for d in /usr/lib/cups/*; do [ "$(basename "$d")" = backend ] || ln -sfn "$d" "$dir/bin/"; done
cat > "$dir/bin/backend/tofile" <<'EOF'
#!/bin/sh
# CUPS backend: device URI tofile:/folder; each job is written there as job<N>.prn, whole (it is
# written beside the folder first and then moved in).
[ $# -eq 0 ] && { echo 'direct tofile "Unknown" "Print to a file"'; exit 0; }
out="${DEVICE_URI#tofile:}"
if [ $# -ge 6 ]; then cat "$6"; else cat; fi > "$out/../tmp/job$1.prn" && mv "$out/../tmp/job$1.prn" "$out/job$1.prn"
EOF
chmod 700 "$dir/bin/backend/tofile"
cat > "$dir/conf/cupsd.conf" <<EOF
Listen $dir/cups.sock
<Location />
  Order allow,deny
  Allow all
</Location>
EOF
cat > "$dir/conf/cups-files.conf" <<EOF
ServerRoot $dir/conf
ServerBin $dir/bin
RequestRoot $dir/spool
TempDir $dir/tmp
CacheDir $dir/cache
StateDir $dir/state
AccessLog $dir/log/access_log
ErrorLog $dir/log/error_log
PageLog $dir/log/page_log
EOF
/usr/sbin/cupsd -f -c "$dir/conf/cupsd.conf" -s "$dir/conf/cups-files.conf" </dev/null >/dev/null 2>&1 &
echo $! > "$dir/cupsd.pid"
export CUPS_SERVER="$dir/cups.sock"
for i in $(seq 50); do [ -S "$CUPS_SERVER" ] && break; sleep 0.1; done
lpadmin -p reports -E -v "tofile:$dir/out" 2>/dev/null
lpadmin -d reports
echo "export CUPS_SERVER=$CUPS_SERVER"
