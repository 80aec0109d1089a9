/*
 * Prints address envelopes for correspondence entries. A00 asks which envelope type to use, reads
 * the layout from that dictionary value, loads the sender company data and the RTF template, then
 * queries recipient addresses and walks the rows through SqlSorti. A91, section 91 named in the
 * Header call, draws the RTF sender block and optional guide lines. A01 prints each recipient.
 * Shared fields carry the state: x, y, dx and dy from A00 place the address and frame, and lp
 * counts envelopes so that each one after the first starts a new page.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.A1.SeSekretariat
{
    public class KOPERTASE : ReportBase 
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            MarginesInit(0, 1, 1, 0);
            Podajnik(1);
            Skala(100, 100);
        }
		
        public void A00()
        {	
			sel_com = @" SELECT sp.display as k, sp.value as v 
                         FROM se_slownik sp
            		     WHERE sp.kod='KOPERTASE'
            	     	   "; 
			// The chosen dictionary value holds the envelope layout. Cancel or an empty choice
			// ends the report before any query runs.
			kop = MyInputBox("ComboBox", "Wybierz rodzaj koperty:", "", sel_com); 
			if (kop == "Cancel" || IsEmpty(kop)) return;
			selFirma = @"
                   SELECT firma.nazwa_linia_1 as f_nazwa1,
                          firma.nazwa_linia_2 as f_nazwa2,
                          firma.nazwa_linia_3 as f_nazwa3,
                          firma.miejscowosc as f_miejscowosc,
                          firma.ulica as f_ulica,
                          firma.numer as f_numer,
                          firma.kodpo as f_kod,
                          firma.poczta as f_poczta,
                          firma.nip as f_nip,
                          firma.regon as f_regon,
                          firma.krs as f_krs,
                          firma.kapital as f_kapital
                    FROM iksys.nf_cnf firma  order by id desc limit 1
                       ";
                SqlSetCommand(selFirma);
                SqlOpenQuery(); 
                TFirma = ReadSelect();	
                // Apostrophes are removed only from the first two company name lines before they
                // become template values.
                TFirma[0] = Replace(TFirma[0], "'", "");
                TFirma[1] = Replace(TFirma[1], "'", "");
                // TFirmaZ holds placeholder names in the same order as the TFirma columns, because
                // the two lists are added as names and values at 86 and 94.
                TFirmaZ = Tabl("<<FIRMA pierwszy człon nazwy>>");
			    TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA drugi człon nazwy>>");
		        TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA trzeci człon nazwy>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA miejscowość>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA ulica>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA numer>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA kod pocztowy>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA nazwa poczty>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA numer nip>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA numer regon>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA numer krs>>");
                TFirmaZ = TablAdd(TFirmaZ, "<<FIRMA wartość kapitału>>");
				// The selected grid rows, if any, widen the recipient query at 113.
				st = GridSelRow(); 

            lp = 0;
            x = 0;
            y = 0;
            dx = 0;
            dy = 0;
            c = ",";
            par = Tabl(0,0,0,0,0,""); 
				// The value is read as x,y,dx,dy,flag. For example, "20,60,220,110,1" gives the
				// address start 20,60, a 220 by 110 frame, and Orientacja(1).
				par = SplitToTabl (kop,c);
                x =  ToInt(par[0]);
                y =  ToInt(par[1]);
                dx = ToInt(par[2]);
                dy = ToInt(par[3]);
                if(par[4] == "1")
                    Orientacja(1);
                else
                    Orientacja(0);


            czyt_sciez = GetPath(0);
            sciezka1 = czyt_sciez+ "KOPERTASE.RTF";
            // The path is used as returned if the file exists there. Otherwise a backslash is
            // inserted, in case GetPath lacks a trailing separator.
            if (ExistsFile(sciezka1))
				sciezka = czyt_sciez + "KOPERTASE.RTF";
			else
				sciezka = czyt_sciez + @"\KOPERTASE.RTF";
				
            RtfToSpoolStream(sciezka, "RTF91", "##HEADER", "##"); 
			Param("RTF91_POLA","<<sygnatura>>","<<org_kop>>","<<tytuł>>","<<data_dokumentu>>","<<data_wydruku>>");  
			ParamTablAdd("RTF91_POLA", "TFirmaZ"); 

			sygnatura = "";
			org_kop= "";
			tytul = "";
			data_dokumentu = "";
			data_wydruku = "";
			// These five values are empty, so their placeholders print blank.
			ParamAdd("RTF91",sygnatura, org_kop, tytul, data_dokumentu, data_wydruku); 
            ParamTablAdd("RTF91", "TFirma");
			// For company contacts (zlepr 'K') the address comes from the newest postal contact.
			// Otherwise it comes from the person's newest type-3 address, falling back to the
			// entry's own fields. Person postcodes are rebuilt, so "12345" or "12-345" becomes
			// "12-345". The six columns reach A01 as t[0] to t[5].
			s1 = @"
            	SELECT
            		case when se.zlepr='K' then coalesce(a.nazwa1,kont.nazwa1,' ') else coalesce(p.nazwisko,se.adresat,'')||' '||coalesce(p.imie,'') end as nazwa1,
            		case when se.zlepr='K' then coalesce(a.nazwa2,kont.nazwa2,' ') else ' ' end as nazwa2,
            		case when se.zlepr='K' then coalesce(a.nazwa3,kont.nazwa3,' ') else ' ' end as nazwa3,
            		case when se.zlepr='K' then coalesce(a.ulica,kont.ulica,' ') else coalesce(ad.ulica,ad.miejscowosc,ad.poczta,se.ulica)||' '||coalesce(ad.nr_domu,se.nr_domu,'')||''||coalesce('/'||ad.nr_lokalu,'/'||se.nr_lokalu,'') end as ulica,
            		case when se.zlepr='K' then coalesce(a.kod,kont.kod)||' '||coalesce(a.poczta,kont.poczta,'') else 	substring(replace(coalesce(ad.kod_pocztowy,se.kod,''),'-','') for 2)||'-'||substring(replace(coalesce(ad.kod_pocztowy,se.kod,''),'-','') from 3)||' '||coalesce(ad.poczta,se.poczta,'') end as kod,
            		coalesce(a.kraj,kont.kraj)
            		from se_korespondencja_poz se
            		left join kontr_perso k_p on k_p.id=se.id_kontr_perso
            		left join kontr kont on kont.id=k_p.id_kontr
                      left join (select distinct on (id_kontr) * from kontr_kontakt where rodzaj='K' order by id_kontr,lpadres desc) a on a.id_kontr=kont.id
            		LEFT JOIN ka_perso p ON k_p.id_perso = p.id
            		LEFT JOIN (select distinct on (id_ka_perso)
            					* from ka_adresy
            					where rodzaj='3' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
            		where se.id=:SEK01W.id
                   ";
			if (!IsEmpty(st))
			{
				// With grid rows selected, the single-record parameter is replaced by the id list,
				// giving one envelope per selected entry.
				s1 = Replace(s1, "se.id=:SEK01W.id", "se.id in ("+st+")");
				
			}	
			SqlSetCommand(s1);
			SqlOpenQuery();
            

			Header(raportShort,91); 
			
			TOrder = Tabl(0); 
			TKumul = Tabl(0);
            // Rows are delivered into the array t that A01 reads.
            SqlSorti("t", TOrder, TKumul);
		}	
        public void A91()
        {
			// Light grey lines are drawn along the bottom and right of the envelope, 5 units
			// beyond dy and dx, only when a frame width is set.
			if(dx > 0 )
			{
			   Draw("LIN",0, dy+5, dx+5, dy+5, 220,220,220,1);
			   Draw("LIN",dx+5, 0, dx+5, dy+5, 220,220,220,1);
			}
			Draw("RTF",0, 0,190, 0, "RTF91", "RTF91_POLA","RTF91");
        }
        public void A01()
        {
			// Only the first envelope shares the initial page.
			if(lp>0)
			NowaStronaF();
            
			lp = lp + 1;
			var yStart = y;
            Draw("STR", t[0],"Arial", 11, 1, 0, 0, 0, x, y, 0);
			// A single-space name line is skipped by moving y up 5. For example, with y=50 and
			// both t[1] and t[2] blank, y becomes 40, so street, postcode and country land at 55,
			// 60 and 65.
			if(t[1] == " ")
				{
					y = y-5;	
				}
			else
				{
				    Draw("STR", t[1],"Arial", 11, 1, 0, 0, 0, x, y+5, 0);
				}	
			if(t[2] == " ")
				{
					y = y-5;
				}
			else
				{
				    Draw("STR", t[2],"Arial", 11, 1, 0, 0, 0, x, y+10, 0);
				}
		    Draw("STR", t[3],"Arial", 11, 1, 0, 0, 0, x, y+15, 0);
            Draw("STR", t[4],"Arial", 11, 1, 0, 0, 0, x, y+20, 0);
            Draw("STR", t[5],"Arial", 11, 1, 0, 0, 0, x, y+25, 0);
			// Restoring y keeps those shifts from carrying over to the next envelope.
			y = yStart;
        }
    }
}
