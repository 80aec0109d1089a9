/*
 * Sends a correspondence record after checking the user's rights, then copies its scan files into
 * each recipient journal's directory. Rights come from se_uprawnienia for the record's id, and a
 * status of "W" requires confirmation before resending. Both send branches run the same steps:
 * call the database send function, refresh the grid, then copy the scans.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.A1.Sekretariat {
#pragma warning disable 169
  public class BSEK01PP : AlgorBase {
    public void A00() {

      // Splits dziennik_do into journal numbers. With a colon, only the text before the first
      // colon is kept. Otherwise runs of commas collapse, so "A,,B" gives {A,B}. Each number is
      // paired with every scan of the record.
      scan=@"select d.path,sc.path from (
            		select generate_series(1,array_upper(tab,1)) as lp,tab
            		from (select
            		case when position(':' in coalesce(dziennik_do,'') )>0  then array[split_part(dziennik_do,':',1)]
            		    else string_to_array(regexp_replace(dziennik_do, ',{2,}', ',','g'),',') end  as tab
            		from se_korespondencja_poz
            		where id=:_id_kor) f ) k
            		left join se_dziennik d on d.numer=tab[lp]
            		join ks_faz_scan sc on id_se_korespondencja_poz=:_id_kor
            		";
      T=ReadFieldMaster(new string[] {"id"});
      _id=T[0];
      SqlSetCommand(@" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_korespondencja=:_id::int8 AND (osoba=:osoba or osoba='.')");
      SqlAddParameter("_id",_id);
      SqlOpenQuery();
      S=ReadSelect();
      // No permission row for this user or '.' means no rights.
      if(!IsSelect) {
        ShowM("Brak uprawnień");
        result=false;
        return;
      }
      // Operation "P" blocks sending.
      if(S[0]=="P") {
        ShowM("Edycja zablokowana w uprawnieniach");
        result=false;
        return;
      }
      T=ReadField2(new string[] {"id","status"});
      // An empty id returns without setting result.
      if(IsEmpty(T[0]))return;
      if(T[1]=="W") {
        k=ShowM("Wiadomość  była już wysłana czy mimo to  wysłać jeszcze raz ?","Komunikat",4);
        // Only k==6 resends; any other answer skips sending and copying.
        if(k==6) {
          SqlSetCommand(@" SELECT iksys.sekretariat_wyslij(:_id::bigint,'K'::character varying) ");
          SqlAddParameter("_id",T[0]);
          SqlOpenQuery();
          S=ReadSelect();
          GridRefresh("SEK01P");
          SqlSetCommand(scan);
          SqlAddParameter("_id_kor",T[0]);
          SqlOpenQuery(1);
          dynamic R;
          while(SqlRead(1,out R)) {
            MyPathMyFile(R[1]);
            nowa_sciezka=R[0]+MyFile;
            jest_plik=ExistsFile(nowa_sciezka);
            // An existing target is never overwritten; the loop goes on with the next scan.
            if(jest_plik) ShowM(@"Plik "+MyFile+@" już istnieje w katalogu odbiorcy - zmień nazwę pliku");
            else
              CopyFile(R[1],nowa_sciezka);
          }
        }
      } else {
        // A record not yet sent is sent without asking.
        SqlSetCommand(@" SELECT iksys.sekretariat_wyslij(:_id::bigint,'K'::character varying) ");
        SqlAddParameter("_id",T[0]);
        SqlOpenQuery();
        S=ReadSelect();
        GridRefresh("SEK01P");
        SqlSetCommand(scan);
        SqlAddParameter("_id_kor",T[0]);
        SqlOpenQuery(1);
        dynamic R;
        while(SqlRead(1,out R)) {
          MyPathMyFile(R[1]);
          nowa_sciezka=R[0]+MyFile;
          jest_plik=ExistsFile(nowa_sciezka);
          if(jest_plik) ShowM(@"Plik "+MyFile+@" już istnieje w katalogu odbiorcy - zmień nazwę pliku");
          else
            CopyFile(R[1],nowa_sciezka);
        }
      }
      // Runs on every path past the id check, even when resending is declined.
      GridRefresh("SEKOBIEG");
      GridRefresh("SEKOBIEG1");
    }
  }
#pragma warning restore 169
}
