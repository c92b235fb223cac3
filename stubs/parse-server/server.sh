#!/bin/bash
# Starts or stops the stand-in cloud: PostgreSQL (its v2aconverter database is made on first
# start) and parse-server on 127.0.0.1:1337. Usage: server.sh start | stop
set -e
cd "$(dirname "$0")"
PORT=${PARSE_PORT:-1337}
PIDFILE=/tmp/v2a-parse-server.pid

case "$1" in
start)
    pg_ctlcluster 15 main start 2>/dev/null || true
    for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
    su postgres -c "psql -qtAc \"SELECT 1 FROM pg_roles WHERE rolname='v2a'\"" | grep -q 1 \
        || su postgres -c "psql -qc \"CREATE ROLE v2a LOGIN PASSWORD 'v2a'\""
    su postgres -c "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname='v2aconverter'\"" | grep -q 1 \
        || su postgres -c "createdb -O v2a v2aconverter"
    if [ -f $PIDFILE ] && kill -0 "$(cat $PIDFILE)" 2>/dev/null; then exit 0; fi
    nohup node index.js > /tmp/v2a-parse-server.log 2>&1 &
    echo $! > $PIDFILE
    for i in $(seq 60); do
        grep -q "ready at" /tmp/v2a-parse-server.log && exit 0
        kill -0 "$(cat $PIDFILE)" 2>/dev/null || break
        sleep 1
    done
    cat /tmp/v2a-parse-server.log >&2
    exit 1
    ;;
stop)
    [ -f $PIDFILE ] && kill "$(cat $PIDFILE)" 2>/dev/null || true
    rm -f $PIDFILE
    pg_ctlcluster 15 main stop 2>/dev/null || true
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
