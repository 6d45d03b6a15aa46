#!/usr/bin/env python3
"""Stand-in for the mail server ISIM's bug report sends through (smtp.gmail.com:587, STARTTLS and AUTH).

usage: smtp_server.py CERT.pem KEY.pem MAILDIR [--port 587]
Speaks enough SMTP for one client at a time: EHLO, STARTTLS, AUTH PLAIN/LOGIN (any login is taken),
MAIL, RCPT, DATA, RSET, NOOP, QUIT. Each mail is written to MAILDIR as <n>.eml.
"""
import argparse, os, socket, ssl, threading

a = argparse.ArgumentParser()
a.add_argument("cert")
a.add_argument("key")
a.add_argument("maildir")
a.add_argument("--port", type=int, default=587)
args = a.parse_args()
os.makedirs(args.maildir, exist_ok=True)
tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(args.cert, args.key)
tls.minimum_version = ssl.TLSVersion.MINIMUM_SUPPORTED  # Mono's SmtpClient offers only TLS 1.0
tls.set_ciphers("DEFAULT:@SECLEVEL=0")


def serve(conn):
    f = conn.makefile("rwb")

    def say(line):
        f.write((line + "\r\n").encode())
        f.flush()

    say("220 localhost ESMTP stand-in")
    mail = None
    while True:
        line = f.readline().decode(errors="replace").rstrip("\r\n")
        if not line:
            return
        verb = line.split(" ")[0].upper()
        if verb in ("EHLO", "HELO"):
            say("250-localhost\r\n250-AUTH PLAIN LOGIN\r\n250-STARTTLS\r\n250 8BITMIME")
        elif verb == "STARTTLS":
            say("220 go ahead")
            conn = tls.wrap_socket(conn, server_side=True)
            f = conn.makefile("rwb")
        elif verb == "AUTH":
            if line.upper().startswith("AUTH LOGIN"):
                for prompt in ("VXNlcm5hbWU6", "UGFzc3dvcmQ6")[len(line.split()) - 2:]:
                    say("334 " + prompt)
                    f.readline()
            elif len(line.split()) == 2:
                say("334 ")
                f.readline()
            say("235 accepted")
        elif verb == "MAIL":
            mail = [line[10:].strip(), [], b""]
            say("250 ok")
        elif verb == "RCPT":
            mail[1].append(line[8:].strip())
            say("250 ok")
        elif verb == "DATA":
            say("354 end with .")
            body = b""
            while True:
                l = f.readline()
                if l in (b".\r\n", b".\n", b""):
                    break
                body += l[1:] if l.startswith(b"..") else l
            name = os.path.join(args.maildir, "%d.eml" % len(os.listdir(args.maildir)))
            with open(name, "wb") as out:
                out.write(("X-From: %s\r\nX-To: %s\r\n" % (mail[0], ",".join(mail[1]))).encode() + body)
            say("250 queued")
        elif verb == "QUIT":
            say("221 bye")
            return
        else:
            say("250 ok")


s = socket.socket()
s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
s.bind(("127.0.0.1", args.port))
s.listen(5)
while True:
    c, _ = s.accept()
    threading.Thread(target=lambda c=c: (serve(c), c.close()), daemon=True).start()
