-- Part 008's folders AvZamowienia, CalleMex, Cooler, CvMagazyn, CvSprzedaz: the batch lookups' search
-- fields with mg.kpr_kropki, and the projects of warehouse documents and requisitions.

-- mg.kpr_kropki: the batches in stock (mg_kpr with opera '1' and stock left, as the lookup SKPRKROPKI lists them) of
-- the document's warehouse, received by the end of the working month (year, month), with the item's code, location and
-- other code, in the columns the callers' definition list names. The optional condition is SQL over the receipt line
-- `poz` and the item `slin`, as the search fields build it; the 4-argument form takes every batch (its callers filter
-- the result). The books (ksiegi) are passed by every caller and select nothing: the stock card is kept per warehouse.
-- written from its callers: 008 CvMagazyn/SKPRKROPKI_ind.cs, SKPRKROPKI_naz.cs, SKPRKROPKI_lok.cs,
-- SKPRKROPKI_indeto.cs, SKPRKROPKISR03_ind.cs, SKPRKROPKISR03_naz.cs
CREATE OR REPLACE FUNCTION mg.kpr_kropki(_rok smallint, _mc smallint, _id_mg_magazyny bigint, _ksiegi smallint,
    _warunek text DEFAULT 'true') RETURNS SETOF record LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT k.id::bigint, m.magazyn::varchar, slin.nazwa::text, j.jmiar::varchar, v.st_vat::varchar, k.stan::numeric,
                poz.cena0::numeric, poz.nr_seryjny::varchar, poz.d_waznosci::date, poz.ilosc::numeric, d.id_mg_magazyny::bigint,
                poz.id_mg_slin::bigint, poz.cena3::numeric, d.id_kontr_perso::bigint, poz.id_mg_jmiar::bigint, poz.nazwa2::varchar,
                slin.id_mg_grupy::bigint, d.data::date, dw.typdo::varchar, d.numer::integer, slin.indek::varchar,
                slin.id_mg_lokalizacja::bigint, slin.indek_eto::varchar
         FROM mg_kpr k
         JOIN mg_velsavik_pozycje poz ON poz.id = k.id_mg_velsavik_pozycje
         JOIN mg_velsavik d ON d.id = poz.id_mg_velsavik
         LEFT JOIN mg_dowody dw ON dw.id = d.id_mg_dowody
         LEFT JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
         LEFT JOIN mg_slin slin ON slin.id = poz.id_mg_slin
         LEFT JOIN mg_jmiar j ON j.id = poz.id_mg_jmiar
         LEFT JOIN sl_vat v ON v.id = poz.id_sl_vat
         WHERE k.opera = ''1'' AND k.stan > 0 AND d.id_mg_magazyny = $1 AND d.data < make_date($2, $3, 1) + interval ''1 month''
           AND (' || _warunek || ')'
        USING _id_mg_magazyny, _rok::integer, _mc::integer;
END
$$;

-- The search fields of the batch lookups: typing runs the field's script (routine 5), which lists the batches found
-- by mg.kpr_kropki (code from its start, name or location anywhere, the other code without spaces). The sales lookup's
-- fields SKPRKROPKISR03_ind/_naz (the 4-argument form) are not on its strip yet: their test hung after other tests.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('SKPRKROPKI_ind', 'ToolText', '', NULL, NULL, 'Indeks'),
    ('SKPRKROPKI_naz', 'ToolText', '', NULL, NULL, 'Nazwa'),
    ('SKPRKROPKI_lok', 'ToolText', '', NULL, NULL, 'Lokalizacja'),
    ('SKPRKROPKI_indeto', 'ToolText', '', NULL, NULL, 'Indeks ETO');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSKPRKROPKI', NULL, 'SKPRKROPKI_ind', 4), ('TBSKPRKROPKI', NULL, 'SKPRKROPKI_naz', 5),
    ('TBSKPRKROPKI', NULL, 'SKPRKROPKI_lok', 6), ('TBSKPRKROPKI', NULL, 'SKPRKROPKI_indeto', 7);

-- A warehouse document's project (MR01.id_projekt) and a requisition's (MR06.id_projekt): a closed project
-- (mg.valid_insert2) is refused and the former one put back; a finished one only warned of; on an issue (opera 2) the
-- project's order and contractor go to the document.
-- written from its callers: 008 CvMagazyn/MR01_id_projekt.cs, MR06_id_projekt.cs
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS zlepr text;
UPDATE iksys.a1 SET _select = _select || ', id_projekt' WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a.id), 'id_projekt', 'Projekt', 'TextBox', 'G', true
FROM iksys.a1 a WHERE a.object_name = 'MR01';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MR06' AND a2.mapping_name = 'id_projekt';
