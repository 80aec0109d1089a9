-- The lookups that shipped cells open put the picked row's key into the cell they were opened from (Wstaw, F3, Enter or a
-- double-click: MyControlPanel.PrzepiszKropki copies the column wstaw_kropki names), as MSLINKROPKI's and SKPRKROPKI's do.
-- Each one's key is its `id`: the row of the table its cell stores (the items mg_slin, the tools na_slin, pay lists
-- pl_listy, assets st_stewi, civil contracts ka_umowa as `u.id`), or the view's `id` that is that row's: kadry.osoby,
-- kadry.osobyzum and kadry.pracownicy give ka_perso's (HR14, HR20C, PA12 store id_ka_perso), place.v_umowy ka_umowy's
-- (PA12's id_ka_umowy), v_na_kpr na_velsavik_pozycje's (NR01SPEC's id_na_velsavik_pozycje and _z), v_kpr mg_kpr's
-- (SR03POZ's id_mg_kpr).
UPDATE iksys.a1 SET wstaw_kropki = 'id'
WHERE object_name IN ('HR14OSKROPKI', 'KSPRACKROPKI', 'LISTYKROPKIA', 'MSLINKROPKI4', 'MSLINKROPKI7', 'MSLINKROPKIKOSZT',
    'MSLINKROPKISR03', 'MSLINKROPKIZR01', 'NKPRKROPKI', 'NKPRKROPKIZ', 'NSLINKROPKI', 'OSZLECKROPKI', 'SKPRKROPKISR03',
    'STEWIKROPKI2', 'UMOSKROPKI', 'UMZLECKROPKI');

-- A plan line's object (DR01BS) is picked from the objects' list, as DR01D's and DR01F's are (their routines set it so):
-- the position and name shown, the object's id stored.
UPDATE iksys.a2 SET class_name = 'ComboBox',
    cb_select = 'SELECT id AS v, pozycja || '' - '' || coalesce(nazwa, '''') AS k FROM sl_obiekt ORDER BY rok, wersja, lpad(pozycja::text, 4, ''0'')'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'DR01BS' AND a2.mapping_name = 'id_sl_obiekt';
