/*
 * Handles edits to range rows: when z_do or wartosc changes and kraty.kro_zlec_spec holds rows
 * with the same id_kro_zlec, the user is asked whether to carry the change to them, and
 * kraty.kro_parametry_zakres_pos_upd is then called with the row's id. A11 shows a message and
 * sets result to false.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRR01SPECPOE : AlgorBase
	{
		public void A10()
		{

            T = ReadField(new string[] { "id_kro_zlec", "typ", "z_do", "wartosc", "id" });
            TOld = ReadFieldOld(new string[] { "id_kro_zlec", "typ", "z_do", "wartosc" });

            // Only z_do and wartosc (indexes 2 and 3) are compared, so edits to other fields skip
            // the check and go straight to the refresh.
            if (!Equals(T[3 - 1], TOld[3 - 1]) || !Equals(T[4 - 1], TOld[4 - 1]))
            {
                SqlSetCommand(" SELECT count(1) FROM kraty.kro_zlec_spec WHERE id_kro_zlec=:_id_kro_zlec ");
                SqlAddParameterT<long>("_id_kro_zlec", T[1 - 1]);
                SqlOpenQuery();
                TC = ReadSelect();
                if (TC[1 - 1] > 0)
                {
                    l = ShowM("Istnieją pozycje oferty.\n Czy chcesz również zmienić wartość zakresu dla nich ?", "Kraty"
                    , 4, 1);
                    // Any answer other than 6 cancels and returns before GridRefresh, leaving the
                    // grid unrefreshed.
                    if (l == 6)
                    {
                        SqlSetCommand(" SELECT kraty.kro_parametry_zakres_pos_upd(:_id::bigint) ");
                        SqlAddParameterT<long>("_id", T[5 - 1]);
                        SqlOpenDml();
                    }
                    else
                    {
                        ShowM("Funkcja anulowana.", "Kraty");
                        return;
                    }
                }
            }

            GridRefresh("PRR01SPECPOE");

        }

        public void A11()
        {

            ShowM("Nie można usuwać, wyzeruj wartość.", "Kraty",
            0, 2);
            result = false;

        }

	}

}
