#!/bin/bash
# Stands in for the Facebook chat and Google Talk servers: starts Debian's prosody in the background on
# 127.0.0.1:${ISIM_XMPP_PORT:-5222} with prosody.cfg.lua and creates the test accounts
# alice/alicepass and bob/bobpass on chat.facebook.com and gmail.com.
# Data, log and pid file go to ${ISIM_PROSODY_DATA:-/tmp/isim-prosody}; stop it with
#   kill $(cat ${ISIM_PROSODY_DATA:-/tmp/isim-prosody}/prosody.pid)
set -e
export ISIM_PROSODY_DIR="$(cd "$(dirname "$0")" && pwd)"
export ISIM_PROSODY_DATA="${ISIM_PROSODY_DATA:-/tmp/isim-prosody}"
config="$ISIM_PROSODY_DIR/prosody.cfg.lua"
mkdir -p "$ISIM_PROSODY_DATA"
for host in chat.facebook.com gmail.com; do
    prosodyctl --config "$config" register alice "$host" alicepass
    prosodyctl --config "$config" register bob "$host" bobpass
done
prosody --config "$config" -D
for i in $(seq 50); do
    if (echo > /dev/tcp/127.0.0.1/${ISIM_XMPP_PORT:-5222}) 2>/dev/null; then exit 0; fi
    sleep 0.2
done
echo "prosody did not start, see $ISIM_PROSODY_DATA/prosody.log" >&2
exit 1
