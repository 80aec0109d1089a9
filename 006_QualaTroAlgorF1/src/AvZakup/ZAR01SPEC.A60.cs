/*
 * Settles a cost line that the current row links to through its name_table and id_table fields.
 * One of four recognised name_table codes selects a readable cost name, and any other value leaves
 * the method with nothing to do. After the operator confirms, the database function
 * kraty_rozlicz_koszty does the settlement, and its first returned value is shown as the message.
 * If that text contains "Wysłka", the operator may continue with kraty_rozlicz_koszty_cd using the
 * same parameters. Declining at either prompt clears the row's link fields.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZAR01SPEC : AlgorBase
    {
        public void A60()
        {
            nazwa = "";
            // Positions in TT follow this field list: 0 id, 1 id_ks_faz, 2 name_table, 3 id_table,
            // 4 k_netto.
            TT = ReadField(new string[] { "id", "id_ks_faz", 
                          "name_table","id_table","k_netto"
                                 });



            // nazwa starts empty, so an unmatched name_table keeps it empty and skips the whole
            // prompt below.
            if (TT[2] == "KOSZTOCYNK")
            {
                this.nazwa = "cynkowania";
            }
            else
            {
                if (TT[2] == "TRANSDOKLIENT")
                {
                    this.nazwa = "transportu do klienta";
                }
                else
                {
                    if (TT[2] == "TRANSDOOCYNK")
                    {
                        this.nazwa = "transportu do ocynkowni";
                    }
                    else
                    {
                        if (TT[2] == "TRANSZOCYNK")
                        {
                            this.nazwa = "transportu z ocynkowni";
                        }
                    }
                }
            }







            /// 1.sprawdzamy czy operator chce rozliczyc koszty

            if (this.nazwa != "")
            {





                // k holds the button result as an int, so it is compared with the cast
                // DialogResult.Yes.
                k = ShowM("Czy rozliczyć koszty " + this.nazwa + " ?", "Kraty", (int)MessageBoxButtons.YesNo);












                /////czy chcemy rozliczyc koszty
                if (k == (int)DialogResult.Yes)
                {



                    // id_table is bound to _id_koszt, and k_netto goes in without a typed helper,
                    // relying on the SQL numeric cast.
                    SqlSetCommand(@" SELECT kraty_rozlicz_koszty(:_id::bigint,:_id_faz::bigint,:_name_table::text,:_id_koszt,:_k_netto::numeric) ");
                    SqlAddParameterT<long>("_id", TT[0]);
                    SqlAddParameterT<long>("_id_faz", TT[1]);
                    SqlAddParameterT<string>("_name_table", TT[2]);
                    SqlAddParameterT<long>("_id_koszt", TT[3]);
                    SqlAddParameter("_k_netto", TT[4]);

                    SqlOpenQuery();
                    TI = ReadSelect();

                    // Only a result containing this text offers the follow-up settlement; any
                    // other result is just shown.
                    if (Contains(TI[0], "Wysłka"))
                    {
                        k1 = ShowM(TI[0] + "\n czy chcesz rozliczyć kolejne koszty do tej wysyłki ?", "Kraty", (int)MessageBoxButtons.YesNo, 1);



                        if (k1 == (int)DialogResult.Yes)
                        {



                            // Same five arguments as the first call, sent to the continuation
                            // function.
                            SqlSetCommand(@" SELECT kraty_rozlicz_koszty_cd(:_id::bigint,:_id_faz::bigint,:_name_table::text,:_id_koszt,:_k_netto::numeric) ");
                            SqlAddParameterT<long>("_id", TT[0]);
                            SqlAddParameterT<long>("_id_faz", TT[1]);
                            SqlAddParameterT<string>("_name_table", TT[2]);
                            SqlAddParameterT<long>("_id_koszt", TT[3]);
                            SqlAddParameter("_k_netto", TT[4]);

                            SqlOpenQuery();
                            TI = ReadSelect();

                            ShowM(TI[0], "Kraty");



                            // Refreshing the grid and counters shows the settled costs without
                            // reopening the form.
                            GridRefresh("ZAR01SPECKOSZT");
                            RefreshCounters("ZAR01SPECKOSZT");

                            return;

                        }
                        else
                        {

                            ShowM("Funkcja anulowana.", "Kraty");
                            // Clearing both link fields drops the chosen cost from the row when
                            // the follow-up is declined.
                            SaveField(new object[] { "id_table", NULL, "name_table", NULL });

                            return;
                        }
                    }
                    ShowM(TI[0], "Kraty");


                    GridRefresh("ZAR01SPECKOSZT");
                    RefreshCounters("ZAR01SPECKOSZT");

                    return;
                }
                else
                {

                    // The same reset as the inner cancel, applied when the first prompt is
                    // declined.
                    ShowM("Funkcja anulowana.", "Kraty");
                    SaveField(new object[] { "id_table", NULL, "name_table", NULL });

                }

            }

        }
    }
}
