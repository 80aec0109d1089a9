/*
 * Prints nine coefficient columns from the production-cost table for the specification given by
 * T[0]. Each returned row becomes one w01 line. A header (w21, w22) goes before the first row only
 * while the shared flag nag_54 is true.
 */
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR02SDRU4 : QualaTro.Algor.ReportBase
    {
      public void A54()
       {
        w1 = @"	SELECT
            			wspolczynnik_a,
            			wspolczynnik_n,
            			wspolczynnik_l,
            			wspolczynnik_c,
            			wspolczynnik_t,
            			wspolczynnik_q,
            			wspolczynnik_r,
            			wspolczynnik_s,
            			wspolczynnik_w
            		FROM kraty.kro_koszty_produkcji
            		WHERE id_kro_zlec_spec = :_id_spec
                  ";
        SqlSetCommand(w1);
        SqlAddParameterT<long>("_id_spec",T[0]);
        // Slot 4 is used both to open the query and in the SqlRead loop below.
        SqlOpenQuery(4);
        dynamic e704;
        while(SqlRead(4,out e704))
          {
           // With no rows, the header is never printed. Clearing the flag stops later rows from
           // repeating it.
           if(nag_54)
             {
              DruP("w21","Współczynnik A","Współczynnik N","Współczynnik L","Współczynnik C","Współczynnik T","Współczynnik Q","Współczynnik R","Współczynnik S","Współczynnik W");
              DruP("w22","              ","              ","              ","              ","              ","              ","              ","              ","              ");
              nag_54 = false;
             }
           // Values pass by position in SELECT order, a through w.
           DruP("w01",e704[0],e704[1],e704[2],e704[3],e704[4],e704[5],e704[6],e704[7],e704[8]);
          }
        // Runs once after the loop, even when no rows were read.
        LineMove(2,"w01");
       }
    }
}
