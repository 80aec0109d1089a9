/*
 * Sends the selected secretariat correspondence item and delivers its scanned files to each
 * recipient's directory. It first checks whether the item is blocked for the current user, and
 * asks for confirmation before sending again an item whose status is already "W". Sending calls
 * the database function sekretariat_wyslij, then refreshes the SED01 grid. The query built in scan
 * is then run, and each scan file is copied into each recipient's directory.
 */
using System.Linq;

namespace QualaTro.Algor.A1.Sekretariat {
	public class BSED01P : AlgorBase {
		public void A00() {
			// Pairs every recipient directory with every scan of the item. If dziennik_do contains
			// ':', only the text before the first colon is used as the one recipient. Otherwise
			// runs of commas are collapsed and the value is split, so "A,,B" yields A and B. Rows
			// with an empty directory or scan path are dropped.
			scan =
@"select coalesce(d.path,''),coalesce(sc.path,'') from (
            		select generate_series(1,array_upper(tab,1)) as lp,tab
            		from (select
            		case when position(':' in coalesce(dziennik_do,'') )>0  then array[split_part(dziennik_do,':',1)]
            		    else string_to_array(regexp_replace(dziennik_do, ',{2,}', ',','g'),',') end  as tab
            		from se_dziennik_poz
            		where id=:_id_kor) f ) k
            		left join se_dziennik d on d.numer=tab[lp]
            		join ks_faz_scan sc on id_se_dziennik_poz=:_id_kor
            		where coalesce(d.path,'')<>'' and coalesce(sc.path,'')<>''
            		";
			_id = GetToolStripValue("SED01", "SED01_id_se_dziennik");
			if (IsEmpty(_id)) { return; }
			// A row for this user or for '.' applies to everyone.
			SqlSetCommand(" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_dziennik=:_id::int8 AND (osoba=:osoba or osoba='.') ");
			SqlAddParameterT<long>("_id", _id); SqlOpenQuery();
			S = ReadSelect();
			// Operation "P" blocks the action and sets result to false.
			if (IsSelect && S[0]=="P")
			{ ShowM("Edycja zablokowana w uprawnieniach"); result = false; 	return; }
			T = ReadField2(new string[] { "id", "status" });
			if (IsEmpty(T[0])) { return; }
			if (T[1]=="W" ) {
				// Any answer other than 6 skips sending but still refreshes the other grids at the
				// end.
				k=ShowM("Wiadomość  była już wysłana czy mimo to  wysłać jeszcze raz ?", "Komunikat", 4, 2);
				if (k == 6)
					{
					SqlSetCommand(" SELECT iksys.sekretariat_wyslij(:_id::bigint,'D'::character varying) ");
					SqlAddParameter("_id", T[0]); SqlOpenQuery();
					S = ReadSelect();
					GridRefresh("SED01");
					SqlSetCommand(scan);
					SqlAddParameter("_id_kor", T[0]);
					SqlOpenQuery(1);
					dynamic Row;
					while (SqlRead(1,out Row)) {
									// The target path is the recipient directory plus the scan's
									// file name, and an existing file is reported rather than
									// overwritten.
									MyPathMyFile(Row[1]);
									nowa_sciezka =Row[0]+MyFile;
				        		    jest_plik=ExistsFile(nowa_sciezka);
									if (jest_plik) {ShowM("Plik "+MyFile+" już istnieje w katalogu odbiorcy - zmień nazwę pliku");}
									else {CopyFile(Row[1],nowa_sciezka);   }
					}

					}
			}
			else {
					SqlSetCommand(" SELECT iksys.sekretariat_wyslij(:_id::bigint,'D'::character varying) ");
					SqlAddParameter("_id", T[0]); SqlOpenQuery();
					S = ReadSelect();
					GridRefresh("SED01");
					SqlSetCommand(scan);
					SqlAddParameter("_id_kor", T[0]);
					SqlOpenQuery(1);
					dynamic Row;
					while (SqlRead(1,out Row)) {
									MyPathMyFile(Row[1]);
									nowa_sciezka =Row[0]+MyFile;
				        		    jest_plik=ExistsFile(nowa_sciezka);
									if (jest_plik) {ShowM("Plik "+MyFile+" już istnieje w katalogu odbiorcy - zmień nazwę pliku");}
									else {CopyFile(Row[1],nowa_sciezka);   }
					}
			}

			// Runs after either branch, including a declined resend.
			GridRefresh("SEKOBIEG");
			GridRefresh("SEKOBIEG1");
		}
	}
}
