#!/usr/bin/env bash
# Starts the Firebird server on this machine (there is no systemd) and gives SYSDBA the password the
# program's settings and the tests use (FB_PASSWORD, default masterkey).
set -e
FB_PASSWORD="${FB_PASSWORD:-masterkey}"
if ! pgrep -x firebird >/dev/null; then
  mkdir -p /var/run/firebird/3.0 && chown firebird:firebird /var/run/firebird/3.0 2>/dev/null || true
  (cd / && su -s /bin/sh firebird -c /usr/sbin/firebird >/tmp/firebird.log 2>&1 &) || (/usr/sbin/firebird >/tmp/firebird.log 2>&1 &)
  for i in $(seq 1 30); do (echo > /dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 0.5; done
fi
. /etc/firebird/3.0/SYSDBA.password 2>/dev/null || true
if [ "${ISC_PASSWORD:-}" != "$FB_PASSWORD" ]; then
  scratch=/var/lib/firebird/3.0/data/setup.fdb
  [ -f "$scratch" ] || echo "create database 'localhost:$scratch' user 'SYSDBA' password '$ISC_PASSWORD';" | isql-fb -q
  echo "alter user SYSDBA password '$FB_PASSWORD';" | isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" "localhost:$scratch"
  sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$FB_PASSWORD\"/" /etc/firebird/3.0/SYSDBA.password
fi
