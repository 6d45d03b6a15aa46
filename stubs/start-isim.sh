#!/bin/bash
# Starts ISIM (build/ISIM.exe under Mono) with the stand-ins for what it talks to on Windows and the Internet:
# Mono's registry (stubs/win32), the update server (stubs/update-server on port 80 serving version
# $ISIM_UPDATE_VERSION, default 1.1.0.0, and a small setup program), the mail server (stubs/smtp on port 587, mails
# written to $ISIM_RUN/mail), the XMPP servers (stubs/prosody) and the ICQ server (stubs/IcqServer).
# As root it points updates.example and smtp.gmail.com at 127.0.0.1 in /etc/hosts. The mail server's certificate
# (CN smtp.gmail.com) is made in $ISIM_RUN (default /tmp/isim-run) and put in Mono's user trust store.
# Run it under X, e.g.  xvfb-run -a bash stubs/start-isim.sh
set -e
cd "$(dirname "$0")/.."
run="${ISIM_RUN:-/tmp/isim-run}"
up() { (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
dotnet build ISIM.sln
eval "$(bash stubs/win32/seed-registry.sh)"
export PATH="$PWD/stubs/win32:$PATH" # explorer.exe (History in the chat tab menu)
if [ "$(id -u)" = 0 ] && ! grep -q "updates.example smtp.gmail.com" /etc/hosts; then
    echo "127.0.0.1 updates.example smtp.gmail.com" >> /etc/hosts
fi
mkdir -p "$run"
[ -f "$run/smtp.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=smtp.gmail.com \
    -addext subjectAltName=DNS:smtp.gmail.com -keyout "$run/smtp.key" -out "$run/smtp.pem" 2>/dev/null
trust="${XDG_CONFIG_HOME:-$HOME/.config}/.mono/new-certs/Trust" # Mono's user trust store, one PEM per subject hash
mkdir -p "$trust" && cp "$run/smtp.pem" "$trust/$(openssl x509 -hash -noout -in "$run/smtp.pem").0"
if [ ! -f "$run/ISIMSetup.exe" ]; then
    echo 'class S { static void Main() { System.Console.WriteLine("ISIM setup stand-in ran"); } }' > "$run/setup.cs"
    mcs -out:"$run/ISIMSetup.exe" "$run/setup.cs" >/dev/null
fi
up 80 || python3 stubs/update-server/update_server.py "${ISIM_UPDATE_VERSION:-1.1.0.0}" "$run/ISIMSetup.exe" --port 80 2>> "$run/update-server.log" &
up 587 || python3 stubs/smtp/smtp_server.py "$run/smtp.pem" "$run/smtp.key" "$run/mail" --port 587 2>> "$run/smtp.log" &
export ISIM_XMPP_HOST=127.0.0.1
up "${ISIM_XMPP_PORT:-5222}" || bash stubs/prosody/start.sh
if [ -f stubs/IcqServer/icq_server.py ] && ! up "${ISIM_ICQ_PORT:-5190}"; then
    python3 stubs/IcqServer/icq_server.py "${ISIM_ICQ_PORT:-5190}" 2>> "$run/icq-server.log" &
fi
cd "${ISIM_OUT:-build}"
exec mono ISIM.exe
