-- M1: a new invoice (SR01) starts as a contractor's (zlepr 'K', as the host's lookups take an empty kind: MyDtvDictionary,
-- MyFilteredDictionary), so its lines (SR01POZ's A01 compares the kind with 'K') open once a contractor is given; the host
-- still clears the kind on save when no contractor is given (ControlPanelController.ClearZleprColumn). It is net or gross as
-- the register chosen on the strip is (mg_rejestry.netto_brutto), as its lines (SR01POZ's A01, A42) read it, and of the
-- first kind the register allows (typ_fkp, FK when unset, listed by value: SR01's A13), which SR01POZ's A01 compares with
-- 'K' (a correction).
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = v.p FROM iksys.a1 a, (VALUES ('zlepr', 'SELECT ''K'''),
    ('netto_brutto', 'SELECT netto_brutto FROM mg_rejestry WHERE id = :SR01_id_mg_rejestry'),
    ('rodzaj', 'SELECT min(k) FROM regexp_split_to_table(coalesce((SELECT typ_fkp FROM mg_rejestry WHERE id = :SR01_id_mg_rejestry), ''FK''), '''') k')) v (c, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01' AND a2.mapping_name = v.c;

-- The warehouse document's header as its prints compare it (WZFAKTURA's A91: the customer's NIP with 'NIE', A09: the
-- kind's print variant with 'O'): an empty text where none is given (a customer with no NIP, no contractor, no variant).
CREATE OR REPLACE VIEW v_mg_dok_naglowek AS
SELECT d.id, t.typdo, t.nazwa AS nazwa_dok, m.magazyn, m.nazwa AS nazwa_mag, d.numer, d.data, d.osoba_odb, d.opis,
       k.nazwa1, k.nazwa2, k.nazwa3, k.ulica, k.kod, k.poczta, coalesce(k.nip, '') AS nip, k.nr_kontr,
       t.i_podpisy, t.podpis1, t.podpis2, t.podpis3, t.podpis4, t.nazwisko1, t.nazwisko2, t.nazwisko3, t.nazwisko4,
       d.nr_dowodu, t.i_egzemplarzy, k.opis AS opis_k, coalesce(t.alg_wydruku, '') AS alg_wydruku
FROM mg_velsavik d
JOIN mg_dowody t ON t.id = d.id_mg_dowody
JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
LEFT JOIN kontr_perso kp ON kp.id = d.id_kontr_perso
LEFT JOIN kontr k ON k.id = kp.id_kontr;
