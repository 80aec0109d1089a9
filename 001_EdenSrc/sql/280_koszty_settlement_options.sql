-- The settlement options of the Koszty tab KK01A (BKK01AOBL reads the chosen option's `v` and its
-- `blokada`): the routines of the shipped firm's ROZKOSZTDEM that its A00 runs by number (RunAlgor(r)),
-- A01 the month's closing document, A40 the deletion of cost documents, A88 the deferred costs (RMK).
-- `blokada` off: the consistency check it turns on is F1's `iksys.ks_koszt_statystyki`.
ALTER TABLE ks_ko_combo_koszt ADD COLUMN IF NOT EXISTS sd text;
INSERT INTO ks_ko_combo_koszt (v, k, blokada) VALUES
    ('1', 'Zamknięcie miesiąca kosztów', false),
    ('40', 'Kasowanie dowodów kosztowych', false),
    ('88', 'Rozliczenie RMK', false);
