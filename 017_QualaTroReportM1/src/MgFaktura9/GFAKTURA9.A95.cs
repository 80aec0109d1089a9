/*
 * Looks up the currency symbol for the sales record whose id is bound as :FAKT_id. It then passes
 * column-header rows for the item table to DruP, picking labels by language code and by the
 * client's netto/brutto and b_uslugowa flags. The query result is read from slot 73 into TWAL, and
 * an empty result is replaced with Tabl(""). The c_pln suffix changes only for languages other
 * than ANZ, ANE and POL.
 */
using System;
using QualaTro.Algor;
using static System.Console;

namespace QualaTro.Report.M1.MgFaktura9 {
public partial class GFAKTURA9 : ReportBase
{
public void A95()
{string e="SELECT  wal.symbw\r\n            \t\t\tfrom mg_velsavik_pozycje p\r\n            \t\t\tleft join mg_velsavik d on d.id=p.id_mg_velsavik\r\n            \t\t\tleft join mg_sprzedaz s on s.id=d.id_mg_sprzedaz\r\n            \t\t     left join ks_waluta    wal      on wal.id = d.id_ks_waluta\r\n            \t\t\twhere s.id=:FAKT_id\r\n            \t\t";
SqlSetCommand(e,0);
// The query opens under slot 73, and ReadSelect reads the same slot; IsSelect false means no row
// came back.
SqlOpenQuery(73,null);
TWAL=ReadSelect(73);
if(!IsSelect)
{TWAL=Tabl("");
}
// A symbol is stored with a leading space, so EUR gives c_pln " EUR"; for ANZ, ANE and POL c_pln
// keeps its earlier value.
if(!IsEmpty(this.TWAL[0]))
{if(c_lang!="ANZ"&&c_lang!="ANE"&&c_lang!="POL")
{c_pln=" "+this.TWAL[0];
}
}
this.DruP("v03",nap_selekt);
// ANP, ANZ and ANE share a layout whose service variant adds a p23 row; other languages put c_lp
// on p22 and prefix the description with underscores.
if((c_lang=="ANP")||(c_lang=="ANZ")||(c_lang=="ANE"))
{if(TKlient["netto_brutto"]=="N")
{if(TKlient["b_uslugowa"]=="U")
{DruP("p21",c_lp,c_nazwa_opis,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p23","  ",c_nazwa_opis2,"od do   ","    ","","Ilość","Cena jedn."," %","Cena netto z","Wartość","%",c_kwota_vat,"Wartość");
DruP("p22","  ","","        ","    ","","",
"netto "+c_pln,"",
"rabatem "+c_pln,
"netto "+c_pln,"",c_kwota_vat,c_pln);
}
else
{DruP("p21",c_lp,c_indeks,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p22","",c_nazwa_opis,"od do   "," KOB","","",c_netto," %   ",c_netto,c_netto,"%",c_kwota_vat,c_brutto);
}
}
else
if(TKlient["netto_brutto"]=="B")
{if(TKlient["b_uslugowa"]=="U")
{DruP("p21",c_lp,c_nazwa_opis,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p23","  ",c_nazwa_opis2,"od do   ","    ","","Ilość","Cena jedn."," %","Cena netto z","Wartość","%",c_kwota_vat,"Wartość");
DruP("p22","  ","","        ","    ","","",
"netto "+c_pln,"",
"rabatem "+c_pln,
"netto "+c_pln,"",c_kwota_vat,c_pln);
}
else
{DruP("p21",c_lp,c_indeks,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p22","",c_nazwa_opis,"od do   "," KOB","","","brutto"," %   ",c_brutto,c_brutto,"%",c_kwota_vat,c_netto);
}
}
}
else
{if(TKlient["netto_brutto"]=="N")
{if(TKlient["b_uslugowa"]=="U")
{DruP("p21","","____"+c_nazwa_opis,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p22",c_lp,c_nazwa_opis2,"od do   "," KOB","","",c_netto," %   ",c_netto,c_netto,"%",c_kwota_vat,c_brutto);
}
else
{DruP("p21",c_lp,c_indeks,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p22","",c_nazwa_opis,"od do   "," KOB","","",c_netto," %   ",c_netto,c_netto,"%",c_kwota_vat,c_brutto);
}
}
else
if(TKlient["netto_brutto"]=="B")
{if(TKlient["b_uslugowa"]=="U")
{DruP("p21","","____"+c_nazwa_opis,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p22",c_lp,c_nazwa_opis2,"od do   "," KOB","","","brutto"," %   ",c_brutto,c_brutto,"%",c_kwota_vat,c_netto);
}
else
{DruP("p21",c_lp,c_indeks,"Za okres","PKWiU",c_jm,c_ilosc,c_cena,c_rabat,c_cena_rabat,c_kwota,""," VAT ",c_kwota);
DruP("p22","",c_nazwa_opis,"od do   "," KOB","","","brutto"," %   ",c_brutto,c_brutto,"%",c_kwota_vat,c_netto);
}
}
}
// This runs after every branch, including when no header rows were printed.
LineMove(1,1);
}
}
}
