-- The pay-rise proposals PA18 (Płace > Przeszeregowania) with their own script and the proposal's column rules;
-- the e-declarations' address book marks (E_DEKLARACJE_KSIAZKA, at the end).
-- Part 010 (P1), written from its callers GalroNix/PA18 (a locked row, `blokada`, is neither edited nor deleted,
-- A06/A11; the year and month combos PA08CBROK/PA08CBMC refresh the list, A13), CalbeTo/PA18_*_prop (the
-- proposal's figures: the current total `razem`, bonus percent `premia_proc` and seniority percent `staz`
-- against the proposed pay `wynmc_prop`, base amount `kwota_bazowa_prop`, multiplier `mnoznik_prop`, function
-- allowance `funmc_prop`, bonus percent `premia_proc_prop`, allowance `ds0mc_prop`; they write the proposed
-- bonus `premia_prop`, seniority `wysluga_prop`, total `razem_prop`, growth `wskaz_wzrost` and increase
-- `przyrost`) and Place/BPA18A (the list is of a year and month, "." for none chosen, per contract).
-- No code names the table: pl_przeszeregowania, a row a contract's proposal in a year and month.
-- Left out: BPA18A, BPA18B1W, BPA18C (`place.przeszeregowanie`, whose work is not shown); PA18B1 (it switches the
-- picture box's fields to editing, and PA18 is a grid with no picture box).
CREATE TABLE IF NOT EXISTS pl_przeszeregowania (id bigserial PRIMARY KEY, rok smallint, mc smallint, id_ka_umowy bigint,
    blokada boolean NOT NULL DEFAULT false, razem numeric(14,2) NOT NULL DEFAULT 0, premia_proc numeric(8,2) NOT NULL DEFAULT 0,
    staz numeric(8,2) NOT NULL DEFAULT 0, wynmc_prop numeric(14,2) NOT NULL DEFAULT 0, kwota_bazowa_prop numeric(14,2) NOT NULL DEFAULT 0,
    mnoznik_prop numeric(10,3) NOT NULL DEFAULT 0, funmc_prop numeric(14,2) NOT NULL DEFAULT 0, premia_proc_prop numeric(8,2) NOT NULL DEFAULT 0,
    premia_prop numeric(14,2) NOT NULL DEFAULT 0, wysluga_prop numeric(14,2) NOT NULL DEFAULT 0, ds0mc_prop numeric(14,2) NOT NULL DEFAULT 0,
    razem_prop numeric(14,2) NOT NULL DEFAULT 0, wskaz_wzrost numeric(10,2) NOT NULL DEFAULT 0, przyrost numeric(14,2) NOT NULL DEFAULT 0);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PA18', 'Przeszeregowania', 'id, rok, mc, id_ka_umowy, blokada, razem, premia_proc, staz, wynmc_prop, kwota_bazowa_prop, mnoznik_prop, '
        || 'funmc_prop, premia_proc_prop, premia_prop, wysluga_prop, ds0mc_prop, razem_prop, wskaz_wzrost, przyrost', 'pl_przeszeregowania',
     '(:PA08CBROK = ''.'' OR rok::text = :PA08CBROK) AND (:PA08CBMC = ''.'' OR mc::text = :PA08CBMC)', 'rok, mc, id_ka_umowy, id',
     true, true, true, true, 'TBPA18,TBSTD');
-- The proposed figures the user types run their rules (A03, as the value is left); the results are read only.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par, var_ctrl)
SELECT a.id, s.lp, s.name, s.name, CASE s.name WHEN 'blokada' THEN 'CheckBox' ELSE 'TextBox' END, CASE WHEN s.name <> 'id' THEN 'G' END,
    s.name IN ('wynmc_prop', 'kwota_bazowa_prop', 'mnoznik_prop', 'funmc_prop', 'premia_proc_prop', 'ds0mc_prop'),
    CASE s.name WHEN 'id' THEN 'NextVal' END, CASE s.name WHEN 'id' THEN 'pl_przeszeregowania_id_seq' END,
    CASE WHEN s.name IN ('premia_prop', 'wysluga_prop', 'razem_prop', 'wskaz_wzrost', 'przyrost') THEN 3 ELSE 0 END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PA18';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1PA18', 'MenuItem', 'Przeszeregowania', 'OpenTab', 'TABPA18|', NULL, NULL),
    ('PA08CBROK', 'ToolCombo', '', NULL, NULL,
        'SELECT ''.'' AS v, ''.'' AS k, 0 AS o UNION ALL SELECT y::text, y::text, 1 FROM generate_series(extract(year FROM now())::int - 5, extract(year FROM now())::int + 1) y ORDER BY 3, 1 DESC', 'Rok'),
    ('PA08CBMC', 'ToolCombo', '', NULL, NULL,
        'SELECT CASE m WHEN 0 THEN ''.'' ELSE m::text END AS v, CASE m WHEN 0 THEN ''.'' ELSE lpad(m::text, 2, ''0'') END AS k FROM generate_series(0, 12) m ORDER BY m', 'Miesiąc');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1PLACE', 'MMP1PA18', 104), ('TABPA18', NULL, 'PA18', 1), ('TBPA18', NULL, 'PA08CBROK', 1), ('TBPA18', NULL, 'PA08CBMC', 2);

-- The declarations' address book (EDeklaracje/E_DEKLARACJE_KSIAZKA, routines 1 and 2 on the e-declarations E_DEKLARACJE):
-- the chosen declarations, or the current one, marked as in the address book (`ksiazka`) or taken out of it, once the
-- user says yes. The mark is not shown: v_e_deklaracje (140) holds the columns of its creation.
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS ksiazka boolean NOT NULL DEFAULT false;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBEDEKKSIAZKADODAJ', 'ToolButton', 'Dodaj do książki adresowej', 'RunAlgor', 'E_DEKLARACJE_KSIAZKA|1'),
    ('TBEDEKKSIAZKAUSUN', 'ToolButton', 'Usuń z książki adresowej', 'RunAlgor', 'E_DEKLARACJE_KSIAZKA|2');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBE_DEKLARACJE', NULL, 'TBEDEKKSIAZKADODAJ', 20), ('TBE_DEKLARACJE', NULL, 'TBEDEKKSIAZKAUSUN', 21);
