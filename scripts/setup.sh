#!/usr/bin/env bash
# Installs what the build, the tests and the program need and this machine lacks (Debian packages).
set -e
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
[ -x /usr/sbin/firebird ] || need+=(firebird3.0-server)
command -v isql-fb >/dev/null || need+=(firebird3.0-utils)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
