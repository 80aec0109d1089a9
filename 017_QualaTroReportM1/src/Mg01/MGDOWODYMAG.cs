/*
 * Produces the "Dowody magazynowe" report, which lists warehouse document lines for a range of
 * periods. A90 builds a PostgreSQL query over document headers and their lines and opens it. The
 * query is bounded by start and end year, ksiegi and month values and can be narrowed further by
 * WarSelekt. A91 sets the report title, period captions and flags, runs the NAGLOWEK0 algorithm
 * and prints two heading rows. Both methods work through members inherited from ReportBase, such
 * as s1, the Sql* calls and DruP.
 */
namespace QualaTro.Report.M1.Mg01
{
    using System;

    using QualaTro.Algor;

    public partial class MGDOWODYMAG : ReportBase
    {
        private object dok_i;
        private object dok_w;
        private object licz_mg;

        private object maxlp;
        private object sd_nr;

        /// <summary>
        /// Builds s1 as a union of two selects and opens it. The first select takes lines with
        /// opera 1, 2, 5, 7, 8 or 9. Their value is round(cena1,2) for 9, minus
        /// round(ilosc*cena0,2) for 7, and round(ilosc*cena0,2) otherwise, so ilosc 3 at cena0 2.50
        /// gives 7.50, or -7.50 for opera 7. The second select adds each opera 7 line again at
        /// cena_zc with a positive value, so such a line yields two rows. Null quantity, price and
        /// value become 0.
        /// </summary>
        public void A90()
        {
            // The period bounds use row comparison, so year is compared first, then ksiegi, then
            // month, and a row with a later year passes the lower bound whatever its month. nip
            // and skrot come from the company when kp is K and from the person when kp is P or Z.
            // Padding gives mg 4, typdo 6 and numer 6 right-aligned characters. ORDER BY casts
            // numer back to int so that 10 sorts after 9 rather than by text.
            this.s1 =
                @"
            select mg,mg2,typdo,numer,data,lporz,indek,nazwa,jmiar,coalesce(ilosc,0) as ilosc,coalesce(cena0,0) as cena0,
            	  coalesce(wartosc,0) as wartosc,opera,rok_mc_kal,nip,skrot,sd_nr,konto,osoba_odb
            from (
            		SELECT rpad(mag.magazyn,4,' ') AS mg,
            			  mag2.magazyn AS mg2,
            			  rpad(typdo,6,' ') as typdo,
            			  lpad(numer::text,6,' ') as numer,
            			  data,
            			  poz.lporz,
            			  indek,
            			  coalesce(poz.nazwa,slin.nazwa) as nazwa,
                             jmiar,
            			  ilosc,
            			  cena0,
                            case when poz.opera='9' then round(cena1,2)
                                 when poz.opera='7' then -round(ilosc*cena0,2)
                                                else round(ilosc*cena0,2)
                             end as wartosc,
            			  poz.opera,
                            velsavik.rok_kal::text||'.'::text||lpad(velsavik.mc_kal::text,2,' ') as rok_mc_kal,
                            coalesce(kon.nip,per.nip) as nip,
                            coalesce(skrot,per.nazwisko||' '||per.imie) as skrot,
                            coalesce(sd1.sd,sd2.sd,'')||'/'||coalesce(fz.ndowo,fs.ndowo)::text as sd_nr,
                            coalesce(poz.konto,velsavik.konto,'') as konto,
            			  mag.magazyn,
            			  velsavik.osoba_odb
                      FROM mg_velsavik velsavik
            		JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id AND poz.opera <> 'U'
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
            		LEFT JOIN mg_magazyny mag2 ON velsavik.id_mg_magazyny2 = mag2.id
            		JOIN mg_dowody typdo ON velsavik.id_mg_dowody = typdo.id
            		JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
            		left join ks_faz      fz on fz.id=velsavik.id_ks_faz
                      left join mg_sprzedaz fs on fs.id=velsavik.id_mg_sprzedaz
                      left join sl_sd sd1 on sd1.id=fz.id_sl_sd
                      left join sl_sd sd2 on sd2.id=fs.id_sl_sd
                      LEFT JOIN kontr_perso k_p ON k_p.id = velsavik.id_kontr_perso AND k_p.kp::text = velsavik.zlepr::text
                      LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                      LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            		where poz.opera in ('1','2','5','7','9','8') and (velsavik.rok_kal,velsavik.ksiegi,velsavik.mc_kal) BETWEEN (:a_rok,:ksiegia,:a_mc) AND (:b_rok,:ksiegib,:b_mc)
                      union all
            		SELECT rpad(mag.magazyn,4,' ') AS mg,
            			  mag2.magazyn AS mg2,
            			  rpad(typdo,6,' ') as typdo,
            			  lpad(numer::text,6,' ') as numer,
            			  data,
            			  poz.lporz,
            			  indek,
            			  coalesce(poz.nazwa,slin.nazwa) as nazwa,
            			  jmiar,
            			  ilosc,
            			  cena_zc,
                            round(ilosc*cena_zc,2) as wartosc,
            			  poz.opera,
                            velsavik.rok_kal::text||'.'::text||lpad(velsavik.mc_kal::text,2,' ') as rok_mc_kal,
                            coalesce(kon.nip,per.nip) as nip,
                            coalesce(skrot,per.nazwisko||' '||per.imie) as skrot,
                            coalesce(sd1.sd,sd2.sd,'')||'/'||coalesce(fz.ndowo,fs.ndowo)::text as sd_nr,
                            coalesce(poz.konto,velsavik.konto,'') as konto,
            			  mag.magazyn,
            			  velsavik.osoba_odb
                      FROM mg_velsavik velsavik
            		JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id AND poz.opera <> 'U'
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
            		LEFT JOIN mg_magazyny mag2 ON velsavik.id_mg_magazyny2 = mag2.id
            		JOIN mg_dowody typdo ON velsavik.id_mg_dowody = typdo.id
            		JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
            		left join ks_faz      fz on fz.id=velsavik.id_ks_faz
                      left join mg_sprzedaz fs on fs.id=velsavik.id_mg_sprzedaz
                      left join sl_sd sd1 on sd1.id=fz.id_sl_sd
                      left join sl_sd sd2 on sd2.id=fs.id_sl_sd
                      LEFT JOIN kontr_perso k_p ON k_p.id = velsavik.id_kontr_perso AND k_p.kp::text = velsavik.zlepr::text
                      LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                      LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
             		where poz.opera='7' and (velsavik.rok_kal,velsavik.ksiegi,velsavik.mc_kal) BETWEEN (:a_rok,:ksiegia,:a_mc) AND (:b_rok,:ksiegib,:b_mc)
            ) x
            WHERE true
            		ORDER BY rok_mc_kal,mg,typdo,numer::int,lporz
            	";
            // String.Replace is case-sensitive, so only the outer "WHERE true" matches, not the
            // lowercase inner where clauses. A WarSelekt of "ilosc > 0" gives "WHERE ilosc > 0 AND
            // true". The condition can use only the columns of the derived table x.
            if (this.WarSelekt != "")
            {
                this.s1 = this.s1.Replace("WHERE", "WHERE " + this.WarSelekt + " AND ");
            }

            this.SqlSetCommand(this.s1);
            // The names match the :a_mc to :ksiegib placeholders. The a_ values form the start of
            // the range and the b_ values the end, each as a year, ksiegi and month trio.
            this.SqlAddParameter("a_mc", this.mcKala);
            this.SqlAddParameter("a_rok", this.rokKala);
            this.SqlAddParameter("b_mc", this.mcKalb);
            this.SqlAddParameter("b_rok", this.rokKalb);
            this.SqlAddParameter("ksiegia", this.ksiegia);
            this.SqlAddParameter("ksiegib", this.ksiegib);

            // Runs only after the command text and all six parameters are set.
            this.SqlOpenQuery();
        }

        /// <summary>
        /// Assigns the report flags, the title and the captions for the start and end month before
        /// RunAlgor is called. selekcja is cleared only after NAGLOWEK0 has run.
        /// </summary>
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Dowody magazynowe";
            this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = this.MiesiacRok(this.mcKalb, this.rokKalb);
            this.raport_selekcja = true;

            this.RunAlgor("NAGLOWEK0");
            this.selekcja = false;

            // Each DruP array starts with a row tag, n01 or n02, followed by 13 heading texts. The
            // second row is blank except for the last column, which continues "Osoba" as "Osoba
            // pobierająca".
            this.DruP(
                new[]
                    {
                        "n01", "Mg", "Mg", "Dowód", "Numer", "Data", "Lp", "Indeks", "Nazwa", "JM", "Ilość", "Cena", "Wartość",
                        "Osoba"
                    });
            this.DruP(
                new[]
                    {
                        "n02", "  ", "  ", "     ", "     ", "    ", "  ", "      ", "     ", "", "     ", "    ", "       ", "pobierająca"
                    });
        }
    }
}
