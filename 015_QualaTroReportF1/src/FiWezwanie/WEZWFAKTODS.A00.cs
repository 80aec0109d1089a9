/*
 * Sets up the report before its rows are sorted and printed. It fills parameter defaults, derives
 * a save year and month from rokmc_zapis, and reserves the next note number when saving is
 * possible. It then sets headers, footers and hidden columns. rodz_rap picks the layout: "c" and
 * "b" give listings, "b" with a totals row, and any other value prints letters from an RTF
 * template with bank and author details. The closing database call receives the computed number
 * minus one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie 
{
public partial class WEZWFAKTODS : ReportBase 
{
    public void A00() 
    {
		d_raportu = Coalesce(d_raportu, ""); sort_com = Coalesce(sort_com, 1); koperty = Coalesce(koperty, ""); rodz_rap = Coalesce(rodz_rap, "");
		kopia = IsEmpty(kopia) ? 1 : kopia;
		nr = IsEmpty(nr) ? 1 : nr;
		// The increment runs after defaulting, so an empty kopia reaches Kopia as 2.
		kopia = kopia + 1;
		Kopia(kopia);
		if (idfirm == "PEC") ColumnLeft("p5,P5", "r5", 30);
		ColumnHide("p04,P04", "Opis", true);

		rok_zapis = 0; mc_zapis = 0; c = "|"; b = !IsEmpty(rokmc_zapis) ? 1 : 0;
		// b is the product of two flags, so it stays 1 only when both parts are non-empty; for
		// "5|" the second part is empty, b becomes 0 and the message is shown.
		if(b == 1) {rm1 = Split(rokmc_zapis,c,0); rm2 = Split(rokmc_zapis,c,1); b = (!IsEmpty(rm1) ? 1 : 0) * (!IsEmpty(rm2) ? 1 : 0);
		if(b == 1) {rok_zapis = ToInt(rm1); mc_zapis = ToInt(rm2);} else ShowM("Format " + ToString(rokmc_zapis) + " jest błędny  \n (Rok i mc musi być przedzielony kreską pionową np.  2018|01)\n Zapis nie został wykonany", "Nota odsetkowa", 0, 2);}

    // A zero part, including an empty rokmc_zapis, turns off saving.
    if (rok_zapis == 0 || mc_zapis == 0) zapis = false;
    TNr = Tabl(0);
    nr_noty = nr;
    if (zapis) 
    {
        { SqlSetCommand(" SELECT max(numer_lp) FROM ks_wezwanie WHERE rok_kal=:rok_kal AND mc_kal=:mc_kal ",0);
        SqlAddParameter("rok_kal", rok_zapis);
        SqlAddParameter("mc_kal", mc_zapis);
        // Numbering continues from the highest numer_lp for that year and month, so a maximum of 7
        // gives 8. With no rows, TNr[0] becomes nr-1, so nr_noty equals nr.
        SqlOpenQuery(0); TNr = ReadSelect(0); if(IsEmpty( TNr[0] )) TNr[0] = nr - 1; nr_noty = TNr[0] + 1;
        // s_g and s_p are only assigned here; TID, NR and the other placeholders get their values
        // elsewhere.
        s_g=@"
                              insert into ks_wezwanie ( id, rok_kal, mc_kal,numer_lp,numer, zlepr,id_kontr_perso,  data )
                                     values( :TID::bigint,:rok_kal::smallint,:mc_kal::smallint,:nr_noty,  :NR,:Kont7,:Kont8::bigint,:dzien::date);
                            ";
    

        s_p=@"
                              insert into ks_wezwanie_poz (id,id_ks_wezwanie,id_ks_dekret,id_ks_rozrachunki, konto, nr_dowodu, kwota, d_dowodu, term_p, dni_zwloki, k_odsetek,opis)
                        values( nextval('ks_wezwanie_poz_id_seq'),         :TID,  :id_dekret::bigint,  :id_rozrachunki::bigint,:konto,:nr_dowodu,:kwota,:d_dowodu::date,:term_p::date,:dni_zwloki,:k_odsetek,:opis );
                            ";
        }

    }

    rodz_nr = "#/"+ToString(mcKal)+"/"+ToString(rokKal);

	if (IsEmpty(wersja)) {
		wersja = "";
	}
	
	if (IsEmpty(iledni)) {
		iledni = "14";
	}
	
	if (IsEmpty(kontob)) {
		kontob = ".. .... .... .... .... .... ....";
	}
	
	if (IsEmpty(kopia)) {
		kopia = 1;
	}

	kontr_old = "><><";

    Kont = Tabl("","","","","","","","","");

    NR = Tabl("");

    RunAlgor(raportShort, 90);

    lp_kontr = 0; lp = 0; b = 0;
    kw_fak = 0m; kw_ods = 0m; rkw_fak = 0m; rkw_ods = 0m;
    c = ",";

    Header(raportShort, 93);

    // Both lines are cleared first, so they stay blank when the footer condition fails.
    Linia1 = ""; Linia2 = "";
    // The company footer is added only when TFirma[11] is positive and TFirma[14] holds.
    if(TFirma[11] > 0 && TFirma[14]) 
    {
      if (idfirm == "MEP") Linia1 = TFirma[13] + "- KRS: " + TFirma[12]; 
         else Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13]; 
       Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11], "N2") + " zł" +"  Regon: " + TFirma[10];
       
       Footer(raportShort, 92); 
    }
    
    if (!druk_ods) 
    {
        // Columns 6 and 7 are hidden in both the "p" and "P" sections.
        ColumnHide("p",6); ColumnHide("p",7);  ColumnHide("P",6);  ColumnHide("P",7);
    }
    if (rodz_rap=="c")
    {
        Header(raportShort, 95);
        Orientacja(2);
        TOrder = Tabl(13);
		SqlSorti("t1", TOrder, TKumul, 21);
    }
    else 
    if (rodz_rap=="b") 
    {
        Header(raportShort, 94);
        Footer(raportShort, 92);

        TOrder = Tabl(13);
        SqlSorti("t1", TOrder, TKumul, 11);
        
        LineMove(1,2);

        LineMove(-1,"p03");
        DruP("p03","","","","","","","","");
    
    
        DruP("p02","","","","","Razem",rkw_fak,"",rkw_ods);
    }
    else
    {
        // With the letter layout, saving is only reported as unavailable by this message.
        if(zapis) ShowM("Zapis do bazy nie zostanie wykonany. \nZapis do bazy możliwy tylko z rodzajem raportu: 'Zestawienie wezwań'.","Komunikat",0,2);
        if(IsEmpty(id_sl_bank))
        { 
         // The fallback takes the first bank, ordered by code and description, whose currency is
         // null.
         SqlSetCommand(" SELECT id, kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is null order by k limit 1");
         SqlOpenQuery(7); BZ = ReadSelect(7);
         id_sl_bank = BZ[0];

        }
        if (!IsEmpty(id_sl_bank)) 
        { 
         SqlSetCommand(" SELECT opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') FROM sl_bank WHERE id = :_id_sl_bank ");
         SqlAddParameter("_id_sl_bank", id_sl_bank);
         SqlOpenQuery(7); KontoB = ReadSelect(7);
         kontob = KontoB[0]+"  "+KontoB[1]+" "+KontoB[2]+" "+KontoB[3];
        }
        Kopia(kopia);

        if (!IsEmpty(osoba))
        { SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ");
        SqlAddParameterT<string>("_osoba", osoba);
        // If no user matches, Osoba becomes two empty strings, so Osoba[0] is always readable.
        SqlOpenQuery(3); Osoba = ReadSelect(3); if(!IsSelect) Osoba = Tabl("","");}
        else Osoba = Tabl("","");
        
        sporzadzil = Osoba[0];

        Header(raportShort, 93);

        sciezka = TPath +"WEZWANIE.RTF";

        // Templates are streamed only when NADRUK is empty, and the markers carry the wersja
        // suffix.
        if(DTVCount("NADRUK") == 0) 
        {RtfToSpoolStream(sciezka,"RTF1","##WEZWANIE1"+ToString(wersja),"##WEZWANIE2"+ToString(wersja));
         RtfToSpoolStream(sciezka,"RTF2","##WEZWANIE2"+ToString(wersja),"##");}

        Param("RTF1_POLA","<<osoba_tel>>","<<numer>>","<<data>>","<<data_wlasna>>");
        Param("RTF2_POLA","<<osoba>>","<<osoba_tel>>","<<numer>>");

        TOrder = Tabl(13);
        SqlSorti("t1", TOrder, TKumul);
  
    	ShowM("Razem kwota faktur " + ToString(rkw_fak, "N2"), "Wezwanie do zapłaty", 0,0);
    }
    
    // The value passed is nr_noty-1, which is the highest existing number when saving, or else
    // nr-1.
    SqlSetCommand(" SELECT modulf1.fi_wezwanie_nr_zgadnij_add(:_nr_noty::numeric) "); SqlAddParameter("_nr_noty", nr_noty - 1); SqlOpenDml();
  }
}
}
