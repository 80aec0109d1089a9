-- Part 016 (Report.H1), folder KaOchrona: the security ID cards (ka_legit_ochr: the card's kind,
-- number, holder, whether he holds it as an employee 'P' or under a civil contract, the dates it was
-- issued and handed back) on their panel HR07B under Kadry. Its print BHR07BDRU2 lists the cards of
-- the current row's kind, each with the holder's employee number ('P') or contractor number.
CREATE TABLE IF NOT EXISTS ka_legit_ochr (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), rodzaj text,
    numer text, zlepr char(1), d_wydania date, d_zdania date);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR07B', 'Wykaz legitymacji', 'id, rodzaj, numer, id_ka_perso, (SELECT p.nazwisko FROM ka_perso p WHERE p.id = ka_legit_ochr.id_ka_perso) AS nazwisko, '
        || '(SELECT p.imie FROM ka_perso p WHERE p.id = ka_legit_ochr.id_ka_perso) AS imie, zlepr, d_wydania, d_zdania',
        'ka_legit_ochr', NULL, 'rodzaj, numer, id', true, true, true, false, 'TBHR07B,TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', CASE WHEN s.name <> 'id' THEN 'G' END
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '\(SELECT [^)]*\) AS ', '', 'g'), ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR07B';
UPDATE iksys.a2 SET var_ctrl = 3 FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR07B' AND a2.mapping_name IN ('nazwisko', 'imie');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'ka_legit_ochr_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR07B' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1HR07B', 'MenuItem', 'Wykaz legitymacji', 'OpenTab', 'TABHR07B|'),
    ('TBHR07BBHR07BDRU2', 'ToolButton', 'Wykaz legitymacji', 'RapGrid', 'BHR07BDRU2');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR07B', 21), ('TABHR07B', NULL, 'HR07B', 1), ('TBHR07B', NULL, 'TBHR07BBHR07BDRU2', 1);
