-- Part 003 (Telbetix.Eden.Algor.A1): what its tested backup and mail-sending jobs need.

-- written from its callers: 003 AdminProces/FINISH.cs (a backup is offered at the session's end when
-- true), the due rule as 003 Administracja/DUMP.cs A01 reckons it (the last backup's date, or
-- 2011-01-01 when none, plus the interval dump_powt, reached).
CREATE OR REPLACE FUNCTION iksys.kopia_bazy() RETURNS boolean LANGUAGE sql STABLE AS
$$ SELECT coalesce(bool_or(coalesce(d_dump_ost, '2011-01-01'::date) + dump_powt::interval <= now()), false) FROM firma $$;

-- SendM (the sending of a mailbox's outgoing messages) reads the account's sending protocol.
ALTER TABLE iksys.email ADD COLUMN IF NOT EXISTS protocol_w text;

-- The mailbox's folders in the order BAE28PRZ offers them.
ALTER TABLE iksys.email_kat ADD COLUMN IF NOT EXISTS sort integer;

-- written from its callers: 003 Administracja/BAE28DEL.cs (a message outside its mailbox's 'Usunięte'
-- folder is moved there)
CREATE OR REPLACE FUNCTION poczta_kosz_update(bigint) RETURNS void LANGUAGE sql AS
$$ UPDATE poczta p SET id_email_kat = k.id FROM iksys.email_kat k WHERE p.id = $1 AND k.id_email = p.id_email AND k.nazwa ~ 'Usunięte' $$;

-- written from its callers: 003 Administracja/BAE28DEL.cs (a message in the 'Usunięte' folder is removed for good)
CREATE OR REPLACE FUNCTION poczta_kosz_delete(bigint) RETURNS void LANGUAGE sql AS
$$ DELETE FROM poczta WHERE id = $1 $$;

-- written from its callers: 003 Administracja/BAE28SPAM.cs (the message is moved to its mailbox's 'Spam' folder)
CREATE OR REPLACE FUNCTION poczta_spam(bigint) RETURNS void LANGUAGE sql AS
$$ UPDATE poczta p SET id_email_kat = k.id FROM iksys.email_kat k WHERE p.id = $1 AND k.id_email = p.id_email AND k.nazwa ~ 'Spam' $$;
