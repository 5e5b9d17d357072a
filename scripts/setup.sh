#!/bin/bash
# Installs Debian's Mono, Xvfb and xauth where missing, then installs, starts and loads the
# database (scripts/db.sh).
set -e
cd "$(dirname "$0")/.."
missing=""
command -v mono >/dev/null || missing="$missing mono-devel"
command -v xvfb-run >/dev/null || missing="$missing xvfb"
command -v xauth >/dev/null || missing="$missing xauth"
if [ -n "$missing" ]; then
	apt-get update -qq >/dev/null
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
bash scripts/db.sh
