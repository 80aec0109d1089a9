/*
 * Three actions over a database table of stored files. A00 picks a local file, rewrites its path
 * to a server path and replaces any row of that name with one whose large object is imported from
 * that path. A01 sends one user's category value to a remote stream function over dblink. A02 asks
 * for a folder and calls a function that writes the stored files there.
 */
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;

namespace QualaTro.Algor.A1.Administracja                          {
   public class
     BAE61:AlgorBase{                           public void A00(){
            a = OpenDialog("Wszystkie pliki (*.*)|*.*");
            if(MyPathFile != "" && MyPathFile != "MyPathFile") {
             MyPathMyFile(MyPathFile);
            // MyFull is taken before MyPathFile is rewritten and keys both the delete and the
            // insert, so re-importing a name replaces its row.
            string MyFull = MyFile;
             MyPathFile = Replace(MyPathFile, "K:", "/home/samba/k");
            // Example: K:\a\b.txt becomes /home/samba/k/a/b.txt, since 92 is backslash and 47 is
            // slash.
            _path = ReplaceAsci(MyPathFile, 92, 47);
            s1 = @"
            			delete from dane.streamy where file_name=:_file ;
            
            			insert into dane.streamy(data_insert,file_name, file_oid) values(now(),:_file,lo_import(:_path));
            			";
            SqlSetCommand(s1);
            SqlAddParameterT<string>("_file", MyFull);
            SqlAddParameterT<string>("_path", _path);
             SqlOpenDml();
            GridRefresh("AE62");
                             };          }
        public void A01(){
            SqlSetCommand(" SELECT upraw_kat FROM iksys.users WHERE user_name='postgres1'");
            SqlOpenQuery();
            KON = (object[])(ReadSelect());
            s1 = "SELECT * from dblink('dbname=eden_aktualizacje host=203.0.113.40 port=9001 user=postgres password=DB_PASSWORD','select dane.stream(' || quote_literal(:_host::text) || '::text)') x (x text)";
            SqlSetCommand(s1);
            // Only the first column of the read row is used.
            SqlAddParameterT<string>("_host", KON[0]);
            SqlOpenDml();                      ShowM("Pliki wysłane");
                               }
        public void A02(){
            _path = MyInputBox("TextBox", "Podaj ścieżkę zapisu np c:\\ ");
            // Nothing runs when the box returns "Cancel" or is empty.
            if (_path == "Cancel" || IsEmpty(_path)) {                return;
             };
            s1 = "select dane.stream_to_hd(null::text,:_path::text)";
            SqlSetCommand(s1);
            SqlAddParameterT<string>("_path", _path);
            SqlOpenDml();
            ShowM("Pliki ściągnięte - sprawdź katalog");
                               }
   }
}
