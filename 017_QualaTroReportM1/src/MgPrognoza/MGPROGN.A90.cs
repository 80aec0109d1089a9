/*
 * Builds and opens the query behind the stock-decline forecast: stock per index summed over
 * warehouses, left-joined to sales from documents whose type starts with W and whose operation is
 * 2 within a month range, with daily sales and days of cover worked out in SQL. The template's
 * placeholders update_dat and update_dni are swapped for a sales-date filter and a days-of-cover
 * filter, chosen by which parameters are filled, and il_dni, the day count, is set on the way. The
 * stock query held in s1 is then spliced in, a sort is appended, the selection is injected and
 * parameters are bound before the query opens.
 */
namespace QualaTro.Report.M1.MgPrognoza
{
    using QualaTro.Algor;

    public partial class MGPROGN : ReportBase
    {
        public void A90()
        {
            //raport "produkty środki magazynowe prognoza spadku"
            RunAlgor("MYSTANY", 90);

            // A01 reads rows by position (t[0] index, t[1] name, t[2] unit, t[3] sales, t[4]
            // stock), so the order of the outer select columns must not change. Every placeholder
            // left in this text must be replaced before it reaches SqlSetCommand.
            this.s2 = @"  select
                           indek,
                           nazwa,
                           jmiar,
                           coalesce(ilosc_sprz,0) as ilosc_sprz,
                           coalesce(ilosc_stan,0) as ilosc_stan,
                           coalesce(sprz_dzienna,0) as sprz_dzienna,
                           coalesce(il_dni_sprz,0) as il_dni_sprz
                       from (
                     select
                            stan.indek,
                            stan.nazwa,
                            stan.jmiar,
                            sprz.ilosc_sprz,
                            stan.ilosc_stan,
                            case when :il_dni<>0 then
                                                      round(ilosc_sprz/:il_dni,0)
                                 else 0
                            end as sprz_dzienna,
                            case when :il_dni<>0 and ilosc_sprz<>0 then
                                                      round(ilosc_stan*:il_dni/ilosc_sprz,0)
                                 else 0
                            end as il_dni_sprz
                     from (
                            select indek,
                                   text_one(nazwa) as nazwa,
                                   text_one(jmiar) as jmiar,
                                   sum(ilosc_stan) as ilosc_stan
                            from (
                                   select
                                          magazyn,
                                          indek,
                                          text_one(nazwa) as nazwa,
                                          jmiar,
                                          max(p_ilosc_p-r_ilosc_p)+sum(p_ilosc_d-r_ilosc_d) as ilosc_stan
                                  from ( my_widok ) x
                                  GROUP BY magazyn,indek,jmiar,cena0
                                  ) y
                           group by indek
                         ) stan
                     left join (
                                 select indek,sum(ilosc) as ilosc_sprz
                                 from (
                                        select sln.indek, poz.ilosc
                                        FROM mg_velsavik_pozycje poz
                                        JOIN mg_slin sln ON sln.id = poz.id_mg_slin
                                        JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
                                        JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
                                        JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
                                        WHERE substr(dmg.typdo,1,1)='W' and velsavik.opera='2'
                                         and (velsavik.rok,velsavik.mc) between (:a_rok,:a_mc) and (:b_rok,:b_mc)
                                         update_dat
                                      ) x
                                 group by indek
                               ) sprz on sprz.indek=stan.indek
                       ) xyz
                      update_dni
                    ";
            // Reset so a single-day or month-range count is always set freshly; A00 later raises
            // any value below 1 to 1.
            this.il_dni = 0;
            // A single date of at least ten characters wins over the from/to pair, and its count
            // stays at one day.
            if (!IsEmpty(this.d_dat) && Length(this.d_dat) >= 10)
            {
                this.s2 = Replace(this.s2, "update_dat", " AND  velsavik.data=:d_dat ");
                this.il_dni = 1;
            }
            else 
            {
                // Multiplying the 0/1 flags gives 1 only when both dates are present and at least
                // ten characters long.
                this.b = (!IsEmpty(this.d_dat1) ? 1 : 0)
                       * (!IsEmpty(this.d_dat2) ? 1 : 0)
                       * (Length(this.d_dat1) >= 10 ? 1 : 0)
                       * (Length(this.d_dat2) >= 10 ? 1 : 0);
                if (this.b == 1)
                {
                    this.s2 = Replace(this.s2, "update_dat", " AND  velsavik.data>=:d_dat1 and velsavik.data<=:d_dat2 ");
                    this.sp = Data2Span(Data(Year(this.d_dat1), Month(this.d_dat1), Day(this.d_dat1)),
                                        Data(Year(this.d_dat2), Month(this.d_dat2), Day(this.d_dat2)));
                }
                else
                {
                    // Only a start date: the span runs to the last day of the end month, e.g.
                    // 2023-03-10 with end month 5/2023 runs to 31 May.
                    if (!IsEmpty(this.d_dat1) && Length(this.d_dat1) >= 10)
                    {
                        this.s2 = Replace(this.s2, "update_dat", " AND  velsavik.data>=:d_dat1  ");
                        this.sp = Data2Span(Data(Year(this.d_dat1), Month(this.d_dat1), Day(this.d_dat1)),
                                            Data(this.brok_kal, this.bmc_kal, DaysInMonth(this.brok_kal, this.bmc_kal)));
                    }
                    else 
                    {
                        // Only an end date: the span starts on the first day of the start month.
                        if (!IsEmpty(this.d_dat2) && Length(this.d_dat2) >= 10)
                        {
                            this.s2 = Replace(this.s2, "update_dat", " AND  velsavik.data<=:d_dat2 ");
                            this.sp = Data2Span(Data(this.arok_kal, this.amc_kal, 1),
                                                Data(Year(this.d_dat2), Month(this.d_dat2), Day(this.d_dat2)));
                        }
                        else 
                        {
                            // No dates: the sales filter is left empty, so only the month range in
                            // the query applies, and the span covers whole months.
                            this.s2 = Replace(this.s2, "update_dat", " ");
                            this.sp = Data2Span(Data(this.arok_kal, this.amc_kal, 1),
                                                Data(this.brok_kal, this.bmc_kal, DaysInMonth(this.brok_kal, this.bmc_kal)));
                        }
                    }
                }
                // The +1 counts both end days, e.g. a 30-day span from 1 to 31 March gives 31. The
                // value divides sales in the SQL and in A01.
                this.il_dni = SpanTo(this.sp, "d") + 1;
            }

            // The days-of-cover filter acts on the outer result, after il_dni_sprz has been
            // computed, using the same priority: exact value, then both bounds, then either bound
            // alone.
            if (!IsEmpty(this.il_dni_sprz))
            {
                this.s2 = Replace(this.s2, "update_dni", " where  il_dni_sprz=:il_dni_sprz ");
            }
            else
            {
               this.b = (!IsEmpty(this.il_dni_sprz1) ? 1 : 0) * (!IsEmpty(this.il_dni_sprz2) ? 1 : 0);
               if (this.b == 1)
               {
                   this.s2 = Replace(this.s2, "update_dni", " where  il_dni_sprz>=:il_dni_sprz1 and il_dni_sprz<=:il_dni_sprz2 ");
               }
               else 
               {
                  if (!IsEmpty(this.il_dni_sprz1))
                  {
                      this.s2 = Replace(this.s2, "update_dni", " where  il_dni_sprz>=:il_dni_sprz1  ");
                  }
                  else 
                  {
                     if (!IsEmpty(this.il_dni_sprz2))
                     {
                        this.s2 = Replace(this.s2, "update_dni", " where  il_dni_sprz<=:il_dni_sprz2 ");
                     }
                     else 
                     {
                         this.s2 = Replace(this.s2, "update_dni", " ");                             
                     }
                  }
               }
            }
            // The text in s1 replaces my_widok, so s1 must already hold the per-warehouse stock
            // query when this runs; after this line s1 holds the full command.
            this.s1 = Replace(this.s2, "my_widok", this.s1);
            // The stany_ujemne placeholder, if the spliced stock query carries it, is blanked so
            // no filter on negative stock is added.
            this.s1 = Replace(this.s1, "stany_ujemne", " ");

            // nr_sort 2 sorts by name, 3 by sales descending and 4 by stock descending; empty, 1
            // or any other value sorts by index.
            if (IsEmpty(this.nr_sort))
            {
                this.s1 = this.s1 + "  order by indek ";
            }
            else
            {
                this.n_sort = ToInt(this.nr_sort);
                if (this.n_sort == 2)
                    this.s1 = this.s1 + " order by nazwa ";
                else if (this.n_sort == 3)
                    this.s1 = this.s1 + " order by ilosc_sprz desc ";
                else if (this.n_sort == 4)
                    this.s1 = this.s1 + " order by ilosc_stan desc ";
                else
                    this.s1 = this.s1 + " order by indek ";
            }
            // The selection conditions are placed straight after the upper-case WHERE text, joined
            // to the existing conditions with AND.
            if (this.WarSelekt != "")
            {
                this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");
            }
            SqlSetCommand(this.s1);
            
            // The month bounds are bound in every case, because the sales subquery always compares
            // (rok, mc) against them.
            SqlAddParameter("a_rok", this.roka);
            SqlAddParameter("a_mc", this.mca);
            SqlAddParameter("b_rok", this.rokb);
            SqlAddParameter("b_mc", this.mcb);
            SqlAddParameter("ksiegia", this.ksiegia);
            SqlAddParameter("ksiegib", this.ksiegib);
            
            // Date and days-of-cover parameters are bound only when filled, matching the branches
            // above that add their placeholders.
            if (!IsEmpty(this.d_dat)) SqlAddParameter("d_dat", this.d_dat);
            if (!IsEmpty(this.d_dat1)) SqlAddParameter("d_dat1", this.d_dat1);
            if (!IsEmpty(this.d_dat2)) SqlAddParameter("d_dat2", this.d_dat2);
            // Always bound, since both derived columns compare :il_dni with 0 before dividing by
            // it.
            SqlAddParameter("il_dni", this.il_dni);
            if (!IsEmpty(this.il_dni_sprz)) SqlAddParameter("il_dni_sprz", this.il_dni_sprz);
            if (!IsEmpty(this.il_dni_sprz1)) SqlAddParameter("il_dni_sprz1", this.il_dni_sprz1);
            if (!IsEmpty(this.il_dni_sprz2)) SqlAddParameter("il_dni_sprz2", this.il_dni_sprz2); 

            SqlOpenQuery();   
    		// KONIEC RAPORTU "produkty środki magazynowe prognoza spadku"
	    }

    }
}
