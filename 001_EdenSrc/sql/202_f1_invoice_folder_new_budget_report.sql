-- Part 006 AvZakup: the purchase invoice's working folder ZR01_FOLDER (its A00 "opens the task's
-- working folder") as a tab of ZR01: the host's folder view takes its settings from panel_folder under the
-- panel's name less "_FOLDER" (ZR01) and its record from the tab's master, the invoice. A panel of no query,
-- as the folder view needs: its tool strip then stands in the panel's lower half, where the view adds its buttons.
-- written from its callers: 006 AvZakup/ZR01_FOLDER.cs; 001 Gui/Folder/MyFolder2.cs, FolderController.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZR01_FOLDER', 'Folder', NULL, NULL, NULL, NULL, false, false, false, true, 'TBSTD');
UPDATE iksys.a1 SET tabs = tabs || '|ZR01_FOLDER,ZR01_FOLDER' WHERE object_name = 'ZR01';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('ZR01_FOLDER', NULL, 'ZR01_FOLDER', 1);

-- Part 006 Finanse: a new RB-N or RB-Z budget report by BFR08U on FR08's tool strip: modulf1.rb(type, year,
-- quarter, purpose) makes the report (purpose '0' a filing, correction 0; '1' a correction, numbered next of
-- the type, year and quarter, as FR08S reads korekta) and its lines from the books (bloka true: BFR08F and
-- BFR08SCOPY2 tell the hand-entered lines by bloka false): each settlement document (ks_rozrachunki: the branch,
-- account, contractor and number) on an account the declaration rb_def names by its beginning (as BFR08DRU1
-- matches them), receivables (N) for Rb-N, payables (Z) for Rb-Z, with its amount still open at the quarter's
-- end (debits 1 less credits 2, reversals 3 and 4 taken off, as FP02 sums them; for payables the other way
-- round), dated, numbered and due as its first entry. The position and the category stay for the user
-- (BFR08F's category routine is "in preparation"). '' when made.
-- written from its callers: 006 Finanse/BFR08U.cs, BFR08F.cs, BFR08DRU1.A02-.A05.cs, AvFinanse/FR08S.cs, FP02.cs
ALTER TABLE rb_spec ADD COLUMN IF NOT EXISTS pozyc text, ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS nr_kontr text,
    ADD COLUMN IF NOT EXISTS nip text, ADD COLUMN IF NOT EXISTS skrot text, ADD COLUMN IF NOT EXISTS kategoria text,
    ADD COLUMN IF NOT EXISTS nr_dowodu text, ADD COLUMN IF NOT EXISTS kwota numeric(14,2), ADD COLUMN IF NOT EXISTS d_dowodu date,
    ADD COLUMN IF NOT EXISTS term_p date, ADD COLUMN IF NOT EXISTS nr_dowodu00 text, ADD COLUMN IF NOT EXISTS d_dowodu00 date,
    ADD COLUMN IF NOT EXISTS term_p00 date, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS sd text, ADD COLUMN IF NOT EXISTS ndowo integer;
CREATE OR REPLACE FUNCTION modulf1.rb(_typ text, _rok smallint, _kwartal smallint, _rodzaj text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _id bigint;
    _koniec date := (make_date(_rok, _kwartal * 3, 1) + interval '1 month' - interval '1 day')::date;
    _nz char(1) := CASE WHEN _typ = 'Rb-N' THEN 'N' ELSE 'Z' END;
BEGIN
    INSERT INTO rb (typ, rok, kwartal, korekta)
    SELECT _typ, _rok, _kwartal, CASE WHEN _rodzaj = '1' THEN coalesce(max(korekta), 0) + 1 ELSE 0 END
    FROM rb WHERE typ = _typ AND rok = _rok AND kwartal = _kwartal
    RETURNING id INTO _id;
    INSERT INTO rb_spec (id_rb, oddz, lporz, konto, nr_kontr, nip, skrot, nr_dowodu, kwota, d_dowodu, term_p, nr_dowodu00, d_dowodu00, term_p00,
        sd, ndowo, bloka)
    SELECT _id, d.oddzial, row_number() OVER (ORDER BY d.oddzial, d.konto, k.nr_kontr, d.nr_dowodu, f.id), d.konto, k.nr_kontr, k.nip, k.skrot,
           d.nr_dowodu, d.kwota, f.d_dowodu, f.term_p, f.nr_dowodu00, f.d_dowodu00, f.term_p00, s.sd, f.ndowo, true
    FROM (SELECT r.oddzial, r.konto, r.id_kontr_perso, r.nr_dowodu,
                 sum(CASE r.opera WHEN 1 THEN r.kwota WHEN 2 THEN -r.kwota WHEN 3 THEN -r.kwota WHEN 4 THEN r.kwota ELSE 0 END)
                     * CASE WHEN _nz = 'N' THEN 1 ELSE -1 END AS kwota,
                 min(r.id) AS id
          FROM ks_rozrachunki r
          WHERE r.nal_zob = _nz AND r.d_dowodu <= _koniec AND EXISTS (SELECT 1 FROM rb_def x WHERE r.konto ~ ('^' || x.konto))
          GROUP BY r.oddzial, r.konto, r.id_kontr_perso, r.nr_dowodu) d
    JOIN LATERAL (SELECT * FROM ks_rozrachunki f WHERE f.nal_zob = _nz AND f.konto = d.konto AND f.d_dowodu <= _koniec
        AND f.id_kontr_perso IS NOT DISTINCT FROM d.id_kontr_perso AND f.nr_dowodu IS NOT DISTINCT FROM d.nr_dowodu
        AND f.oddzial IS NOT DISTINCT FROM d.oddzial ORDER BY f.d_dowodu, f.id LIMIT 1) f ON true
    LEFT JOIN kontr_perso p ON p.id = d.id_kontr_perso
    LEFT JOIN kontr k ON k.id = p.id_kontr
    LEFT JOIN sl_sd s ON s.id = f.id_sl_sd
    WHERE d.kwota <> 0;
    RETURN '';
END $$;
UPDATE iksys.a1 SET _select = _select || ', konto, nr_kontr, skrot, nr_dowodu, d_dowodu, term_p, kwota, kategoria, pozyc' WHERE object_name = 'FR08S';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 20 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(ARRAY['konto', 'nr_kontr', 'skrot', 'nr_dowodu', 'd_dowodu', 'term_p', 'kwota', 'kategoria', 'pozyc']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'FR08S';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR08U', 'ToolButton', 'Utwórz sprawozdanie RB', 'RunAlgor', 'BFR08U|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR08', NULL, 'F1FR08U', 4);
