/*
 * Prints the heading of a delivery receipt for one grating order. The order whose id is in t[0] is
 * read once into TKlient, and the shared algorithm NAGLOWEKKRA is run. The receipt box, the
 * customer and shipping block and the bilingual column headers of the goods table are then drawn.
 * The shared field x carries the vertical position from one block to the next.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3 : ReportBase
    {
        public void A91()
        {

            // Only rows whose zlepr is 'K' can match, because both join conditions compare kp. In
            // the shipping address the town is added only when it differs from the post office.
            // With a null poczta the comparison is null and the else branch gives '', so a town
            // like "Gdynia" appears once.
            s0 = @"
               select (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||rejestr||'/'||z.rok_kal as zlecenie,
            		coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                    	coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            		nr_zlec_obcy,
            		coalesce(projekt||' ','')||coalesce(projekt_opis,''),
            		coalesce(z.kod,'')||' '||coalesce(z.poczta,z.miejsce,'')||case when upper(z.poczta)<>upper(z.miejsce) then ' '||coalesce(z.miejsce,'') else '' end||''||coalesce(', '||z.ulica,'') as adr_wysylki,
            		transport_osoba,
            		transport_telefon
            	from kraty.kr_zlec  z
            	join kraty.kr_rejestry_zlec o on o.id = z.id_kr_rejestry_zlec
            	join kontr_perso    k_p on k_p.id = z.id_kontr_perso and k_p.kp::text = z.zlepr
            	join kontr          kon on kon.id = k_p.id_kontr and k_p.kp::text = 'K'::text
            	where z.id = :_id_kr_zlec";

            SqlSetCommand(s0);
            SqlAddParameter("_id_kr_zlec", t[0]);

            SqlOpenQuery(2);

            // TKlient holds the eight selected columns in order: index 1 is the name, 2 the
            // address, 5 the shipping address, 6 the contact and 7 the phone.
            TKlient = ReadSelect(2);

            // With no matching row, every column becomes "XXX", so the indexed reads below still
            // find eight values.
            if (!IsSelect)
            {
                TKlient = Tabl("XXX", "XXX", "XXX", "XXX", "XXX", "XXX", "XXX", "XXX");
            }

            RunAlgor("NAGLOWEKKRA");

            Draw("REC", 5, 27, 198, 10, 0, 0, 0, 1);
            Draw("STR", "Dowód dostawy / Delivery receipt:                          Dnia / Date:", "Verdana", 11, 1, 0, 0, 0, 15, 29);
            Draw("STR", t[5], "Verdana", 9, 0, 0, 0, 0, 100, 29);
            Draw("STR", t[6], "Verdana", 9, 0, 0, 0, 0, 160, 29);

            // A non-empty t[8] adds a second box for the colli number. The customer block then
            // starts at 50 instead of 40.
            if (!IsEmpty(t[8]))
            {
                Draw("REC", 5, 37, 198, 10, 0, 0, 0, 1);
                Draw("STR", "DOSTAWA NR / COLLI NO:                    ", "Verdana", 11, 1, 0, 0, 0, 15, 39);
                Draw("STR", t[8], "Verdana", 9, 0, 0, 0, 0, 80, 40);
                x = 50;
            }
            else
            {
                x = 40;
            }
           
            Draw("STR", "Zamawiający / Customer:", "Verdana", 9, 1, 0, 0, 0, 10, x);
            Draw("STR", TKlient[1], "Verdana", 9, 0, 0, 0, 0, 60, x);
            x += 5;
            Draw("STR", TKlient[2], "Verdana", 9, 0, 0, 0, 0, 60, x);
            x += 5;
            Draw("STR", "Adres wysyłkowy / Point of destination:", "Verdana", 9, 1, 0, 0, 0, 10, x);
            DrawY("STR", TKlient[5], "Verdana", 9, 0, 0, 0, 0, 86, x, 0, 0, 0, 150); //szerokość 150 nie wiem ale wyrownuje wszystkie 
            // yDraw is the height taken by the wrapped address. When it is 0, a single 5-unit line
            // step is used.
            x += yDraw == 0 ? 5 : yDraw; //yDraw - publiczna w ReportBase
                           
            Draw("STR", "Kontakt / Contact:", "Verdana", 9, 1, 0, 0, 0, 10, x);
            Draw("STR", TKlient[6], "Verdana", 9, 0, 0, 0, 0, 50, x);
            Draw("STR", "Tel. / Phone:", "Verdana", 9, 1, 0, 0, 0, 130, x);
            Draw("STR", TKlient[7], "Verdana", 9, 0, 0, 0, 0, 155, x);

            x += 5;
                        
            LineMove(1, x);
           
            // The English header row is drawn first and the Polish row below it.
            DruP("p21", "O.no", "Description of goods", "Quantity pcs", "Netto weight   ", "Gross weight    ");
            DruP("p22", "Lp. ", "Asortyment           ", "Ilość szt.  ", "Masa netto [kg]", "Masa brutto [kg]");
        }
    }
}
