using QualaTro.Algor;
using System.Data.Odbc;

namespace QualaTro.Algor.M1.MgFunkcje
{
    /// <summary>Ten algorytm przepisuje grupę do kosztorysu</summary>
    /// <id>BMR02SGRP</id>
    /// <gmid>838</gmid>
    /// <idparent>B030433793002528169490</idparent><seq>560</seq>
    /// <guid>B030434335023122748492</guid>
    /// <nazwa>Przepisz grupę do kosztorysu</nazwa>
    /// <idformaction>MR02S</idformaction><idformdetail></idformdetail>
    public class BMR02SGRP : QualaTro.Algor.AlgorBase
    {
        /// <summary>Przepisz grupę do kosztorysu</summary>
        /// <event>Przepisz grupę do kosztorysu</event>
        /// <seq>010</seq>
        /// <guid>A030436572001083030338</guid>
        /// <type>OnClick</type>
        public void A00()
        {
            // Asks for confirmation before copying; the value 6 tested below is the Yes answer, so
            // No or closing the box leaves the estimate unchanged.
            k = ShowM("Czy przepisać wybraną grupę do kosztorysu ?", "Komunikat", 4, 1);
            if ((k != 6))
            {
                return;
            }
            // The selected group row supplies the first id and the master estimate the second, in
            // the order the database function expects.
            T = ((object[])(this.ReadField("id")));
            T1 = ((object[])(this.ReadFieldMaster("id")));
            SqlSetCommand(" select mg.kosztorys_przepisz_grupe(:_id1::bigint,:_id2::bigint)", 0);
            SqlAddParameter("_id1", T[0]);
            SqlAddParameter("_id2", T1[0]);
            SqlOpenQuery(0);
            MG = ((object[])(this.ReadSelect(0)));
            // Only after the function has run is the form closed and the MR02S grid refreshed.
            CloseSpec();
            GridRefresh("MR02S");
        }
    }
}
