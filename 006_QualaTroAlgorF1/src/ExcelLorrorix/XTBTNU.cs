/*
 * Imports spreadsheet rows for one chosen transaction date into an accounting document and its
 * postings. A00 first loads the TNU document type and asks for the date. It then needs a USD rate
 * from table 2 for that exact date, and it stops if a document of this type already exists for
 * that date in the current year and month. After that it disables two ks_dekret triggers and reads
 * rows of up to 16 columns. One ks_velsavik header is created at the first matching row, and each
 * matching row with a nonzero amount gets four ks_dekret postings. The triggers are re-enabled and
 * the file closed in a finally block.
 */
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.Net.Sockets;
using System.Security.Cryptography;
using QualaTro.Algor;
using QualaTro.Algor.F1;
#pragma warning disable 109
namespace QualaTro.Algor.F1.ExcelLorrorix {
public partial class XTBTNU:AlgorBase {
public void A00()
{
//PobierzDeklaracje
SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TNU' ") ;
SqlAddParameter("_k",k);
SqlAddParameter("_r",r);
SqlOpenQuery();
// TSd[0] is the document type id used for the header and the duplicate check, and TSd[1] supplies
// the header's koszty.
TSd=(object[])ReadSelect();

sk="";

// Ustalenie daty transakcji

SqlSetCommand(" SELECT now()::date ");
SqlOpenQuery();
TData=(object[])ReadSelect();

data=TData[0];
data=MyInputBox("DateTimePicker","Wprowadź datę transakcji",ToString(data),"");
// Cancel or an empty date ends the import before anything is changed.
if((data == "Cancel")||(IsEmpty(data))) {return;}
data=ToDateTime(data);

s2="";
// sprawdzenie czy sa dane o kursie waluty

sk=@"
			SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
			FROM ks_waluta w
			JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
			AND w.symbw = 'USD' AND nr_tabeli=2 AND data_kurs = :dat
			LIMIT 1
		";
SqlSetCommand(sk);


SqlAddParameter("dat",data);
SqlOpenQuery();
// TKurs holds the currency id, rate date, table number and rate, in that order, for use in every
// posting.
TKurs=(object[])ReadSelect();
if(!IsSelect) {
ShowM("Brak zadeklarowanego kursu waluty!","Księgowość");
return;}

//sprawdzenie czy dokument o podanej dacie jest w sl_velsavik
SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat and rok=:_r and mc=:_m ");
SqlAddParameter("idsd",TSd[0]);
SqlAddParameter("dat",data);
SqlAddParameter("_r",r);
SqlAddParameter("_m",m);
SqlOpenQuery();
TSel=(object[])ReadSelect();
// A document of this type already dated on this day in year r and month m blocks the import, so a
// date cannot be imported twice.
if(IsSelect) {
ShowM("Dokument o podanej dacie już istnieje, import anulowany!", "Księgowość");
return;}

//wylaczam triggery na ks_dekret w czasie importu
SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");
// From here on the triggers must be re-enabled on every exit, which is why the early return below
// and the finally block both restore them.
SqlOpenDml();
SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");
SqlOpenDml();

// Otwarcie pliku z danymi
v=Tabl(new object[16]); // Inicjowanie tablicy roboczej

TVelsavikId=Tabl(0);

// parametry
XlsOpen(0);
// Spreadsheet columns are 1-based, so the date column 10 lands in v[9], and the number columns 11
// and 16 land in v[10] and v[15].
XlsSetDateColumns("10"); // kolumny z datami
XlsSetNumberColumns("11,16"); // kolumny z liczbami

kolumny=XlsColumnCount(); // Pobieram ilość kolumn do odczytu
rekordy=XlsRowCount(); // Pobieram ilość wierszy do odczytu

// This return comes before the try block, so the triggers have to be restored here by hand.
if(kolumny==-1||rekordy==-1)
{
ShowM("Plik nie został otworzony, import został anulowany!","Import");
SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
SqlOpenDml();
SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
SqlOpenDml();
return;
}

// Wczytywanie dokumentu
try
{
// gl stays 1 until the header is written, and lp numbers the postings: all four postings of one
// row share the same lp.
gl=1;lp=1;
for(int i=1;i<=rekordy;i++)
{
ProgressStart();
for(int j=1;j<=kolumny && j<=16;j++)
{
dane=XlsRead(i,j);
v[j-1]=dane;
}

// zapis do tabel nagłówka i zapisów
if(v[9]==data)
{
// nagłówek dokumentu
if(gl==1)
{
// The header id is taken from the sequence before the insert so that every posting can reference
// it through TVelsavikId[0].
SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");
SqlOpenQuery();
TVelsavikId=(object[])ReadSelect();
s1=@"
						INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
						term_p, d_vat, koszty, status, lporz, id_ks_oddzial, icolor)
						VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat, :dat, :dat, :kos,1, 0,
						(SELECT id from ks_oddzial LIMIT 1),11)
	
					";

SqlSetCommand(s1);
SqlAddParameter("iddow",TVelsavikId[0]);
SqlAddParameter("_k",k);
SqlAddParameter("_r",r);
SqlAddParameter("_m",m);
SqlAddParameter("_rk",rk);
SqlAddParameter("_mk",mk);
SqlAddParameter("idsd",TSd[0]);
SqlAddParameter("dat",data);
SqlAddParameter("kos",TSd[1]);
SqlOpenDml();
// The header is written once, and only if at least one row has the chosen date.
gl=0;
}

// wyznaczenie id kontrahenta

sk=@"
					SELECT kp.id
					FROM kontr_perso kp
					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
				";

SqlSetCommand(sk);
// The customer number is left-padded to six digits, for example 123 becomes 000123.
SqlAddParameter("nrkontr",v[1]);
SqlOpenQuery();
TKontr=(object[])ReadSelect();
// An unknown counterparty does not stop the row; it is still posted with this value.
if(!IsSelect) {TKontr=Tabl("null");} // nie odszukano kontrahenta

// wyznaczenie instrumentu
si=@"
					SELECT s.kods, s.opis
					FROM sl_anal a
					JOIN sl_subanal s on s.id_sl_anal = a.id and a.rok = :_r
					and a.analityka = 'INST' and upper(s.opis)=upper(:_ins)
				";
SqlSetCommand(si);
SqlAddParameter("_r",r);
SqlAddParameter("_ins",v[6]);
SqlOpenQuery();
TIns=(object[])ReadSelect();
if(!IsSelect)
{
ShowM("Brak instrumentu "+v[6],"Księgowość");
TIns=Tabl("null"); 	// Nie odszukano instrumentu
}

//Dekretowanie
// Zapis zapisów nadrzędnych
if(v[15]>0.0) // wartości dodatnie
{
// The PLN amount is the USD amount times the rate, for example 100 × 4.0 = 400, and kwotaw keeps
// the 100. The postings use accounts 2090501+instrument, 25505, 7490501+instrument and
// 2090501+instrument, with oper 1, 2, 1, 2.
s2=@"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww)
					";
SqlSetCommand(s2);
SqlAddParameter("iddow",TVelsavikId[0]);
SqlAddParameter("_lp",lp);
SqlAddParameter("oper",1);
SqlAddParameter("_r",r);
SqlAddParameter("_k",k);
SqlAddParameter("kon","2090501"+TIns[0]);
SqlAddParameter("kwot",v[15]*TKurs[3]);
SqlAddParameter("dat",data);
SqlAddParameter("nr_velsavik",v[0]);
SqlAddParameter("op",v[5]);
SqlAddParameterT<long>("id_kp",TKontr[0]);
SqlAddParameter("id_kurs",TKurs[0]);
SqlAddParameter("dat_kurs",TKurs[1]);
SqlAddParameter("nr_tab",TKurs[2]);
SqlAddParameter("kur",TKurs[3]);
SqlAddParameter("kww",v[15]);
SqlOpenDml();

// The command and the other parameters from the first insert are reused; only _lp, oper and kon
// are set again.
SqlAddParameter("_lp",lp);
SqlAddParameter("oper",2);
SqlAddParameter("kon","25505");
SqlOpenDml();

SqlAddParameter("_lp",lp);
SqlAddParameter("oper",1);
SqlAddParameter("kon","7490501"+TIns[0]);
SqlOpenDml();

SqlAddParameter("_lp",lp);
SqlAddParameter("oper",2);
SqlAddParameter("kon","2090501"+TIns[0]);
SqlOpenDml();
// Rows with an amount of exactly zero write nothing and leave lp unchanged.
lp=lp+1;
}
else if(v[15]<0.0) // wartości ujemne
{
// The amount is made positive, so -100 is posted as 100 × rate on accounts 25505, 2090501, 2090501
// and 7590501+instrument.
v[15]=-v[15];
s2=@"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww )
					";
SqlSetCommand(s2);
SqlAddParameter("iddow",TVelsavikId[0]);
SqlAddParameter("_lp",lp);
SqlAddParameter("oper",1);
SqlAddParameter("_r",r);
SqlAddParameter("_k",k);
SqlAddParameter("kon","25505");
SqlAddParameter("kwot",v[15]*TKurs[3]);
SqlAddParameter("dat",data);
SqlAddParameter("nr_velsavik",v[0]);
SqlAddParameter("op",v[5]);
SqlAddParameter("nrkontr",v[1]);
SqlAddParameterT<long>("id_kp",TKontr[0]);
SqlAddParameter("id_kurs",TKurs[0]);
SqlAddParameter("dat_kurs",TKurs[1]);
SqlAddParameter("nr_tab",TKurs[2]);
SqlAddParameter("kur",TKurs[3]);
SqlAddParameter("kww",v[15]);
SqlOpenDml();

SqlAddParameter("_lp",lp);
SqlAddParameter("oper",2);
SqlAddParameter("kon","2090501"+TIns[0]);
SqlOpenDml();

SqlAddParameter("_lp",lp);
SqlAddParameter("oper",1);
SqlAddParameter("kon","2090501"+TIns[0]);
SqlOpenDml();

SqlAddParameter("_lp",lp);
SqlAddParameter("oper",2);
SqlAddParameter("kon","7590501"+TIns[0]);
SqlOpenDml();
lp=lp+1;
}
}
}

}
finally
{
// Runs even if a row throws, so the triggers, the progress display and the spreadsheet are always
// restored or closed.
SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
SqlOpenDml();
SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
SqlOpenDml();

ProgressStop();

// Sprzatanie

XlsClose();
}

// Reached only when the loop finishes; earlier returns skip this message.
ShowM("Import zakończony.","Księgowość");
}
}
}
