#!/usr/bin/env bash
# create-db.sh SCHEMA.sql DBFILE [--fresh]: creates the Firebird database DBFILE on this machine's server from
# the schema script, if it is missing (or always, with --fresh). Firebird must be up (scripts/firebird-up.sh).
set -e
schema="$(readlink -f "$1")"; db="$2"
FB_PASSWORD="${FB_PASSWORD:-masterkey}"
if [ "$3" = "--fresh" ] && [ -f "$db" ]; then
  echo "drop database;" | isql-fb -q -user SYSDBA -password "$FB_PASSWORD" "localhost:$db" || rm -f "$db"
fi
if [ ! -f "$db" ]; then
  echo "create database 'localhost:$db' user 'SYSDBA' password '$FB_PASSWORD' page_size 8192 default character set UTF8;" | isql-fb -q
  isql-fb -q -bail -user SYSDBA -password "$FB_PASSWORD" -i "$schema" "localhost:$db"
fi
