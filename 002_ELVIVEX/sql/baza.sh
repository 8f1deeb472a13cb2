#!/bin/sh
# Local PostgreSQL 15 cluster with the ELVIVEX database.
#
#   baza.sh [start] [folder] [port]   make the cluster in folder (default /tmp/elvivex-pg) if it
#                                     is not there yet and load the SQL files beside this script
#                                     in order; then start it on 127.0.0.1:port (default 5432)
#   baza.sh stop [folder]             stop it
#
# The program logs in over TCP with a password (database "ELVIVEX_test", user "TEST_USER",
# password test_password); the list of databases is read from "ELVIVEX_start" as popis_baza,
# admitted without a password on 127.0.0.1. The cluster's superuser is postgres; it connects only through the
# socket inside the folder. PostgreSQL does not run as root: then the cluster belongs to user
# postgres. To start afresh (also after a failed load), stop it and delete the folder.
set -e

rad=start
case "$1" in start|stop) rad=$1; shift ;; esac
mapa=${1:-/tmp/elvivex-pg}
port=${2:-5432}
case "$mapa" in /*) ;; *) mapa=$(pwd)/$mapa ;; esac
sql=$(cd "$(dirname "$0")" && pwd)
cd /
bin=/usr/lib/postgresql/15/bin
[ -x "$bin/initdb" ] || bin=$(dirname "$(command -v initdb)")

kao_vlasnik() {
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

if [ "$rad" = stop ]; then
    kao_vlasnik "$bin/pg_ctl" -D "$mapa" -m fast -w stop
    exit 0
fi

novo=
if [ ! -f "$mapa/PG_VERSION" ]; then
    mkdir -p "$mapa"
    [ "$(id -u)" = 0 ] && chown postgres: "$mapa"
    kao_vlasnik "$bin/initdb" -D "$mapa" -U postgres -E UTF8 --locale=C \
        --auth-local=trust --auth-host=scram-sha-256 >/dev/null
    # popis_baza reads the list of databases (ELVIVEX_start) with the code's placeholder
    # password: on loopback it is admitted to that database alone, without a password.
    kao_vlasnik sed -i '1i host "ELVIVEX_start" popis_baza 127.0.0.1/32 trust' "$mapa/pg_hba.conf"
    novo=1
fi

kao_vlasnik "$bin/pg_ctl" -D "$mapa" status >/dev/null ||
    kao_vlasnik "$bin/pg_ctl" -D "$mapa" -l "$mapa/postgresql.log" -w start \
        -o "-c listen_addresses=127.0.0.1 -p $port -k $mapa"

if [ -n "$novo" ]; then
    # The first file makes the roles and the database, so it runs in database postgres.
    baza=postgres
    for f in "$sql"/[0-9]*.sql; do
        echo "$(basename "$f")"
        kao_vlasnik "$bin/psql" -X -q -v ON_ERROR_STOP=1 -h "$mapa" -p "$port" -U postgres \
            -d "$baza" <"$f" >/dev/null
        baza=ELVIVEX_test
    done
fi
