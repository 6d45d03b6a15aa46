#!/usr/bin/env python3
"""Stands in for the ICQ servers: logins, contact lists, presence, messages and typing notices relayed between the
sessions connected at once. Accounts come from accounts.txt beside this file (uin:password:nickname:contact,contact).

usage: icq_server.py [[HOST:]PORT] [ACCOUNTS_FILE]      (default 127.0.0.1:5190, accounts.txt)

Line protocol: UTF-8, one command per line ending in \\n, fields split by single spaces, the last field takes the rest
of the line.
  client -> server                  server -> client
  LOGIN <uin> <password>            CONTACT <uin> <nickname> for each contact-list entry, then OK, then
                                    STATUS <uin> <status> for each listed contact connected now;
                                    or FAIL (unknown UIN or wrong password) and the server closes the link
  STATUS <status>                   STATUS <uin> <status> to every session whose contact list holds <uin>
  MSG <uin> <text>                  MSG <from-uin> <text> to every session of <uin> (dropped when none)
  TYPING <uin> <Composing|Finished> TYPING <from-uin> <notice> to every session of <uin>
  (link closed)                     STATUS <uin> Offline, as above, when the last session of <uin> goes
<status> is Offline, Online, FreeForChat, Away, Privacy, Invisible, DND or Occupied; Invisible and Privacy are shown
to others as Offline. <text> escapes \\ as \\\\, line feed as \\n, carriage return as \\r; the server relays it as is.
"""
import os, socketserver, sys, threading

addr = sys.argv[1] if len(sys.argv) > 1 else "5190"
path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "accounts.txt")
accounts = {}  # uin -> (password, nickname, [contact uins])
for line in open(path, encoding="utf-8"):
    if line.strip() and not line.startswith("#"):
        uin, password, nick, contacts = (line.rstrip("\r\n").split(":", 3) + [""])[:4]
        accounts[uin] = (password, nick, [c for c in contacts.split(",") if c])
sessions, status, lock = {}, {}, threading.RLock()  # uin -> [handlers], uin -> shown status


class Handler(socketserver.StreamRequestHandler):
    def send(self, line):
        try:
            with self.wlock:
                self.wfile.write((line + "\n").encode("utf-8"))
        except OSError:
            pass

    def announce(self, shown):
        with lock:
            status[self.uin] = shown
            for uin, handlers in sessions.items():
                if self.uin in accounts[uin][2]:
                    for h in handlers:
                        h.send("STATUS %s %s" % (self.uin, shown))

    def handle(self):
        self.uin, self.wlock = None, threading.Lock()
        for raw in self.rfile:
            f = raw.decode("utf-8", "replace").rstrip("\r\n").split(" ", 2)
            if f[0] == "LOGIN" and self.uin is None:
                account = accounts.get(f[1]) if len(f) == 3 else None
                if account is None or account[0] != f[2]:
                    print("login refused:", f[1:2], flush=True)
                    self.send("FAIL")
                    return
                for c in account[2]:
                    self.send("CONTACT %s %s" % (c, accounts[c][1] if c in accounts else c))
                self.send("OK")
                with lock:
                    self.uin = f[1]
                    sessions.setdefault(self.uin, []).append(self)
                    for c in account[2]:
                        if c in sessions:
                            self.send("STATUS %s %s" % (c, status.get(c, "Offline")))
                print("login:", self.uin, flush=True)
            elif self.uin is None:
                return
            elif f[0] == "STATUS" and len(f) > 1:
                self.announce("Offline" if f[1] in ("Invisible", "Privacy") else f[1])
            elif f[0] in ("MSG", "TYPING") and len(f) == 3:
                with lock:
                    for h in sessions.get(f[1], []):
                        h.send("%s %s %s" % (f[0], self.uin, f[2]))

    def finish(self):
        with lock:
            if self.uin is not None:
                sessions[self.uin].remove(self)
                if not sessions[self.uin]:
                    del sessions[self.uin]
                    self.announce("Offline")
                print("logout:", self.uin, flush=True)
        super().finish()


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = daemon_threads = True


host, _, port = addr.rpartition(":")
server = Server((host or "127.0.0.1", int(port)), Handler)
print("ICQ server stand-in on %s:%s" % server.server_address, flush=True)
server.serve_forever()
