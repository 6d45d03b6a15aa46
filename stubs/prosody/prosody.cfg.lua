-- Stands in for the Facebook chat and Google Talk servers: Debian's prosody on loopback, for ISIM's XmppClass.
-- start.sh exports ISIM_PROSODY_DIR (this folder) and ISIM_PROSODY_DATA (a writable folder for accounts, pid, log).
local data = ENV_ISIM_PROSODY_DATA or "/tmp/isim-prosody"

run_as_root = true -- a throwaway test server, started by root in CI
data_path = data
pidfile = data .. "/prosody.pid"
certificates = data -- no TLS on loopback; keeps prosody from looking for a certs folder
log = { { levels = { min = "info" }, to = "file", filename = data .. "/prosody.log" } }
plugin_paths = { ENV_ISIM_PROSODY_DIR }

c2s_interfaces = { "127.0.0.1" }
c2s_ports = { tonumber(ENV_ISIM_XMPP_PORT) or 5222 }
c2s_require_encryption = false
allow_unencrypted_plain_auth = true
authentication = "internal_hashed"

modules_enabled = { "roster", "saslauth", "vcard", "vcard_fulljid", "posix" }
modules_disabled = { "s2s" }

VirtualHost "chat.facebook.com" -- Facebook logins (ProtocolsForm adds "@chat.facebook.com")
VirtualHost "gmail.com" -- Google Talk logins
