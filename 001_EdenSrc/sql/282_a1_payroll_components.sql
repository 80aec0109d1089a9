-- AP03 (Administracja > Składniki płacowe): the payroll components `pl_skladniki` with the flags its save
-- check reads (A10: `stawg` may not be fixed for the equivalent, u_eks, while `wyn_godz` is variable for
-- leave or the equivalent, u_uw/u_pl/u_ek), and BAP03W: the component's last 20 non-zero archive amounts
-- (`pl_bparch`, the column `place.bparch_pozyc` names, with the first of the row's `danec`).
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS u_eks boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS u_uw boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS u_pl boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS u_ek boolean NOT NULL DEFAULT false;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS danec text[];
-- The payroll archive's column that holds a component: the one named as its code; '' where none is.
CREATE OR REPLACE FUNCTION place.bparch_pozyc(_kodskl text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT c.column_name::text FROM information_schema.columns c
        WHERE c.table_schema = 'public' AND c.table_name = 'pl_bparch' AND c.column_name = lower(_kodskl)), '');
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('AP03', 'Składniki płacowe', 'id, kodskl, nazskl, u_eks, u_uw, u_pl, u_ek', 'pl_skladniki', 'kodskl, id', false, true, false, true, 'TBSTD,TBAP03');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, c.klasa, 'G' FROM iksys.a1 a,
    (VALUES (1, 'id', 'id', 'TextBox'), (2, 'kodskl', 'Kod', 'TextBox'), (3, 'nazskl', 'Nazwa', 'TextBox'),
        (4, 'u_eks', 'Stały do ekwiwalentu', 'CheckBox'), (5, 'u_uw', 'Zmienny do urlopu', 'CheckBox'),
        (6, 'u_pl', 'Zmienny do płatnego', 'CheckBox'), (7, 'u_ek', 'Zmienny do ekwiwalentu', 'CheckBox')) c (lp, name, tekst, klasa)
WHERE a.object_name = 'AP03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMA1AP03', 'MenuItem', 'Składniki płacowe', 'OpenTab', 'TABAP03|', ''),
    ('BAP03W', 'ToolButton', 'Wykorzystanie składnika', 'RunAlgor', 'BAP03W|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1AP03', 18), ('TABAP03', NULL, 'AP03', 1), ('TBAP03', NULL, 'BAP03W', 1);
