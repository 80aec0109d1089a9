/*
 * Builds a printed bank statement report. A90 reads the statement header by the id in :KR05.id
 * into Rap, then opens a query that lists each statement position followed by its postings. A91
 * uses Rap to set the report title and date range, and prints the column headings. A90 must
 * therefore run before A91.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;



namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU1A : ReportBase
    {
        /// <summary>
        /// Both queries run on cursor slot 0, so the header row is copied into Rap before the same
        /// slot is reused for the detail query.
        /// </summary>
        public void A90()
        {
            w0 = @"
              	select nr_rap::varchar,sl_bank.kods,to_char(b.data_od,'dd.mm.yyyy'::text),to_char(b.data_do,'dd.mm.yyyy'::text),kwota
            	from ks_bank b
              	left join sl_bank on b.id_sl_bank=sl_bank.id
            	where b.id=:KR05.id
             ";
            SqlSetCommand(w0);
            SqlOpenQuery(0);
            // Rap holds, in order: report number, bank code, start date, end date and amount, all
            // as text.
            Rap=ReadSelect(0);
            // The first branch gives one row per posting of each position: operations 1 and 3 fill
            // the Wn account and amount, and 2 and 4 fill the Ma side. The second branch gives one
            // row per position, with the uppercased party name, the description, an amount counted
            // as income when sd is 'BP' and as expense otherwise, and its posting count.
            s20=@"
                  ( select  poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      dek.lporz::varchar,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		 coalesce(sd.sd,''),
                      poz.ndowo,
                      dek.nr_dowodu,
                      case when dek.opera in (1,3) then dek.konto else '' end as konto_wn,
                      case when dek.opera in (2,4) then dek.konto else '' end as konto_ma,
                      dek.opera::varchar,
                      case when dek.opera in (1,3) then dek.kwota else 0 end as kwota_wn,
                      case when dek.opera in (2,4) then dek.kwota else 0 end as kwota_ma,
                      0::varchar as il_lp,
            		(coalesce(poz.pozrap,0)+10000)::varchar||(coalesce(poz.pozyc,0)+10000)::varchar||(coalesce(dek.lporz,0)+10000)::varchar as sort,
                      to_char(poz.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            		dek.osoba
                  from ks_bank
               left join ks_bank_poz poz on ks_bank.id=poz.id_ks_bank left join sl_sd sd on poz.id_sl_sd=sd.id
                join ks_dekret dek on poz.id=dek.id_ks_bank_poz where ks_bank.id=:KR05.id
              )
              union  all
             ( select poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		coalesce(sd.sd,''),
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze(case when kope.kp='K' then kontr.skrot
            			when kope.kp='P' or kope.kp='Z' then pe.nazwisko||' '||pe.imie else '' end) as skrot,
                      litery_duze(poz.opis),0::varchar,
                      case when sd.sd='BP' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd<>'BP' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_bank_poz=poz.id)::varchar as il_lp,
                      (coalesce(poz.pozrap,0)+10000)::varchar||(coalesce(poz.pozyc,0)+10000)::varchar||(0+10000)::varchar as sort,
            		to_char(poz.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	null
              		from ks_bank
                       left join ks_bank_poz poz on ks_bank.id=poz.id_ks_bank
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
            		  left join ka_perso pe on kope.id_perso=pe.id
            	       where ks_bank.id=:KR05.id
                      )
            	order by sort ";

            // The detail query is left open on slot 0 so its rows can be read after the headings
            // are printed.
            SqlSetCommand(s20);      
            SqlOpenQuery(0);
        } //A90

        public void A91() //raport_naglowek
        {
            raport_strona = true;
            raport_move = true;
            // The title takes the bank code from Rap[1] and the report number from Rap[0].
            raport_nazwa = "WYCIĄG BANKOWY " + Rap[1] + " NR:" + Rap[0];
            raport_selekcja = true;
            raport_nazwa_rm1 = "za okres od " + Rap[2] + " do " + Rap[3];
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");
            DruP("p07", pocz_rap, "", "", "", "", "", "", "", tr[0], tr[1]);
            // There are two heading rows: the first matches the columns of position rows, and the
            // second matches the columns of posting rows.
            DruP(new string[] { "p01", "Poz", "Data", "Dowód", "", " Nr dokumentu", "Kto-nazwa,nazwisko", "Opis", "Op.", "Przychód", "Rozchód" });
            DruP(new string[] { "p02", "", "", "Lp dekr", "", "","Konto Wn","Konto ma","", "Wn", "Ma" });
        } // A91

    } //BKR05DRU1A
}      
