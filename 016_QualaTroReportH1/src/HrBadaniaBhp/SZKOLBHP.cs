/*
 * Builds and runs a PostgreSQL report that lists employees with their occupational safety training
 * rows, their latest engagement category and position, their latest contract department and
 * workplace, and an optional validity check against a cutoff date. A90 starts from a fixed SQL
 * template and rewrites placeholder markers in order: sortuj for ordering, <10=10> for the
 * training subquery columns, 2=2 for training filters, 1=1 for the validity test and 3=3 for the
 * suspension filter. The filters from WarSelekt are then spliced in, and the text goes to
 * SqlSetCommand before SqlOpenQuery. QuoteSafe escapes the cutoff date before it is pasted into
 * the SQL.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class SZKOLBHP : ReportBase
    {
        public void A90()
        {
            // max over an ARRAY compares element by element, so for each person it keeps the row
            // whose start-date text is greatest, and the later elements come from that row. um[2]
            // is the department, um[4] the workplace id and um[5] the suspension flag, and ang[2]
            // and ang[3] are the category and position id.
            s1 = @"SELECT
            			coalesce(per.nr_prac,'') as nr_prac,
            			per.nazwisko,
            			per.imie,
            			szk.rodzaj,
                 	    szk.d_szkolenia::date,
                 	    szk.d_nastepnego::date,
            			ang.ang[2] as kategoria,
            		    st.nazwa,
            			um.um[2],
            			szk.opis,
            			mp.prdz2,
            			sp.opis,
                        per.d_urodzenia
            	FROM ka_perso per
            	LEFT JOIN ( select <10=10>
            			    from ka_szkolenia_bhp b
            			    left join ka_slownik sl on sl.kods = 'NAZWASZKOL'
            			    left join ka_slownik_poz poz  on poz.id_ka_slownik = sl.id and poz.opis=rodzaj
            			    where rodzaj is not null and 2=2
            			    order by id_ka_perso,parametr,d_szkolenia desc ) szk ON szk.id_ka_perso=per.id
            	LEFT JOIN ( select um.id_ka_perso, max( ARRAY[d_angazu::text,kategoria,id_ka_stanowiska::text] ) as ang
                         	from ka_angaze a
                         	left join ka_umowy um on um.id=a.id_ka_umowy
                         	group by id_ka_perso ) ang ON ang.id_ka_perso=per.id
            	LEFT JOIN ( select u.id_ka_perso, max( ARRAY[d_start::text,dzial,d_end::text,id_ka_miejsce_prac::text,zawieszenie::text] ) as um
                         	from ka_umowy u
                         	group by id_ka_perso ) um ON um.id_ka_perso=per.id
            	LEFT JOIN (SELECT dz.kods, dz.opis
            			   FROM ka_slownik s
            			   LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'DZIAŁ'::text) sp ON sp.kods::text = um.um[2]::text
                LEFT JOIN ka_miejsce_prac mp on mp.id = um.um[4]::bigint
            	LEFT JOIN ka_stanowiska st on st.id = ang.ang[3]::bigint
            	WHERE kadry.where_dzial(sp.kods||' '||sp.opis::text) and per.prac is not null AND 1=1 AND 3=3
            	ORDER BY sortuj, szk.d_szkolenia, rodzaj";

            // Empty and unrecognized sort codes both order by surname, first name and id.
            if (IsEmpty(sort))
            {
                s1 = Replace(s1, "sortuj", "per.nazwisko,per.imie,per.id");
            }
            else
            {
                if (sort == "E")
                {
                    s1 = Replace(s1, "sortuj", "per.nr_prac ");
                }
                else
                {
                    if (sort == "N")
                    {
                        s1 = Replace(s1, "sortuj", "per.nazwisko,per.imie,per.id ");
                    }
                    else
                    {
                        // D and M join the department or workplace code and the names into one
                        // string, so the sort compares the joined text.
                        if (sort == "D")
                        {
                            s1 = Replace(s1,
                                    "sortuj",
                                    "um.um[2]||per.nazwisko||per.imie||per.id ");
                        }
                        else
                        {
                            if (sort == "M")
                            {
                                s1 = Replace(s1,
                                        "sortuj",
                                        "mp.prdz2||per.nazwisko||per.imie||per.id ");
                            }
                            else
                            {
                                s1 =
                                    Replace(s1,
                                            "sortuj",
                                            "per.nazwisko,per.imie,per.id ");
                            }
                        }
                    }
                }
            }

            // Type T with a cutoff date lists expired or missing training. DISTINCT ON keeps the
            // first row per person and parametr, and with the subquery's d_szkolenia desc ordering
            // that is the latest training on or before the cutoff.
            if (!IsEmpty(d_waznosci) && typ_raportu == "T")
            {
                s1 = Replace(s1,
                             "<10=10>",
                             "distinct on (id_ka_perso,parametr) id_ka_perso,rodzaj,b.opis,d_szkolenia,d_nastepnego "
                            );

                // The 2=2 marker is kept after the new condition so that WarSelekt2 can still be
                // inserted at it later.
                s1 =
                    Replace(s1,
                            "2=2",
                            " d_szkolenia<='" + QuoteSafe(d_waznosci) +
                            "'::date and 2=2");

                // A missing date becomes 2099-12-31. With no training the range runs from
                // 2099-12-31 to 2099-12-30, which holds no date, so NOT EXISTS is true and the
                // person is listed. A training whose next date equals the cutoff falls outside the
                // range and counts as expired.
                s1 =
                    Replace(s1,
                            "1=1",
                            " not exists (select 1 where  '" + QuoteSafe(d_waznosci) +
                            "'::date  between coalesce(d_szkolenia,'2099-12-31'::date) AND coalesce(d_nastepnego,'2099-12-31'::date)-interval '1 day')"
                            );
            }
            else
            {
                if (!IsEmpty(d_waznosci) && typ_raportu == "N")
                {
                    s1 =
                        Replace(s1,
                                "2=2",
                                " d_szkolenia<='" + QuoteSafe(d_waznosci) +
                                "'::date and 2=2");

                    // Type N keeps rows where the cutoff lies within the inclusive range, so a
                    // training whose next date equals the cutoff still counts as valid here.
                    s1 =
                        Replace(s1,
                                "1=1",
                                "'" + QuoteSafe(d_waznosci) +
                                "'::date  between coalesce(d_szkolenia,'2099-12-31'::date) AND coalesce(d_nastepnego,'2099-12-31'::date) ");
                }
                else
                {
                    // With any other report type the cutoff only limits the training dates, and no
                    // validity test is applied.
                    if (!IsEmpty(d_waznosci))
                    {
                        s1 =
                            Replace(s1,
                                    "2=2",
                                    " d_szkolenia<='" + QuoteSafe(d_waznosci) +
                                    "'::date and 2=2");
                    }
                }
            }

            // This runs only if the T branch left <10=10> unreplaced, so every other path gets the
            // column list without DISTINCT ON.
            s1 = Replace(s1, "<10=10>", "'my_kol',id_ka_perso,rodzaj,b.opis,d_szkolenia,d_nastepnego");

            // Unless zawiesz is set, employees whose latest contract has a suspension value are
            // excluded.
            if (!zawiesz)
            {
                s1 = Replace(s1, "3=3", " um.um[5] is null ");
            }

            // Conditions taken from WarSelekt for the listed columns go into the outer WHERE.
            // Conditions on rodzaj are taken separately so that they can go into the training
            // subquery.
            WarSelekt1 = SubWarSelekt(WarSelekt,
                                      "nr_prac,nazwisko,per.prac,ang.ang[2],ang.ang[3],um.um[2],mp.prdz2,bad.d_szkolenia,bad.d_nastepnego,case when um[3] is null then false else true end");

            WarSelekt2 = SubWarSelekt(WarSelekt,
                                      "rodzaj");

            if (WarSelekt1 != "")
            {
                s1 =
                    Replace(s1,
                            "WHERE",
                            "WHERE " + WarSelekt1 +
                            " AND "
                           );
            }

            // Inserting before the marker, with the marker kept, leaves 2=2 available for further
            // substitutions.
            if (WarSelekt2 != "")
            {
                s1 = Replace(s1, "2=2", WarSelekt2 + " AND 2=2  ");
            }

            if (WarSelekt2 != "")
            {
                s1 = Replace(s1, "3=3", WarSelekt2 + " AND 3=3  ");
            }

            // The finished SQL is only handed over at this point, after every marker has been
            // rewritten.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal.
        /// Convert.ToString turns null into an empty string.
        /// </summary>
        private static string QuoteSafe(object value)
        {
            string text = Convert.ToString(value);
            return text.Replace("'", "''");
        }
    }
}
