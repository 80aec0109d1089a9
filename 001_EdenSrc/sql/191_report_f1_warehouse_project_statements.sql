-- Part 015's statements of warehouses and projects (folders Sikm01, SikProjekt): they read no panel's fields, only
-- their own parameter forms, so they stand on the panels of their subject: the receipts and issues by warehouse, the
-- transports and the stocks with reservations on the warehouse documents MR01; the orders, issues and returns of a
-- project and the closed projects on the projects PRO00.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1RSIKM01', 'ToolButton', 'Zestawienie przyjęć z podziałem na magazyny', 'RapGrid', 'SIKM01'),
    ('F1RSIKM02', 'ToolButton', 'Zestawienie wydań z podziałem na magazyny', 'RapGrid', 'SIKM02'),
    ('F1RSIKM07', 'ToolButton', 'Zestawienie transportów', 'RapGrid', 'SIKM07'),
    ('F1RSIKM08', 'ToolButton', 'Stany i rezerwacje', 'RapGrid', 'SIKM08'),
    ('F1RSIKM03', 'ToolButton', 'Zestawienie zamówień na projekt', 'RapGrid', 'SIKM03'),
    ('F1RSIKM04', 'ToolButton', 'Zestawienie szczegółowe wydań na projekt', 'RapGrid', 'SIKM04'),
    ('F1RSIKM05', 'ToolButton', 'Zestawienie zwrotów na projekt - szczegółowo, wg magazynów', 'RapGrid', 'SIKM05'),
    ('F1RSIKM06', 'ToolButton', 'Zestawienie zwrotów na projekt - szczegółowo, wg projektów', 'RapGrid', 'SIKM06'),
    ('F1RSIKP03', 'ToolButton', 'Zestawienie zamkniętych projektów', 'RapGrid', 'SIKP03');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR01', NULL, 'F1RSIKM01', 60), ('TBMR01', NULL, 'F1RSIKM02', 61), ('TBMR01', NULL, 'F1RSIKM07', 62), ('TBMR01', NULL, 'F1RSIKM08', 63),
    ('TBPRO00', NULL, 'F1RSIKM03', 60), ('TBPRO00', NULL, 'F1RSIKM04', 61), ('TBPRO00', NULL, 'F1RSIKM05', 62), ('TBPRO00', NULL, 'F1RSIKM06', 63),
    ('TBPRO00', NULL, 'F1RSIKP03', 64);

-- What they read: a project's materials (produkcja.materialy: the item, unit, warehouse and document kind of the
-- line, its date and who took it; issues counted positive, returns negative), a project's closing date and order
-- value (SIKP03), the shipments (produkcja.wysylka: number, year, date, description, customer) with their warehouse
-- documents (produkcja.wysylka_wz) that SIKM07 lists with the documents' sums.
ALTER TABLE produkcja.materialy ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint,
    ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint, ADD COLUMN IF NOT EXISTS id_mg_dowody bigint, ADD COLUMN IF NOT EXISTS data date,
    ADD COLUMN IF NOT EXISTS osoba_odb text;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS data_zamkniecia date, ADD COLUMN IF NOT EXISTS kwota_zam numeric(14,2);
CREATE TABLE IF NOT EXISTS produkcja.wysylka (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.wysylka ADD COLUMN IF NOT EXISTS numer integer, ADD COLUMN IF NOT EXISTS rok_kal smallint,
    ADD COLUMN IF NOT EXISTS datawys date, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
CREATE TABLE IF NOT EXISTS produkcja.wysylka_wz (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.wysylka_wz ADD COLUMN IF NOT EXISTS id_wysylka bigint REFERENCES produkcja.wysylka (id) ON DELETE CASCADE,
    ADD COLUMN IF NOT EXISTS id_mg_velsavik bigint;
