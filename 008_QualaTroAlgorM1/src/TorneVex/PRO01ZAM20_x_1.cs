/*
 * Recalculates an order quantity after field x_1 changes, unless the order's register is STA. A01
 * stores x_1 in TT1; A03 reads the register for the panel's id_mg_zam_rejestry, and if x_1 differs
 * from TT1 and quantity and x_1 are filled, has a database function compute the value. A01 must
 * run before A03 for the comparison to hold.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;
using System.Data.SqlClient;
using System.Windows.Forms;

#pragma warning disable 109

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAM20_x_1: AlgorBase
    {
        public void A01()
        {
            { TT1 = ReadField(new string[] { "x_1"  }); };
            return;
        }

        public void A03()
        {
            { R = ReadFieldPanel(new string[] { "PRO01ZAM10","id_mg_zam_rejestry"  }); };
            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
            SqlAddParameter("id_r",R[0]);
            SqlOpenQuery();
            { TR = ReadSelect(); };
            // Only the first selected value is tested; register STA skips all recalculation.
            if ((TR[0] != "STA"))
            {
                { TT2 = ReadField(new string[] { "ilosc_1", "id_mg_jmiar", "x_1"  }); };
                // An unchanged x_1 means the quantity stays as it is.
                if ((!Equals(TT1[0], TT2[2])))
                {
                    if ((!IsEmpty(TT2[0])))
                    {
                        if ((!IsEmpty(TT2[2])))
                        {
                            // Parameters bind by name, so their add order need not match quantity,
                            // x_1, unit here.
                            SqlSetCommand(" SELECT produkcja.zamowienie_licz_ilosc(:_i::text,:_x::text,:_jm::text)");
                            SqlAddParameterT<string>("_i", TT2[0]);
                            SqlAddParameterT<string>("_jm", TT2[1]);
                            SqlAddParameterT<string>("_x", TT2[2]);
                            SqlOpenQuery();
                            { D = ReadSelect(); };
                            { SaveField("ilosc",D[0]); };
                        };
                    };
                };
            };
            return;
        }
    }
}
