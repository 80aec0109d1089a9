-- Production's wiring-harness projects panel (part 008: PRO11B) and the produkcja.wiazki_* function
-- its set numbering calls, written from its callers.

-- The tables as the panels' find scripts (PRO11A_find, PRO11B_find), the spreadsheet imports' columns
-- (BPRO11AEXCEL) and BPRO01ZC1_OUT read them; komplet groups rows into a set.
CREATE TABLE IF NOT EXISTS produkcja.wiazki_klient (id bigserial PRIMARY KEY, nr_klient text, klient text, nr_producent text, nr_inne text,
    producent text, komponent text, ilosc_pol text, kolor text, nazwa_projektu text, opis text, sciezka_klient text, path_folder text, komplet integer);
CREATE TABLE IF NOT EXISTS produkcja.wiazki_projekt (id bigserial PRIMARY KEY, nr_projekt text, nr_projekt2 text, nr_klient text, opis text,
    nazwa_projektu text, sciezka_klient text, sciezka_projekt text, path_folder_projekt text, komplet integer);

-- BPRO11AKOM: gives the rows selected on PRO11A (wiazki_klient) or PRO11B (wiazki_projekt), their ids
-- as GridSelRow lists them ("1,2,3"), the table's next set number; the message is empty (nothing shown).
CREATE OR REPLACE FUNCTION produkcja.wiazki_komplet(_st text, _tabela text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE t text := CASE WHEN _tabela = 'PRO11A' THEN 'produkcja.wiazki_klient' ELSE 'produkcja.wiazki_projekt' END;
BEGIN
    EXECUTE format('UPDATE %s SET komplet = (SELECT coalesce(max(komplet), 0) + 1 FROM %s) WHERE id = ANY (string_to_array($1, '','')::bigint[])', t, t) USING _st;
    RETURN '';
END $$;

-- The projects panel, in the module form's production area; its tool strip holds the set numbering.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRO11B', 'Wiązki: projekty', 'id, nr_projekt, nr_projekt2, nr_klient, opis, nazwa_projektu, komplet', 'produkcja.wiazki_projekt', NULL, 'nr_projekt, nr_projekt2', false, false, 'TBPRO11B');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO11B';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRO11B', 'MenuItem', 'Wiązki: projekty', 'OpenTab', 'TABPRO11B|'),
    ('M1BPRO11BKOM', 'ToolButton', 'Nadaj numer kompletu', 'RunAlgor', 'BPRO11AKOM|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1PROD', 'MMPRO11B', 80), ('TABPRO11B', NULL, 'PRO11B', 1), ('TBPRO11B', NULL, 'M1BPRO11BKOM', 1);
