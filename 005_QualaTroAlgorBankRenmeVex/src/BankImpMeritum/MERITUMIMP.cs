/*
 * Imports a comma-separated bank statement file into the temporary bank tables for bank p. It
 * reads the current highest report number for bank p and year rok, loads the file into my_tabela,
 * then reads it back sorted by date. Each new date opens a header through SAVEGLOWKA, with a new
 * sequence id, a report number and values looked up for that year and month. Each row with a
 * non-zero amount is saved as a position through SAVEPOZ under the latest header. The header
 * arrays and counters carry over from row to row, so the loop depends on the row order.
 */
using System;
using System.Dynamic;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpMeritum
{
  public partial class MERITUMIMP : AlgorBase
  {
    public void A00()
    {      
      // odczytanie firmy
      this.SqlSetCommand("SELECT idfirm FROM iksys.v_firma ");      
      this.SqlOpenQuery();
      this.TFirma = (object[])(this.ReadSelect());
      
      // tabela glowki bankow
      this.SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ");
      // Earlier temporary rows for this bank are removed first, so running the import again does
      // not add a second copy of them.
      this.SqlAddParameterT<Int64>("p", this.p);
      this.SqlOpenDml();
      
      // odczytanie max nr_rap
      this.SqlSetCommand(" SELECT coalesce(max(nr_rap),0) FROM ks_bank WHERE id_sl_bank=:p AND rok=:r");
      this.SqlAddParameterT<Int64>("p", this.p);
      this.SqlAddParameter("r", this.rok);      
      
      this.SqlOpenQuery();
      this.TMaxNr = (object[])(this.ReadSelect());
      
      this.ProgressStart();
      this.DTVRemove("BB");
      
      // stworzenie koopi bazy
      this.sr = ",";
      this.data_wyc = "";
      // No payer is found yet, so the first row's account is matched too.
      this.kontrahent = 0;
      // There is one type code for each imported column, passed to CsvToPg as "T".
      this.T = this.Tabl("d", "d", "c", "c", "N", "c", "N", "c", "c", "c", "c", "c", "c", "c");
      this.CsvToPg("", this.sr, "my_tabela", "dd-mm-yyyy", 1, false, "T");
      
      // odczytanie bazy 
      this.SqlSetCommand("select 'BB',* from my_tabela order by 3,2 desc");
      // The constant 'BB' column comes first, so tab[2] is the second imported column. Rows are
      // sorted ascending by it (then by column 2 descending) so rows with the same date come
      // together. Unsorted input would open several headers for one date.
      this.SqlOpenQuery(1);
      object o;
      while (this.SqlRead(1, out o))
      {
        this.tab = this.TablCopy(o);
        // A new header starts whenever this row's date text differs from the previous row's.
        if (this.data_wyc != this.ToString(this.tab[2]))
        {
          // zbieranie danych
          this.SqlSetCommand(" SELECT nextval('ks_bank_temp_id_seq') ");
          this.SqlOpenQuery(51);
          this.TId = (object[])(this.ReadSelect(51));
          
          this.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ");
          this.SqlAddParameter("r", this.Year(this.ToString(this.tab[2])));
          this.SqlAddParameter("m", this.Month(this.ToString(this.tab[2])));
          this.SqlOpenQuery(52);
          this.TR = (object[])(this.ReadSelect(52));
          
          this.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ");
          this.SqlAddParameter("r", this.Year(this.ToString(this.tab[2])));
          this.SqlAddParameter("m", this.Month(this.ToString(this.tab[2])));
          this.SqlOpenQuery(52);          
          this.TM = (object[])(this.ReadSelect(52));

          // liczenie nr_rap        
          this.TMaxNr[0] = this.TMaxNr[0] + 1;

          // naglowek do tabeli
          this.TGlowka[0] = this.TId[0];
          this.TGlowka[1] = this.TBank[0];
          this.TGlowka[2] = this.TMaxNr[0];
          // Start and end are both set to the row's date, so one header covers one day.
          this.TGlowka[3] = this.tab[2];
          this.TGlowka[4] = this.tab[2];
          this.TGlowka[5] = 0m;
          this.TGlowka[6] = 0m;
          this.TGlowka[7] = 1;
          this.TGlowka[8] = 1;
          this.TGlowka[9] = this.TM[0];
          this.TGlowka[11] = this.TR[0];
          this.TGlowka[12] = this.Year(this.ToString(this.tab[2]));
          this.TGlowka[13] = this.Month(this.ToString(this.tab[2]));
          this.TGlowka[17] = this.ksiegi;
          // Position numbering starts again under each header.
          this.lp = 1;        
          this.RunAlgor("SAVEGLOWKA");
        }

        // rachunek kontrahenta
        this.rach_kontr = this.Trim(this.ToString(this.tab[9]));
        this.dl = this.Length(this.rach_kontr);

        // Only a 26-character account is split, into parts of 2, 8 and 16 characters.
        if (this.dl == 26 && this.kontrahent == 0)
        {
          this.b1 = this.Substring(this.rach_kontr, 0, 2);
          this.b2 = this.Substring(this.rach_kontr, 2, 8);
          this.b3 = this.Substring(this.rach_kontr, 10, 16);
          A60();
        }
          
        // wypełenienie i zapis pozycji
        this.TPoz[1] = this.TId[0];
        this.TPoz[3] = this.TM[0];
        this.TPoz[4] = this.TR[0];
        this.TPoz[5] = this.Day(this.ToString(this.tab[2]));
        this.TPoz[7] = this.lp;
        this.TPoz[8] = 1;
        this.bw = false;

        // obciazenia za usluge we-wy
        if (this.tab[5] == "8019209" || this.tab[5] == "8001611") 
        {            
          this.TPoz[11] = this.TBp[0];
          this.TPoz[17] = this.TBp[1];
          this.TPoz[12] = this.num_bp + 1;
          this.num_bp = this.num_bp + 1;            
        }
        else
        {
          this.TPoz[11] = this.TBw[0];
          this.TPoz[17] = this.TBw[1];
          this.TPoz[12] = this.num_bw + 1;
          this.num_bw = this.num_bw + 1;
          this.bw = true;
        }
            
        this.TPoz[13] = System.Math.Abs(this.tab[6]);
        // Apostrophes and pipe characters are removed from the description before it is trimmed.
        this.TPoz[15] = this.Substring(this.Trim(this.Replace(this.Replace(this.ToString(this.tab[12]), "'", ""), "|", "")), 0, 100);

        // opłaty i prowizje
        if (this.bw == true && this.tab[6] == 0.95)
        {
          this.TPoz[6] = "195";
          this.TPoz[15] = "Opłaty i prowizje";
        }

        this.TPoz[25] = this.Year(this.ToString(this.tab[2]));
        this.TPoz[26] = this.Month(this.ToString(this.tab[2]));
        this.TPoz[36] = this.ksiegi;                               

        // A zero-amount row is not saved and does not use up an lp number.
        if (this.tab[6] != 0)
        {
          this.RunAlgor("SAVEPOZ");
          this.lp = this.lp + 1;          
        }        

        this.data_wyc = this.ToString(this.tab[2]);        
        // A zero-amount row is not saved, so the payer it found is cleared with kontrahent.
        this.kontrahent = 0;
        // These are cleared so the next row does not carry over this row's values.
        this.TPoz[2] = this.NULL;
        this.TPoz[35] = this.NULL;
      }

      // usuniecie tabeli
      this.DTVRemove("BB");

      // zakonczenia 
      this.ProgressStop();
    }
  }
}
