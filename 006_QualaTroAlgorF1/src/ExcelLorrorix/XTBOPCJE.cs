/*
 * Imports the spreadsheet rows for one transaction date that the user picks into the ledger, as
 * one ks_velsavik document with ks_dekret entries. A00 loads the 'TRO' register row for the
 * current books and year, then asks for the date, offering the database's current date as the
 * default. It disables two ks_dekret triggers for the import and re-enables them in a finally
 * block. Each row dated on the chosen day gets its counterparty and instrument looked up, then
 * four entries are posted, with accounts chosen by the sign of v[12].
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBOPCJE : AlgorBase
    {
        public void A00()  
        {
			// zazadanie danych
			
			SqlSetCommand(@" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TRO' ");
			SqlAddParameter("_k", k);
			SqlAddParameter("_r", r);
			SqlOpenQuery();
			// Only the first returned row is used: TSd[0] is the register id and TSd[1] its koszty
			// value, both written into the new document.
			TSd = ReadSelect();
			
			
			SqlSetCommand(" SELECT now()::date ");
			SqlOpenQuery();
			TData = ReadSelect();
			
			
			data = TData[0];
			data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", ToString(data), "");
			
			// Cancelling or leaving the date empty ends the method before any trigger is touched.
			if( data == "Cancel" || IsEmpty(data)) return;
			
			data=ToDateTime(data);
			
			s2 = "";
			
				SqlSetCommand(@" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat  and rok=:_r and mc=:_m ");
					SqlAddParameter("idsd", TSd[0]);
				SqlAddParameter("dat", data);
				SqlAddParameter("_r", r);
				SqlAddParameter("_m", m);
			SqlOpenQuery();
			TSel = ReadSelect();
			
			// wylaczenie trigera wzornikowego
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();
			// The finally block turns both triggers back on even when the import throws or returns
			// early because the file failed to open.
			try
			{
			
			
			// petla po wierszach podanych w excelu
			v=Tabl(new object[14]);
			XlsOpen();
			// Because column j is stored at index j-1, column 4 lands in v[3], the cell compared
			// with the chosen date below.
			XlsSetDateColumns("4");
			XlsSetNumberColumns("7,12");
			
			kolumny=XlsColumnCount();
			rekordy=XlsRowCount();
			
			// Both counts being -1 signals that no file was opened; the return still runs the
			// finally block.
			if(kolumny==-1&&rekordy==-1) 
			{
				ShowM("Plik nie został otworzony, import został anulowany!", "Import", 0);
				return;
			}
			
			// gl stays 1 until the document is inserted; lp is the entry number, and all four
			// entries of one booked row share it.
			gl=1;
			lp=1;
			for(int i=1; i<=rekordy; i++) 
			{ 
			 ProgressStart();
			 for(int j=1; j<=kolumny && j<=14; j++) 
			 { 
				// przejscie o j do przodu wczytuje komorke;
				dane=XlsRead(i,j);
			  	// Column j is stored at index j-1. v holds 14 cells, so columns past the 14th are
			  	// not read.
			  	v[j-1]=dane;
			}
			// pominiecie wierszy z inna data
				if(data!=v[3]) continue;

				
				
				// The ks_velsavik document is created only once, on the first row that matches the
				// date, and every later entry reuses TVelsavikId[0]. If no row matches, no document is
				// created.
				if (gl==1) {
					SqlSetCommand(@" SELECT nextval('ks_velsavik_id_seq') ");
					SqlOpenQuery();
					TVelsavikId = ReadSelect();
					s1 = @"
						INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
						term_p, d_vat, koszty, status, lporz, id_ks_oddzial,icolor)
						VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat, :dat, :dat, :kos,1, 0,
						(SELECT id from ks_oddzial LIMIT 1),11)

					";
					SqlSetCommand(s1);
						SqlAddParameter("iddow", TVelsavikId[0]);
						SqlAddParameter("_k", k);
						SqlAddParameter("_r", r);
						SqlAddParameter("_m", m);
						SqlAddParameter("_rk", rk);
						SqlAddParameter("_mk", mk);
						SqlAddParameter("idsd", TSd[0]);
						SqlAddParameter("dat", data);
						SqlAddParameter("kos", TSd[1]);
						SqlOpenDml();
						gl=0;
				}
			// wyszukanie perso po nr kontr
			sk = @"
						SELECT kp.id
						FROM kontr_perso kp
						JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')

					"; 
			SqlSetCommand(sk);
				SqlAddParameter("nrkontr", v[1]);
			SqlOpenQuery();
			TKontr = ReadSelect();
			// When no counterparty is found, a message is shown and the text "null" is bound as
			// id_kp, so the row is still posted.
			if(!IsSelect) 
			{ 
				ShowM("Brak kontrahenta o numerze "+v[1], "Księgowość", 0, 0);
				TKontr=Tabl(new object [] {"null"});
			}

			// wyszukanie instrumentu
			si = @"
						SELECT s.kods, s.opis
						FROM sl_anal a
						JOIN sl_subanal s on s.id_sl_anal = a.id and a.rok = :_r
						and a.analityka = 'INST' and upper(s.opis)=upper(:_ins)
					"; 
			SqlSetCommand(si);
			SqlAddParameter("_r", r);
				SqlAddParameter("_ins", v[5]);
			SqlOpenQuery();
			TIns = ReadSelect();
			if(!IsSelect) 
			{ 
				ShowM("Brak instrumentu "+v[5], "Księgowość", 0, 0);
				TIns=Tabl(new object [] {"null"});
			}
			
			// dekret z cena > 0
			if(v[12]>0.0)
			{
			 // tutaj dekret - Wn 2080002
			s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp )
					";
			// Positive amount example: with v[1]="123" and instrument code "05", the entries go to
			// 208000205 (Wn), 20400000123 (Ma), 745000205 (Wn) and 208000205 (Ma), all for the
			// same amount.
			SqlSetCommand(s2);
				SqlAddParameter("iddow", TVelsavikId[0]);
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("_r", r);
				SqlAddParameter("_k", k);
				SqlAddParameter("kon", "2080002"+TIns[0]);
				SqlAddParameter("kwot", v[12]);
				SqlAddParameter("dat", data);
				SqlAddParameter("nr_velsavik", v[0]);
				SqlAddParameter("op", v[5]);
				SqlAddParameterT<long>("id_kp", TKontr[0]);
				SqlOpenDml();

			// tutaj dekret - Ma 20400 kontrahent
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				// PadLeft matches the lpad used in the counterparty lookup, so "123" becomes
				// 000123 in both.
				SqlAddParameter("kon", "20400"+PadLeft(v[1], 6, "0"));
				SqlOpenDml();

			// tutaj dekret - Wn 7450002
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("kon", "7450002"+TIns[0]);
				SqlOpenDml();

			// tutaj dekret - Ma 2080002
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				SqlAddParameter("kon", "2080002"+TIns[0]);
				SqlOpenDml();

			  // lp grows only for rows that were booked, so a row with a zero amount posts nothing
			  // and uses no number.
			  lp=lp+1;
			}
			// dekret z cena < 0
			else if(v[12]<0.0)
			{
			 // tutaj dekret - Wn 20400 kontrahent
			s2 = @"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp )
					";
			// abs(:kwot) stores negative amounts as positive, for example -150.5 is stored as
			// 150.5; the side of each entry comes from oper instead.
			SqlSetCommand(s2);
				SqlAddParameter("iddow", TVelsavikId[0]);
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("_r", r);
				SqlAddParameter("_k", k);
				SqlAddParameter("kon", "20400"+PadLeft(v[1], 6, "0"));
				SqlAddParameter("kwot", v[12]);
				SqlAddParameter("dat", data);
				SqlAddParameter("nr_velsavik", v[0]);
				SqlAddParameter("op", v[5]);
				SqlAddParameter("nrkontr", v[0]);
				SqlAddParameterT<long>("id_kp", TKontr[0]);
				SqlOpenDml();

			// tutaj dekret - Ma 2080002
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				SqlAddParameter("kon", "2080002"+TIns[0]);
				SqlOpenDml();

			// tutaj dekret - Wn 2080002
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 1);
				SqlAddParameter("kon", "2080002"+TIns[0]);
				SqlOpenDml();

			// tutaj dekret - Ma 7400002
				SqlAddParameter("_lp", lp);
				SqlAddParameter("oper", 2);
				// This branch credits 7400002, not the 7450002 debited in the positive branch.
				SqlAddParameter("kon", "7400002"+TIns[0]);
				SqlOpenDml();

			  lp=lp+1;
			}
				
			}
		
			XlsClose();
			}
			finally
			{
			// przywrocenie trigera wzornikowego
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");
			SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");
			SqlOpenDml();
			}
			
			ProgressStop();
			
			ShowM("Import zakończony.", "Księgowość", 0);
			
        }
    }
}
