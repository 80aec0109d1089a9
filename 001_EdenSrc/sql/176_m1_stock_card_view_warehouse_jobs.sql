-- Part 008's folders LantaRex, LorriNix, MelvaRia, MgFunkcje, MgInwentaryzacja, MgReplikacja, NorvoMex (issue 56):
-- the stock card view v_kpr and the jobs of these folders that ship with it.

-- v_kpr, the stock card: one row a batch (mg_kpr) with its receipt line, document, warehouse and item,
-- read unqualified (public) by the batch lookups KPRZEROP/KPRZEROU/KPRSR03ZERO*/KPRKONTR, SLINARCH, the
-- line rules of MR01SPEC/SR0xPOZ/OR0xSPEC/PRO*, PRRMATERIALALL and the reports BMR02DRU1/2.
-- written from its callers: 008 MgFunkcje/KPRKONTR.cs, KPRZEROP.cs, SLINARCH.cs, CvMagazyn/MR01SPEC_id_mg_kpr.2.cs,
-- CvSprzedaz/SR02POZ_id_mg_kpr.cs, CyvoDor/OR02SPEC_id_mg_slin.cs; 017 MgKosztorys/BMR02DRU1.cs
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS m_kw numeric(14,4);
CREATE OR REPLACE VIEW v_kpr AS
SELECT k.id, k.opera, k.stan, d.data, d.id_mg_magazyny, m.magazyn, p.id_mg_slin, s.indek, s.nazwa, p.nazwa2,
       p.id_mg_jmiar, j.jmiar, p.id_sl_vat, v.st_vat, p.ilosc, p.cena0, p.cena3, p.nr_seryjny, p.d_waznosci,
       p.pkwiu, p.konto, d.konto AS konto_velsavik, d.id_kontr_perso, s.id_mg_grupy, s.kod_gtu, s.m_kw
FROM mg_kpr k
JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje
JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
LEFT JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
LEFT JOIN mg_slin s ON s.id = p.id_mg_slin
LEFT JOIN mg_jmiar j ON j.id = p.id_mg_jmiar
LEFT JOIN sl_vat v ON v.id = p.id_sl_vat;

-- SLINARCH on MS01 (items): the chosen item goes to the archive (MS02), once confirmed, where its stock is zero.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SLINARCH', 'ToolButton', 'Przenieś indeks do archiwum', 'RunAlgor', 'SLINARCH|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1SLINARCH', 11);
