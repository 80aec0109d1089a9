/*
 * Imports purchase-invoice line items from a spreadsheet into the open invoice, which is
 * identified by its id and nr_dowodu fields. It stops if the invoice is already posted, and after
 * a yes/no prompt it can clear the existing line items. It then reads each spreadsheet row from
 * the second one on. The first data row is checked against the invoice, and each row's VAT rate is
 * looked up. Each row is then passed to the database function excel_flota_flotex, and grid
 * ZAR01SPEC is refreshed at the end.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.ExcelFlota {
	public class EXCELFLOTEX : AlgorBase {
		public void A00() {
			// przygotowanie
			DN = ReadField("id","nr_dowodu");
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id");
			SqlAddParameterT<long>("_id",DN[0]);
			SqlOpenQuery(0);
			TBlok=ReadSelect(0);
			// dokument zadekretowany
			a = ( ! IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
			if (a == 1) {
				ShowM("Faktura zadekretowana. Funkcja nieaktywna.","Zakup");
				return;
			}
			// usuwanie poprzednich pozycji
			SqlSetCommand(" SELECT count(1) FROM ks_faz_poz WHERE id_ks_faz = :_id");
			SqlAddParameterT<long>("_id",DN[0]);
			SqlOpenQuery(0);
			var czyzawartosc = ReadSelect(0);
			if (czyzawartosc[0] > 0) {
				kom = ShowM("Czy skasować istniejące pozycje w dokumencie?","Zakupu",4,1);
				if (kom == 6) {
					SqlSetCommand(" DELETE FROM ks_faz_poz WHERE id_ks_faz = :_id ");
					SqlAddParameterT<long>("_id",DN[0]);
					SqlOpenDml();
					GridRefresh("ZAR01SPEC");
				}
			}
			// sklejanie fizycznie tabeli wynikowej
			v = Tabl(new object[40]);
			Sub = Tabl(new object[2]);
			// pytamy o plik
			x = XlsOpen();
			if (x != 1) {
				ShowM("Import anulowany.");
				return;
			}
			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();
			// Row 1 is treated as a header. If the sheet has only that row, the loop never runs
			// and the import still reports completion with nothing written.
			for (int wiersz = 2;wiersz <= rekordy;wiersz++) {
				for (int kol = 1;kol <= kolumny;kol++) {
					dane = XlsRead(wiersz,kol);
					v[kol-1]=dane;
				}
				// sprawdzanie czy podany numer dokumentu znajduje się w bazie i czy jest jeszcze otwarty
				if (wiersz == 2) {
					SqlSetCommand(" SELECT id FROM ks_faz WHERE id = :_id AND nr_dowodu = :nr_fakt AND anul = false AND bloka_dekr = false AND rok_fak = :rokfak");
					SqlAddParameterT<long>("_id",DN[0]);
					SqlAddParameterT<string>("nr_fakt",v[2]);
					SqlAddParameter("rokfak",rokKal);
					SqlOpenQuery(1);
					TFaz = ReadSelect(1);
					if ( ! IsSelect) {
						ShowM("Niezgodność Excela z fakturą "+DN[1],"Komunikat",0,2);
						XlsClose();
						return;
					}
				}
				// sprawdzanie czy podany numer vat jest w słowniku
				if ( ! IsEmpty(v[0])) {
					SqlSetCommand(" SELECT id,st_vat_n FROM sl_vat WHERE st_vat_n=replace(:_id_vat,',','.')::numeric ");
					SqlAddParameterT<string>("_id_vat",v[17]);
					SqlOpenQuery(0);
					var csvat = ReadSelect(0);
					// An unknown rate ends the whole import, but rows already written by earlier
					// iterations stay in the table.
					if ( ! IsSelect || IsEmpty(csvat[0])) {
						opis = "Brak stawki VAT "+v[17]+" Wczytanie nieskończone.";
						ShowM(opis,"Zakup",0,2);
						result=false;
						XlsClose();
						return;
					}
					// wiadoma stawa VAT tzn. procedura wstawia ją
					s3=@"	select p4.id
            				from zallelor_slurz p4
            				left join zallelor_slsprz p3 on p3.id=p4.id_zallelor_slsprz 
                            where p4.nr_rejestracyjny=trim(:_sub) 
                        ";
					SqlSetCommand(s3);
					SqlAddParameter("_sub",v[9]);
					SqlOpenQuery(0);
					// This looks up the trimmed registration number from v[9]. If nothing matches,
					// Sub is reset to an empty two-element row.
					Sub=ReadSelect(0);
					if ( ! IsSelect) {
						Sub = Tabl(new object[2]);
					}
					// Only cells v[0] to v[23] are sent, as a text array, together with the
					// invoice id and the VAT id and rate from csvat.
					s2 = @"	SELECT excel_flota_flotex(:_id_faz,:_id_vat,:_vat_nr,array[:_a0,:_a1,:_a2,:_a3,:_a4,:_a5,:_a6,:_a7,:_a8,:_a9,:_a10,:_a11,:_a12,:_a13,:_a14,:_a15,:_a16,:_a17,:_a18,:_a19,:_a20,:_a21,:_a22,:_a23]::text[])";
					SqlSetCommand(s2);
					SqlAddParameterT<long>("_id_faz",DN[0]);
					SqlAddParameterT<long>("_id_vat",csvat[0]);
					SqlAddParameterT<decimal>("_vat_nr",csvat[1]);
					SqlAddParameterT<string>("_a0",v[0]);
					SqlAddParameterT<string>("_a1",v[1]);
					SqlAddParameterT<string>("_a2",v[2]);
					SqlAddParameterT<string>("_a3",v[3]);
					SqlAddParameterT<string>("_a4",v[4]);
					SqlAddParameterT<string>("_a5",v[5]);
					SqlAddParameterT<string>("_a6",v[6]);
					SqlAddParameterT<string>("_a7",v[7]);
					SqlAddParameterT<string>("_a8",v[8]);
					SqlAddParameterT<string>("_a9",v[9]);
					SqlAddParameterT<string>("_a10",v[10]);
					SqlAddParameterT<string>("_a11",v[11]);
					SqlAddParameterT<string>("_a12",v[12]);
					SqlAddParameterT<string>("_a13",v[13]);
					SqlAddParameterT<string>("_a14",v[14]);
					SqlAddParameterT<string>("_a15",v[15]);
					SqlAddParameterT<string>("_a16",v[16]);
					SqlAddParameterT<string>("_a17",v[17]);
					SqlAddParameterT<string>("_a18",v[18]);
					SqlAddParameterT<string>("_a19",v[19]);
					SqlAddParameterT<string>("_a20",v[20]);
					SqlAddParameterT<string>("_a21",v[21]);
					SqlAddParameterT<string>("_a22",v[22]);
					SqlAddParameterT<string>("_a23",v[23]);
					SqlOpenDml();
				}
			}
			// This closes the file after the last row. The early returns after a successful
			// XlsOpen close it themselves.
			XlsClose();
			GridRefresh("ZAR01SPEC");
			ShowM("Import zakończony","Komunikat");
		}
	}
}
