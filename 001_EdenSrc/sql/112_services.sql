-- The jobs that call outside services (VAT status, GUS register, maps, PEF e-invoices; their addresses
-- are eden.cfg settings, the stand-in stubs/Services), and the white-list queue of the transfers panel.

-- The VAT white-list check of transfers: ZR05.A16 (on its panel ZR05BL) passes the chosen transfers'
-- ids, comma-separated, to biala_lista_add, which puts each one not yet there on the list with the
-- account it pays to, and gives the number added; ZR05BL shows the list.
CREATE TABLE IF NOT EXISTS biala_lista (
    id bigserial PRIMARY KEY, id_ks_przelew bigint NOT NULL, konto text, data timestamp NOT NULL DEFAULT now()
);
CREATE OR REPLACE FUNCTION biala_lista_add(_ids text) RETURNS integer LANGUAGE sql AS $$
    WITH added AS (
        INSERT INTO biala_lista (id_ks_przelew, konto)
        SELECT p.id, p.konto FROM ks_przelew p
        WHERE p.id = ANY (string_to_array(_ids, ',')::bigint[]) AND NOT EXISTS (SELECT 1 FROM biala_lista b WHERE b.id_ks_przelew = p.id)
        RETURNING 1)
    SELECT count(*)::integer FROM added
$$;

-- B_E_DEKLARACJE_NIP: the contractors' tax numbers of a declaration are its values whose field's data
-- type is TNrIdentyfikacjiPodatkowej.
CREATE TABLE IF NOT EXISTS e_deklaracje_typy_danych (id bigserial PRIMARY KEY, nazwa text);
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS id_e_deklaracje_typy_danych bigint;

-- BKS01F1 writes the register's entity type (f, p, lf, lp) into the contractor, with the user triggers
-- off but the change log's own trigger zzzarch_kontr on: it logs each change of a contractor in
-- kontr_arch (id, operation I/U/D, when), as the local cache (DtvCache) reads it.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS typ_jednostki text;
CREATE OR REPLACE FUNCTION kontr_arch_add() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO kontr_arch (id, operation, startdate) VALUES (CASE WHEN TG_OP = 'DELETE' THEN OLD.id ELSE NEW.id END, left(TG_OP, 1), now());
    RETURN NULL;
END
$$;
CREATE TRIGGER zzzarch_kontr AFTER INSERT OR UPDATE OR DELETE ON kontr FOR EACH ROW EXECUTE PROCEDURE kontr_arch_add();

-- PEF e-invoices: the broker's login and password of a user (BSEFAKHelper.PEF_Login), the sent
-- document's broker id, status and error on each document table the queue's status messages update
-- (BSEFAKHelper.Pef_Queue), an invoice's type (F invoice, K correction) and kind (S sent, Z received).
ALTER TABLE iksys.users ADD COLUMN IF NOT EXISTS nip_pef text;
ALTER TABLE iksys.users ADD COLUMN IF NOT EXISTS regon_pef text;
ALTER TABLE iksys.users ADD COLUMN IF NOT EXISTS login_pef text;
ALTER TABLE iksys.users ADD COLUMN IF NOT EXISTS haslo_pef text;
CREATE TABLE IF NOT EXISTS efaktura."order" (id bigserial PRIMARY KEY);
CREATE TABLE IF NOT EXISTS efaktura.creditnote (id bigserial PRIMARY KEY);
CREATE TABLE IF NOT EXISTS efaktura.receiptadvice (id bigserial PRIMARY KEY);
ALTER TABLE efaktura.invoice ADD COLUMN IF NOT EXISTS invoice_type text, ADD COLUMN IF NOT EXISTS invoice_kind text,
    ADD COLUMN IF NOT EXISTS transmissiondate timestamp, ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE efaktura.invoice ADD COLUMN IF NOT EXISTS pef_docid text, ADD COLUMN IF NOT EXISTS pef_status text, ADD COLUMN IF NOT EXISTS pef_error text;
ALTER TABLE efaktura."order" ADD COLUMN IF NOT EXISTS pef_docid text, ADD COLUMN IF NOT EXISTS pef_status text, ADD COLUMN IF NOT EXISTS pef_error text;
ALTER TABLE efaktura.despatchadvice ADD COLUMN IF NOT EXISTS pef_docid text, ADD COLUMN IF NOT EXISTS pef_status text, ADD COLUMN IF NOT EXISTS pef_error text;
ALTER TABLE efaktura.creditnote ADD COLUMN IF NOT EXISTS pef_docid text, ADD COLUMN IF NOT EXISTS pef_status text, ADD COLUMN IF NOT EXISTS pef_error text;
ALTER TABLE efaktura.receiptadvice ADD COLUMN IF NOT EXISTS pef_docid text, ADD COLUMN IF NOT EXISTS pef_status text, ADD COLUMN IF NOT EXISTS pef_error text;
-- BSEFAK1E sends an invoice only when efaktura.valid_invoice gives no message; what it checks is shown
-- nowhere, so it passes every invoice.
CREATE OR REPLACE FUNCTION efaktura.valid_invoice(_id bigint) RETURNS text LANGUAGE sql AS $$ SELECT ''::text $$;
-- A received invoice's monetary totals as BSEFAKHelper.InvoiceToSQL2 writes them.
ALTER TABLE efaktura.legalmonetarytotal ADD COLUMN IF NOT EXISTS taxamount_quote numeric;
