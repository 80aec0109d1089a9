-- PN02SK2 (button "Składnik seryjnie" on the list entries PN01S): a component (by name, of those edited by hand,
-- bpedit) and an amount, written by BPN02SK2B into the list's entry of each contract marked on PN01S (else the current
-- one's), as BPN02XLS writes a sheet's row (place.dodaj_skladnik_excel).
-- place.add_seryjnie_skl(contracts "1,2,...", list, component, amount): the amount replaces the component's value of
-- the list's entry of each contract; the result names the contracts the list has no entry for ('' when all are written).
CREATE OR REPLACE FUNCTION place.add_seryjnie_skl(_umowy text, _id_listy bigint, _id_skladnik bigint, _kwota numeric) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _u bigint;
    _spec record;
    _brak text := '';
BEGIN
    FOREACH _u IN ARRAY string_to_array(replace(coalesce(_umowy, ''), ' ', ''), ',')::bigint[] LOOP
        SELECT s.id, s.id_pl_listy, s.id_ka_umowy, p.id AS id_ka_perso, s.rok, s.mc, p.nazwisko || ' ' || p.imie AS osoba INTO _spec
        FROM pl_listy_spec s JOIN ka_umowy u ON u.id = s.id_ka_umowy JOIN ka_perso p ON p.id = u.id_ka_perso
        WHERE s.id_pl_listy = _id_listy AND s.id_ka_umowy = _u ORDER BY s.id LIMIT 1;
        IF _spec.id IS NULL THEN
            _brak := _brak || ' ' || _u;
            CONTINUE;
        END IF;
        UPDATE pl_bpedit SET w_num = _kwota WHERE id_pl_listy_spec = _spec.id AND id_pl_skladniki = _id_skladnik;
        IF NOT FOUND THEN
            INSERT INTO pl_bpedit (id_pl_listy, id_ka_umowy, id_ka_perso, rok, mc, osoba, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec)
            SELECT _spec.id_pl_listy, _spec.id_ka_umowy, _spec.id_ka_perso, _spec.rok, _spec.mc, _spec.osoba, k.id, k.kodskl, _kwota, _spec.id
            FROM pl_skladniki k WHERE k.id = _id_skladnik;
        END IF;
    END LOOP;
    RETURN CASE WHEN _brak = '' THEN '' ELSE 'Brak na liście płac umów:' || _brak END;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN02SK2', 'Składnik seryjnie', 'NULL::text AS _skladnik, NULL::numeric AS _kwota', '(SELECT 1) n', NULL, false, false, false, false, 'TBPN02SK2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_editable, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, c.klasa, 'E', c.edit, c.sel FROM iksys.a1 a,
    (VALUES (1, '_skladnik', 'Składnik', 'ComboBox', true, 'SELECT nazskl AS v, nazskl AS k FROM pl_skladniki WHERE bpedit ORDER BY nazskl'),
        (2, '_kwota', 'Kwota', 'TextBox', false, NULL)) c (lp, name, tekst, klasa, edit, sel)
WHERE a.object_name = 'PN02SK2';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('TBPN01SPN02SK2', 'ToolButton', 'Składnik seryjnie', 'OpenPanel', 'PN02SK2', NULL),
    ('TBPN02SK2BPN02SK2B', 'ToolButton', 'Dopisz', 'RunAlgor', 'BPN02SK2B|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('PN02SK2', NULL, 'PN02SK2', 1), ('TBPN01S', NULL, 'TBPN01SPN02SK2', 5), ('TBPN02SK2', NULL, 'TBPN02SK2BPN02SK2B', 1);
