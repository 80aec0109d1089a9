
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01SPECCMIN : AlgorBase
    {
        /// <summary>Konstrukcja cen min</summary>
        /// <remarks>
        /// mk_showform('x1', 'PRR01SPECCMIN', '', ifthen(0, [-1, 0, ''], ['', -1, '', '', 0, -1, '', 0, 0, '', '', '', 1, 'none', '', '', '', '', '', '', '', '', 'self', '', '', '', '', 0, 0, 0, 0, '', '', '', 1, 'none', '', -6, 0, -3, 'pixel', 'pixel', '', 0, 0, '', 409, 0]),
        /// if(iserror(), [-1, errormessage()], 1))</remarks>
        public void A00()
        {
            // Clears the minimum prices of the current order through a database function, then
            // refreshes this form's grid.
            T = ReadField(new[] { "id_kro_zlec" });
            SqlSetCommand("SELECT kraty.cena_min_odznacz(:_id_zlec::bigint)");
            SqlAddParameterT<long>("_id_zlec", T[0]);
            SqlOpenDml();
            GridRefreshMyForm("PRR01SPECCMIN");
        }

        /// <summary>Konstrukcja cen min</summary>
        /// <remarks>
        /// mk_showform('x1', 'PRR01SPECCMIN', '', ifthen(0, [-1, 0, ''], ['', -1, '', '', 0, -1, '', 0, 0, '', '', '', 1, 'none', '', '', '', '', '', '', '', '', 'self', '', '', '', '', 0, 0, 0, 0, '', '', '', 1, 'none', '', -6, 0, -3, 'pixel', 'pixel', '', 0, 0, '', 409, 0]),
        /// if(iserror(), [-1, errormessage()], 1))</remarks>
        public void A01()
        {
            // Copies the minimum prices of the current order in the database, then refreshes both
            // order specification grids so they show the copied values.
            T = ReadField(new[] { "id_kro_zlec" });
            SqlSetCommand("SELECT kraty.cena_min_przepisz(:_id_zlec::bigint)");
            SqlAddParameterT<long>("_id_zlec", T[0]);
            SqlOpenDml();
            GridRefreshMyForm("PRR01SPEC");
            GridRefreshMyForm("PRR01SPEC2");
        }
    }
}
