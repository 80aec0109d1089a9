-- Part 008 (M1, CalleMex): the gratings' picture panes, each a tab below the offer PRR01 or the order PRR02
-- with its own script on (routine 0 at the pane's opening): the materials' mass (PRR01MMO, PRR02MMO), the
-- materials' price (PRR01CMO, PRR02CMO), the production costs (PRR01KPO, PRR02KPO) and the calculation
-- (PRR01KLO, PRR02KLO). Each PRR01 pane hands on to its PRR02 twin, which sizes the pane's canvas (400 x 600)
-- and draws its title; a pane has no query of its own (its scripts read no field). The calculations
-- (006 KratyFunkcje/PRR01OBLKM, 008 PRR01SPECL, PRR02SPECL) refresh the panes by these names.
-- written from its callers: 008 CalleMex/PRR01CMO.cs, PRR01KLO.cs, PRR01KPO.cs, PRR01MMO.cs, PRR02CMO.cs,
-- PRR02KLO.cs, PRR02KPO.cs, PRR02MMO.cs, PRR01SPECL.cs, PRR02SPECL.cs, 006 KratyFunkcje/PRR01OBLKM.cs
INSERT INTO iksys.a1 (object_name, tekst, av_algor)
SELECT p || s, t, true
FROM unnest(ARRAY['PRR01', 'PRR02']) p,
    (VALUES ('MMO', 'Obliczenie masy materiałów'), ('CMO', 'Obliczenie ceny materiałów'),
        ('KPO', 'Obliczenie kosztów produkcji'), ('KLO', 'Obliczenie kalkulacji')) v (s, t);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT p || s, NULL, p || s, 1 FROM unnest(ARRAY['PRR01', 'PRR02']) p, unnest(ARRAY['MMO', 'CMO', 'KPO', 'KLO']) s;
UPDATE iksys.a1 SET tabs = tabs || '|' || (SELECT string_agg(object_name || s || ',' || object_name || s, '|' ORDER BY n)
    FROM unnest(ARRAY['MMO', 'CMO', 'KPO', 'KLO']) WITH ORDINALITY v (s, n))
WHERE object_name IN ('PRR01', 'PRR02');
