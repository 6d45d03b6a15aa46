-- Part of the stand-in for the Facebook chat and Google Talk servers: ISIM asks for a contact's vCard at the
-- full JID its presence came from (Global.cs GetXmppContactAvatar); this answers such requests from the
-- account's stored vCard (mod_vcard) instead of passing them to the contact's client.
local jid_bare = require "util.jid".bare;

module:hook("iq/full", function(event)
	local stanza = event.stanza;
	if stanza.attr.type == "get" and stanza:get_child("vCard", "vcard-temp") then
		stanza.attr.to = jid_bare(stanza.attr.to);
		return module:fire_event("iq/bare/vcard-temp:vCard", event);
	end
end, 10);
