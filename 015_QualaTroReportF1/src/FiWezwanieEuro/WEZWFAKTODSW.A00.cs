using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Drawing; using System.Data; using System.Runtime.CompilerServices;
namespace QualaTro.Report.F1.FiWezwanieEuro{ 
# pragma warning disable CS1998, CS0103, CS0165, CS0219, CS0162, CS0169, CS0168, CS0067, CS8981
public partial class WEZWFAKTODSW : QualaTro.Algor.ReportBase{
//#---------------------------------------------------------------------------------------------#//
public void A00()  {
if (IsEmpty(rodz_rap)) {rodz_rap = "a";} //#
if (IsEmpty(kopia)) {kopia = 1;} //#
if (IsEmpty(nr)) {nr = 1;} //#
koperty = Coalesce(koperty,"");   //# Opcja drukuj koperty

ColumnHide("p04,P04","Opis",true);
rok_zapis = 0; //# zmienna domyslna dla zapisu
mc_zapis = 0; //# zmienna domyslna dla zapisu
c = "|"; //# domyslnie rozdzielacz roku i mca
b = !IsEmpty(rokmc_zapis) ? 1 : 0; //# po sprawdzeniu czy jest puste pole zmienna przyjmie 1 jesli cos wpisano 0 jesli puste
if (b == 1) { //# czy było cos wpisane

// rokmc_zapis must be "year|month", e.g. "2018|01" gives rok_zapis 2018 and mc_zapis 1; both
// halves must be non-empty or the save is skipped with a message.
rm1 = Split(rokmc_zapis,c,0);//#
rm2 = Split(rokmc_zapis,c,1);//#
int zap = !IsEmpty(rm1) ? 1 : 0;//#
// b becomes 1 only when both the year part and the month part are present, since the two 0/1 flags
// are multiplied.
b = zap*(!IsEmpty(rm2) ? 1 : 0);//#
if (b == 1) {  //#czy poprawnie wpisane wartości w tabeli rok|mc
rok_zapis = ToInt(rm1);




mc_zapis = ToInt(rm2);}
else { //#wpisano wartosc ale poza zakesem
ShowM("Format "+ToString(rokmc_zapis)  + " jest błędny\n (Rok i mc musi być przedzielony kreską pionową np.  2018|01)\n Zapis nie został wykonany","Nota odsetkowa",0,2);
}
}
// Without saving, the letter number stays the user's nr; when saving, it is replaced by the next
// sequence number.
nr_noty = nr; //#domyslnie


//#Sprawdzanie czy wykonać zapiz powinno
if (rok_zapis == 0 || mc_zapis == 0) {   //#
zapis = false; //#
}

TNr = Tabl(0); //#

//#--------------------------------------------------------------------------------------------------#//
//#--------------------------------------------PRZYGOTOWANIE SQL ZAPISU--------------------------------#//
//#--------------------------------------------------------------------------------------------------#//

if (zapis) {
/*#Pierwszy insert*/ nr_noty = TNr[0]+1;
// The header insert and the line inserts share :TID, so every ks_wezwanie_poz row points at its
// ks_wezwanie row; line ids come from their own database sequence.
s_g = @"
                              insert into ks_wezwanie ( id, rok_kal, mc_kal,numer_lp,numer, zlepr,id_kontr_perso,  data )
                                     values( :TID::bigint,:rok_kal::smallint,:mc_kal::smallint,:nr_noty,  :NR,:Kont7,:Kont8::bigint,:dzien::date);
                            ";

/*#Drugi insert*/ s_p = @"
                                   insert into ks_wezwanie_poz (id,id_ks_wezwanie,id_ks_dekret,id_ks_rozrachunki, konto, nr_dowodu, kwota, d_dowodu, term_p, dni_zwloki, k_odsetek ,opis, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw, k_odsetekw  )
                        values( nextval('ks_wezwanie_poz_id_seq'),         :TID,  :id_dekret::bigint,  :id_rozrachunki::bigint,:konto,:nr_dowodu,:kwota,:d_dowodu::date,:term_p::date,:dni_zwloki,:k_odsetek,:opis,:id_ks_waluta::bigint, :data_kurs::date, :nr_tabeli::smallint, :kurs, :kwotaw, :k_odsetekw  );
                            ";



}
//#--------------------------------------------------------------------------------------------------#//
//#--------------------------------------------PRZYGOTOWANIE SQL ZAPISU-KONIEC-------------------------#//
//#--------------------------------------------------------------------------------------------------#//

rodz_nr = "#/"+ToString(mcKal)+"/"+ToString(rokKal);
if (IsEmpty(wersja))//#
{wersja = "";}
if (IsEmpty(iledni))//#
{iledni = 14;}
if (IsEmpty(kopia))//#
{kopia = 1;}
// Dot placeholders stay on the letter when no bank is found, leaving a gap of account width to
// fill by hand.
kontob = ".. .... .... .... .... .... ....";
kontobw = ".. .... .... .... .... .... ....";
// A value no real counterparty will have, so the first row always counts as a change of
// counterparty.
kontr_old = "><><";
Kont = Tabl("","","","","","","","","");//#
NR = Tabl("");//#


// This must run before the totals are reset and printed, because it computes the Lp. numbering
// used by the rows.
RunAlgor(raportShort, 90);// #Wylicza Lp. i inne
//#Sumowanie pol
lp_kontr = 0;
lp = 0;
b = false;
// Invoice and interest totals are kept in pairs, local and foreign currency, per counterparty and
// for the whole report (the "r" ones).
kw_fak = 0m;
kw_ods = 0m;
rkw_fak = 0m;
rkw_ods = 0m;
kw_fakw = 0m;
kw_odsw = 0m;
rkw_fakw = 0m;
rkw_odsw = 0m;
c = ",";
Header(raportShort, 93);//#

Linia1 = ""; 
Linia2 = "";
{
// #statement TAG=2
if (TFirma[11]>0 && TFirma[14])
{

// The registry footer is printed only when the share capital is above zero and TFirma[14] is set.
Linia1 = "KRS: "+TFirma[12]+" "+TFirma[13];
Linia2 = "Kapitał zakładowy: "+ToString(TFirma[11],"N2")+" zł"+"  Regon: "+TFirma[10];
Footer(raportShort, 92);
}
}
// #statement TAG=0
if (!druk_zl) {ColumnHide("p",6);ColumnHide("p",7);}
// #statement TAG=0
if (!druk_wal) {ColumnHide("p",8);ColumnHide("p",9);}
// #statement TAG=0
if (!druk_kurs) {ColumnHide("p",11);ColumnHide("p",12);ColumnHide("p",13);}
// #statement TAG=0
if (!druk_ods) {ColumnHide("p",7);ColumnHide("p",9);}

// Interest columns are hidden after the currency columns, so column 7 or 9 may be hidden twice;
// hiding is not reversed.
orientacja = SetOrientation("p21"); //#












// Report kind "b" prints only the summary with the RAZEM line; any other kind prints the full
// letters.
if (rodz_rap=="b")// #
{ 
Header(raportShort, 94);//#
Footer(raportShort, 92);//#

// #orderBy TAG=3/LIST
TOrder = Tabl(13);
// #sortBy TAG=3/LIST
SqlSorti("t1", TOrder, TKumul, 11);
LineMove(1,3);
DruP("p02","","","","","RAZEM","",rkw_fak,rkw_ods,rkw_fakw,rkw_odsw);






}
else// #
{ 


{
// #statement TAG=4
if (IsEmpty(id_sl_bank))
{

// #return/execSql TAG=5
SqlSetCommand(@"select id, kods||'   '||opis as k from sl_bank where id_ks_waluta is null order by k limit 1",0);
// #loadProcPars TAG=5
SqlOpenQuery(7,null);// #loadProcPars TAG=5
// When no default bank exists, BZ becomes (0,""), so id_sl_bank gets 0 rather than staying empty.
BZ = ReadSelect(7); // #loadProcPars TAG=5
if (!IsSelect) {BZ = Tabl(0,"");} //#
// #statement TAG=5
if (true)
{

// A bank with no currency is the local-currency account; one with a currency (below) is the
// foreign account.
id_sl_bank = BZ[0];
}
}
}
{
// #statement TAG=6
if (IsEmpty(id_sl_bankw))
{

// #return/execSql TAG=7
SqlSetCommand(@"select id, kods||'   '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1",0);
// #loadProcPars TAG=7
SqlOpenQuery(7,null);// #loadProcPars TAG=7
BW = ReadSelect(7); // #loadProcPars TAG=7
if (!IsSelect) {BW = Tabl(0,"");} //#
// #statement TAG=7
if (true)
{

id_sl_bankw = BW[0];
}
}
}
{
// #statement TAG=8
if (!IsEmpty(id_sl_bank))
{


// #return/execSql TAG=9
SqlSetCommand(@" select opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ");
SqlAddParameter("_id_sl_bank",id_sl_bank);// #loadProcPars TAG=9
// #loadProcPars TAG=9
SqlOpenQuery(7,null);// #loadProcPars TAG=9
KontoB = ReadSelect(7); // #loadProcPars TAG=9
if (!IsSelect) {KontoB = Tabl("","","","");} //#
// #statement TAG=9
if (true)
{

kontob = KontoB[0]+"  "+KontoB[1]+" "+KontoB[2]+" "+KontoB[3];
}
}
}
{
// #statement TAG=10
if (!IsEmpty(id_sl_bankw))
{


// #return/execSql TAG=11
SqlSetCommand(@" select opis, prefix, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ");
SqlAddParameter("_id_sl_bank",id_sl_bankw);// #loadProcPars TAG=11
// #loadProcPars TAG=11
SqlOpenQuery(7,null);// #loadProcPars TAG=11
KontoB = ReadSelect(7); // #loadProcPars TAG=11
if (!IsSelect) {KontoB = Tabl("","","","","");} //#
// #statement TAG=11
if (true)
{

// The foreign account line also includes the bank prefix, so it has five parts against four for
// the local one.
kontobw = KontoB[0]+"  "+KontoB[1]+" "+KontoB[2]+" "+KontoB[3]+" "+KontoB[4];
}
}
}
Kopia(kopia);//#
{
// #statement TAG=12
if (!IsEmpty(osoba))
{


// #return/execSql TAG=13
SqlSetCommand(@" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ");
SqlAddParameterT<string>("_osoba",osoba);// #loadProcPars TAG=13
// #loadProcPars TAG=13
SqlOpenQuery(3,null);// #loadProcPars TAG=13
Osoba = ReadSelect(3); // #loadProcPars TAG=13
if (!IsSelect) {Osoba = Tabl("","");} //#
}
else// #
{ 
// With no person given, the preparer and phone stay blank on the letter.
Osoba = Tabl("","");}
}
sporzadzil = Osoba[0];
Header(raportShort, 93);//#
sciezka = TPath+"WEZWANIE.RTF";
// #statement TAG=14
if (DTVCount("NADRUK")==0)
{

// The template is split at the ##WEZWANIE markers into two parts, and it is loaded only once, when
// NADRUK has no rows yet.
RtfToSpoolStream(sciezka,"RTF1","##WEZWANIE1"+ToString(wersja),"##WEZWANIE2"+ToString(wersja));
RtfToSpoolStream(sciezka,"RTF2","##WEZWANIE2"+ToString(wersja),"##");
}
Param("RTF1_POLA","<<osoba_tel>>","<<numer>>","<<data>>","<<data_wlasna>>");//#
Param("RTF2_POLA","<<osoba>>","<<osoba_tel>>","<<numer>>");//#

// #orderBy TAG=15/LIST
TOrder = Tabl(13);
// #sortBy TAG=15/LIST
SqlSorti("t1", TOrder, TKumul);
ShowM("Razem kwota faktur "+ToString(rkw_fak,"N2"),"Wezwanie do zapłaty",0,0);//#
}

//#_____________________________________________________________# //
}

}
}
