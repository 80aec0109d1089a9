/*
 * Builds a delivery receipt page for one order. A SQL query keyed by t[0] fills TKlient with
 * customer, shipping and contact data, and the page header, receipt box and customer block are
 * then drawn from the top down. The vertical cursor x grows as each row is placed, so the order of
 * the blocks sets the layout.
 */
using QualaTro.Algor;



namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3R : ReportBase
    {
        public void A91()
        {
 // The town is added after the post office only when the two differ ignoring case. If poczta is
 // null, the comparison yields null and the else branch runs, so miejsce, already used by the
 // coalesce, is not repeated.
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
        SqlSetCommand(s0);     SqlAddParameterT<long>("_id_kr_zlec",t[0]);
                    SqlOpenQuery(2);

            TKlient = (object[])ReadSelect(2);
            
            // With no selected row, eight "XXX" placeholders give a value to each index read below
            // (1, 2, 5, 6 and 7).
            if (IsSelect == false) {
               TKlient =
          Tabl(new object[]{"XXX","XXX","XXX","XXX","XXX","XXX","XXX","XXX"});}

RunAlgor("NAGLOWEKKRA",0);
            

Draw("REC",5,27,198,10,0,0,0,1); 
Draw("STR","Dowód dostawy / Delivery receipt:                          Dnia / Date:","Verdana",11,1,0,0,0,15,29,0);
Draw("STR",t[5],"Verdana",9,0,0,0,0,100,29,0);
Draw("STR",t[6],"Verdana",9,0,0,0,0,160,29,0);

            // A non-empty t[13] adds a second boxed COLLI NO row, so the customer block starts at
            // 50 instead of 40.
            if (!IsEmpty(t[13]))
            {
                Draw("REC",5,37,198,10,0,0,0,1); 
Draw("STR","COLLI NO:                    ","Verdana",11,1,0,0,0,15,39,0);
Draw("STR",t[13],"Verdana",9,0,0,0,0,80,40,0);
               x = 50;
            }
            else
                x = 40;
            Draw("STR","Zamawiający / Customer:","Verdana",9,1,0,0,0,10,x,0);
            Draw("STR",TKlient[1],"Verdana",9,0,0,0,0,60,x,0);x+=5;
            Draw("STR",TKlient[2],"Verdana",9,0,0,0,0,60,x,0);x+=5;
            Draw("STR","Adres wysyłkowy / Point of destination:","Verdana",9,1,0,0,0,10,x,0);
            // After DrawY the cursor moves by yDraw, or by 5 when yDraw is zero. For example,
            // yDraw of 10 moves x from 60 to 70.
            DrawY("STR",TKlient[5],"Verdana",9,0,0,0,0,86,x,0,0,0,150);x+=(yDraw==0 ? 5 : yDraw);
           
            
            
            Draw("STR","Kontakt / Contact:","Verdana",9,1,0,0,0,10,x,0);
            Draw("STR",TKlient[6],"Verdana",9,0,0,0,0,50,x,0);
           

            // The phone shares the contact row, and x advances only after it.
            Draw("STR","Tel. / Phone:","Verdana",9,1,0,0,0,130,x,0);
            Draw("STR",TKlient[7],"Verdana",9,0,0,0,0,155,x,0);x+=5;
            Draw("STR","Kontrakt / Contract:","Verdana",9,1,0,0,0,10,x,0);
            DrawY("STR",KONTRAKT[0],"Verdana",9,0,0,0,0,50,x,0,0,0,150);x+=(yDraw==0 ? 5 : yDraw);
            LineMove(1,x);

            // Two header rows, English then Polish, open the goods table below the line drawn at
            // x.
            DruP(new string[]{"p21", "O.no", "", "Description of goods", "Quantity pcs", "Netto weight   ", "Gross weight    ", });
            DruP(new string[]{"p22", "Lp. ", "", "Asortyment           ", "Ilość szt.  ", "Masa netto [kg]", "Masa brutto [kg]"});
      }
    }
}
