-- Part 014's budget control of purchases (BudzetKontrola): the plan and execution of the chosen purchase invoice's
-- year and books (ZR01: rok, mc, ksiegi) by the analytics of the budget, with the invoices' lines of variant 'W'
-- paid after the latest statement of bank B1 (BZAR01DRUBP, BZAR01DRUBZ of tasks), and the same from an invoice's
-- line (ZAR01SPEC, its master's year and books, its own analytics sub1-sub8: BZAR01SPECDRUBP, BZAR01SPECDRUBZ).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('B1BZAR01DRUBP', 'ToolButton', 'Preliminarz: plan i wykonanie', 'RapGrid', 'BZAR01DRUBP'),
    ('B1BZAR01DRUBZ', 'ToolButton', 'Preliminarz: plan i wykonanie zadań', 'RapGrid', 'BZAR01DRUBZ'),
    ('B1BZAR01SPECDRUBP', 'ToolButton', 'Preliminarz: plan i wykonanie', 'RapGrid', 'BZAR01SPECDRUBP'),
    ('B1BZAR01SPECDRUBZ', 'ToolButton', 'Preliminarz: plan i wykonanie zadań', 'RapGrid', 'BZAR01SPECDRUBZ');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZR01', NULL, 'B1BZAR01DRUBP', 40), ('TBZR01', NULL, 'B1BZAR01DRUBZ', 41),
    ('TBZAR01SPEC', NULL, 'B1BZAR01SPECDRUBP', 40), ('TBZAR01SPEC', NULL, 'B1BZAR01SPECDRUBZ', 41);
-- Their selection compares the budget's version as a number ("o.wersja=1") where budzet.sel_planzsz gives it as text
-- for the parameter forms' text operators ("o.wersja ~* '^1'"), as the database of the code's time cast a number to
-- text by itself: a text equals a number when it is the number's text.
CREATE OR REPLACE FUNCTION tekst_rowny_liczbie(text, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT $1 = $2::text $$;
DO $$ BEGIN
    CREATE OPERATOR = (LEFTARG = text, RIGHTARG = integer, FUNCTION = tekst_rowny_liczbie);
EXCEPTION WHEN duplicate_function THEN NULL;
END $$;
