/*
 * Imports cash reports from a CSV file into the accounting database once the user confirms. The
 * rows are loaded into an in-memory table and handled in order. The register id is looked up when
 * the register code changes, and a new ks_kasa header with an id from a sequence is inserted when
 * the report number changes. Every row becomes a ks_kasa_poz position tied to the current header,
 * with its sl_sd entry and a contractor link found by tax number.
 */
using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.Sql2sqlImport
{
 public class SQL2SQLKASAIMP : AlgorBase
 {
  /// <summary>
  /// Holds the id of the most recently inserted report header; positions inserted later reuse it,
  /// so the file's row order decides which header a position joins.
  /// </summary>
  dynamic TIdKasa;
  /// <summary>
  /// Holds the sl_kasa lookup result for the register code in column 3 of the current row.
  /// </summary>
  dynamic TSlKasa;
  
  public void A00()
  {
    // Any answer other than 6 cancels before anything is read.
    k = ShowM("Czy zaimportować raporty kasowe?", "Księgowość", 4);
    if (k != 6)
    {
      ShowM("Import anulowany", "Księgowość", 0);
      return;
    }
   string kwotaw = "";
   int ii = 0;
   // Loads the CSV with comma separators into the table "KAS", which the loop then reads by
   // 1-based index.
   CsvToDtv("", ",", "KAS", "yyyyMMdd", 1);
   r = DTVCount("KAS");
   ProgressStart();
   if (r > 0)
   { 
     for(int ia=1; ia <= r; ia++)
     { 
      keyV = DTVReadKeyV("KAS", ia);
      tab = DTVTabl("KAS", keyV);
      // kwotaw keeps the last register code, so consecutive rows with the same code reuse the
      // earlier lookup.
      if (kwotaw != tab[3])
      {
       SqlSetCommand(" SELECT id FROM sl_kasa WHERE kods = :kk ");
       SqlAddParameter("kk", tab[3]);
       SqlOpenQuery();
       TSlKasa = (object[])ReadSelect(0);
       kwotaw = tab[3];
      }
      // A header is written only when the report number in column 4 differs from the previous
      // row's; rows numbered 5, 5, 6 give two headers.
      if (ii != tab[4])
      {   
       // The id is fetched first so that the header and all its positions can share the same
       // value.
       SqlSetCommand(" SELECT nextval('ks_kasa_id_seq') ");
       SqlOpenQuery();
       TIdKasa = (object[])ReadSelect(0);
       i1 = 
 @"
                           INSERT INTO ks_kasa (id, id_sl_kasa,nr_rap, data_od, data_do, kwota, kwotaw, pozrap, status, rok, mc, rok_kal, mc_kal,
                                                id_ks_oddzial, ksiegi)
                           VALUES(:idd, :iddkas, :nrr, :d_od, :d_do, :kw, :kww, :poz, :sta, :r, :m, :rk, :mk, (SELECT id FROM ks_oddzial LIMIT 1), :k);
                        ";
       SqlSetCommand(i1);
       SqlAddParameter("idd", TIdKasa[0]);
       SqlAddParameter("iddkas", TSlKasa[0]);
       SqlAddParameter("nrr", tab[4]);
       SqlAddParameter("d_od", tab[5]);
       SqlAddParameter("d_do", tab[6]);
       SqlAddParameter("kw", tab[7]);
       SqlAddParameter("kww", tab[8]);
       SqlAddParameter("poz", tab[9]);
       SqlAddParameter("sta", tab[10]);
       SqlAddParameter("r", tab[13]);
       SqlAddParameter("m", tab[14]);
       SqlAddParameter("rk", tab[15]);
       SqlAddParameter("mk", tab[16]);
       SqlAddParameter("k", ksiegi);
       SqlOpenDml();
       ii = (int)(tab[4]);
      }
      SqlSetCommand(" SELECT id, koszty FROM sl_sd WHERE sd=:sdd AND rok=:r AND ksiegi=:k ");
       SqlAddParameter("sdd", tab[20]);
       SqlAddParameter("r", tab[13]);
       SqlAddParameter("k", ksiegi);
       SqlOpenQuery();
       TSdId = (object[])ReadSelect(0);
       sk = 
 @"
                        SELECT kp.id
                        FROM kontr_perso kp
                        LEFT JOIN kontr k ON kp.id_kontr = k.id
                        LEFT JOIN ka_perso p ON kp.id_perso = p.id
                        WHERE k.nip = :ni OR p.nip = :ni
                     ";
       SqlSetCommand(sk);
       SqlAddParameter("ni", tab[43]);
       SqlOpenQuery();
       TKP = (object[])ReadSelect(0);
       // If no contractor or person matches the tax number in column 43, TKP is rebuilt from null
       // before its first element is bound.
       if (!IsSelect)
       {
        TKP = Tabl((object[])null);      
       }
       // Double quotes in column 42 become single quotes before binding.
       tab[42] = Replace(tab[42], "\"", "'");  
       i2 = 
 @"
                        INSERT INTO ks_kasa_poz (id_ks_kasa, rok, mc, rok_kal, mc_kal, ksiegi, pozrap, dz_op, id_sl_sd, ndowo, pozyc, nr_dowodu, kwota, konto, koszty,
                                                 opis, d_dowodu, status, lporz, id_ks_oddzial, zlepr, id_kontr_perso)
                        VALUES (:idkpoz,:r, :m, :rk, :mk, :k, :prap, :dz, :idsd, :nd, :poz, :ndow, :kw, :kon, :kosz, :opi, :d_velsavik, 0,0,
                               (SELECT id FROM ks_oddzial LIMIT 1), :zle, :idkp );
                     ";
       SqlSetCommand(i2);
       SqlAddParameter("idkpoz", TIdKasa[0]);
       SqlAddParameter("r", tab[13]);
       SqlAddParameter("m", tab[14]);
       SqlAddParameter("rk", tab[15]);
       SqlAddParameter("mk", tab[16]);
       SqlAddParameter("k", ksiegi);
       SqlAddParameter("prap", tab[18]);
       SqlAddParameter("dz", tab[19]);
       SqlAddParameter("idsd", TSdId[0]);
       SqlAddParameter("nd", tab[21]);
       SqlAddParameter("poz", 1);
       SqlAddParameter("ndow", tab[22]);
       // Column 25 holds hundredths, so 12345 becomes 123.45.
       SqlAddParameter("kw", Round(tab[25] / 100, 2));
       SqlAddParameter("kon", tab[23]);
       SqlAddParameter("kosz", TSdId[1]);
       SqlAddParameter("opi", tab[24]);
       SqlAddParameter("d_velsavik", tab[31]);
       SqlAddParameterT<string>("zle", tab[42]);
       SqlAddParameterT<long>("idkp", TKP[0]);
      SqlOpenDml();
     }
     
   }
   ProgressStop();
   // The temporary table is dropped after the loop, even when the file had no rows.
   DTVRemove("KAS");
   ShowM("Import zakończony", "Księgowośc", 0);
  }

 }
}
