-- The employments HR11 and HR11T show ka_umowy's end of employment d_end as d_end_umowy, the name their detail
-- panels' scripts (HR11E1A-C, HR11P1, HR11P2, HR11U2, HR01D3F) and HR11's column rule read: the host's save writes a
-- column to the table column its inter_name names, so the end date typed there is stored in d_end.
UPDATE iksys.a2 SET var_ctrl = 0, inter_name = 'd_end' FROM iksys.a1 a
WHERE a.object_name IN ('HR11', 'HR11T') AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = 'd_end_umowy';
