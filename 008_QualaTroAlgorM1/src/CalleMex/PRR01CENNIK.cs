/*
 * Computes the shipping cost of the current order and shows each intermediate value in tool strip
 * fields. A00 hides two grid columns and sets the tool strip layout. A01 reads the distance and
 * order id from the panel and sums the order mass from two queries. It then reads the driver
 * surcharge percent from the newest unblocked price list and looks up a price from that list's
 * positions. The fields T, masa, proc and CENA carry values between these steps.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01CENNIK : AlgorBase
    {
        public void A00()
        {
            HideColumn("a", true);
            HideColumn("my_own_sort", true);
            SetToolStripIndex(0, 12, 10);
        }

        /// <summary>
        /// Wyliczenie i udostępnienie kosztu wysyłki aktualnego zlecenia. SELECT 'PRR01CENNIK' FROM uruchomienie
        /// </summary> 
        public void A01()
        {
            this.masa = 0m;
            //czy jest wysyłka
            this.T = ReadFieldPanel("PRR01", "il_km_wysylka", "id");
            // A missing distance becomes zero kilometres, so the price lookup still runs and
            // matches the smallest distance tier.
            if (IsEmpty(this.T[0]))
            {
                //nie ma wysyłki
                this.T[0] = 0;
            }
            SetToolStripValue("PRR01CENNIK_km", this.T[0]);

            //czy na pewno czarne 
            s1 =
                @"SELECT round(coalesce(sum(case when s.id_mg_magazyny is null then
            								case when coalesce(s.ocynk,false) then ilosckrat*m_ocynk else ilosckrat*m_czarne end
            							else
            								ilosckrat*kraty.kro_zlec_spec_masa_kat_oz('O'::text, s.id::bigint)
            							end ),0),2)
            				FROM kraty.kro_zlec_spec s
            				left join kraty.kro_masa_materialu m on s.id=m.id_kro_zlec_spec and typ=3
            				where s.id_kro_zlec=:_id
            		";

            SqlSetCommand(s1);
            // T[1] is the id read together with the distance, and it selects the order in both
            // mass queries.
            SqlAddParameter("_id", this.T[1]);
            SqlOpenQuery();
            object[] su = ReadSelect();
            SqlSetCommand(" SELECT round(coalesce(sum(ilosc_kg),0),2) FROM kraty.kro_dane_produkcyjne where id_kro_zlec=:_id and b_test and produkcja=false and id_kro_zlec_spec is null ");
            SqlAddParameter("_id", this.T[1]);
            SqlOpenQuery();
            object[] w = ReadSelect();
            // The mass is the specification mass plus test weight not linked to a specification
            // line, for example 120.50 + 4.25 = 124.75.
            this.masa = ToDecimal(su[0]) + ToDecimal(w[0]);

            SetToolStripValue("PRR01CENNIK_waga", this.masa);

            //teraz sprawdzić % dodatku kierowcy
            SqlSetCommand(" SELECT pr_dodatku FROM kraty.sl_kurier_cennik WHERE bloka=false ORDER BY data_od DESC LIMIT 1 ");
            SqlOpenQuery();
            var cc = ReadSelect();
            // Without an unblocked price list, the surcharge stays 0.
            this.proc = 0;
            if (IsSelect)
            {
                this.proc = cc[0];
            }
            SetToolStripValue("PRR01CENNIK_dodatek", this.proc);

            //teraz sprawdzić kraty.sl_kurier_cennik_poz
            s1 = @"
            	SELECT cena+round(cena*:proc/100.00,2)
            	FROM kraty.sl_kurier_cennik_poz
            	WHERE id_sl_kurier_cennik=(select id
            						       from kraty.sl_kurier_cennik
            						       where bloka=false
            						       order by data_od desc
            						       limit 1)
              		and il_km>=:il and waga>=:waga 
                order by il_km,waga limit 1
            	";
            // This takes the first position whose il_km and waga are at least the inputs, ordered
            // by distance and then weight, and adds proc percent, for example cena 50 and proc 8
            // give 54.00.
            SqlSetCommand(s1);
            SqlAddParameterT<decimal>("il", this.T[0]);
            SqlAddParameterT<decimal>("waga", this.masa);
            SqlAddParameterT<decimal>("proc", this.proc);
            SqlOpenQuery();
            this.CENA = ReadSelect();
            // If no tier covers both the distance and the mass, no price is shown.
            if (IsSelect)
            {
                SetToolStripValue("PRR01CENNIK_cena", this.CENA[0]);
            }
        }
    }
}
