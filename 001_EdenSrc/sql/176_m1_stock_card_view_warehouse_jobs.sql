-- Part 008's folders LantaRex, LorriNix, MelvaRia, MgFunkcje, MgInwentaryzacja, MgReplikacja, NorvoMex:
-- the stock card view v_kpr and the jobs of these folders that ship with it.

-- v_kpr, the stock card: one row a batch (mg_kpr) with its receipt line, document, warehouse and item,
-- read unqualified (public) by the batch lookups KPRZEROP/KPRZEROU/KPRSR03ZERO*/KPRKONTR, SLINARCH, the
-- line rules of MR01SPEC/SR0xPOZ/OR0xSPEC/PRO*, PRRMATERIALALL and the reports BMR02DRU1/2.
-- written from its callers: 008 MgFunkcje/KPRKONTR.cs, KPRZEROP.cs, SLINARCH.cs, CvMagazyn/MR01SPEC_id_mg_kpr.A03.cs,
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

-- SKPRKROPKI, the batch lookup of a document line's batch (MR01SPEC.id_mg_kpr), over v_kpr, its own script on
-- (A00 hides the zero-stock buttons under SR01POZ): BKPRZEROP lists the document warehouse's batches,
-- BKPRZEROU those in stock, BKPRKONTR those issued to the document's partner.
-- written from its callers: 008 NorvoMex/SKPRKROPKI.cs, MgFunkcje/KPRZEROP.cs, KPRZEROU.cs, KPRKONTR.cs;
-- 001 MyGridDropDownCellRenderer (the lookup's query, with id and stan)
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SKPRKROPKI', 'Kartoteka partii', 'id, magazyn, indek, nazwa, jmiar, st_vat, stan, cena0, nr_seryjny, d_waznosci, ilosc, id_mg_magazyny, ' ||
        'id_mg_slin, cena3, id_kontr_perso, id_mg_jmiar, nazwa2, id_mg_grupy', 'v_kpr', 'opera = ''1'' AND stan > 0', 'magazyn, indek, id',
        false, false, false, true, 'TBSKPRKROPKI');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SKPRKROPKI';
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'SKPRKROPKI'
WHERE mapping_name = 'id_mg_kpr' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'MR01SPEC');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('BKPRZEROP', 'ToolButton', 'Wszystkie partie magazynu', 'RunAlgor', 'KPRZEROP|0'),
    ('BKPRZEROU', 'ToolButton', 'Partie ze stanem', 'RunAlgor', 'KPRZEROU|0'),
    ('BKPRKONTR', 'ToolButton', 'Partie wydane kontrahentowi', 'RunAlgor', 'KPRKONTR|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('SKPRKROPKI', NULL, 'SKPRKROPKI', 1),
    ('TBSKPRKROPKI', NULL, 'BKPRZEROP', 1), ('TBSKPRKROPKI', NULL, 'BKPRZEROU', 2), ('TBSKPRKROPKI', NULL, 'BKPRKONTR', 3);

-- BMS01PKWIU on MS01 (items): the chosen items' PKWiU becomes the code typed.
-- written from its callers: 008 MgFunkcje/bms01pkwiu.cs
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMS01PKWIU', 'ToolButton', 'Zmiana PKWiU', 'RunAlgor', 'BMS01PKWIU|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1BMS01PKWIU', 12);

-- SKPRKROPKISR03, the batch lookup of a sales document line's batch (SR03POZ.id_mg_kpr), over v_kpr:
-- BKPRSR03ZEROP lists the document warehouse's batches, BKPRSR03ZEROU those in stock.
-- written from its callers: 008 MgFunkcje/KPRSR03ZEROP.cs, KPRSR03ZEROU.cs, LorriNix/SR03.cs (SR03POZ's id_mg_kpr)
UPDATE iksys.a1 SET _select = _select || ', id_mg_kpr' WHERE object_name = 'SR03POZ';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT 'SKPRKROPKISR03', tekst, _select, _from, _where, _order_by, false, false, false, false, 'TBSKPRKROPKISR03' FROM iksys.a1 WHERE object_name = 'SKPRKROPKI';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, kropki_dalvofen)
SELECT a.id, c.lp, c.name, c.name, CASE WHEN c.name = 'id_mg_kpr' THEN 'Kropki' ELSE 'TextBox' END, 'G',
    CASE WHEN c.name = 'id_mg_kpr' THEN 'SKPRKROPKISR03' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SKPRKROPKISR03' OR (a.object_name = 'SR03POZ' AND c.name = 'id_mg_kpr');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('BKPRSR03ZEROP', 'ToolButton', 'Wszystkie partie magazynu', 'RunAlgor', 'KPRSR03ZEROP|0'),
    ('BKPRSR03ZEROU', 'ToolButton', 'Partie ze stanem', 'RunAlgor', 'KPRSR03ZEROU|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('SKPRKROPKISR03', NULL, 'SKPRKROPKISR03', 1),
    ('TBSKPRKROPKISR03', NULL, 'BKPRSR03ZEROP', 1), ('TBSKPRKROPKISR03', NULL, 'BKPRSR03ZEROU', 2);

-- MAILCONFIG, the sales registers' e-mail accounts (email_config) on the Sprzedaż sub-menu, its own script on (A00 opens
-- the HTML editor of the message body, A09 saves it): MAILTEST sends a trial message, MAILPASSWORD changes the password.
-- written from its callers: 008 LorriNix/MAILCONFIG.cs, MAILTEST.cs, MAILPASSWORD.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MAILCONFIG', 'Konta e-mail', 'id, email, person, reply_to, smtp_server, smtp_port, imap_server, title, body', 'email_config', 'id',
        true, true, true, true, 'TBSTD,TBMAILCONFIG');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MAILCONFIG';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMMAILCONFIG', 'MenuItem', 'Konta e-mail', 'OpenTab', 'TABMAILCONFIG|'),
    ('M1MAILTEST', 'ToolButton', 'Wyślij wiadomość próbną', 'RunAlgor', 'MAILTEST|0'),
    ('M1MAILPASSWORD', 'ToolButton', 'Zmiana hasła', 'RunAlgor', 'MAILPASSWORD|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1SPRZ', 'MMMAILCONFIG', 146), ('TABMAILCONFIG', NULL, 'MAILCONFIG', 1),
    ('TBMAILCONFIG', NULL, 'M1MAILTEST', 1), ('TBMAILCONFIG', NULL, 'M1MAILPASSWORD', 2);
