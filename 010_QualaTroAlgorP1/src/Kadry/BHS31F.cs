/*
 * Reads a year and month from the HS31 toolbar, runs place.kontrakty_pit with them as smallint
 * parameters, then refreshes the HS31 grid.
 */
namespace QualaTro.Algor.P1.Kadry
{
    #region using

    using QualaTro.Algor;

    #endregion


    public class BHS31F : AlgorBase
    {

        #region Public

        public void A00()
        {
            r = GetToolStripValue("HS31", "HS31_rok_kal");
            m = GetToolStripValue("HS31", "HS31_mc_kal");

            // A "." in either field ends the method early, so neither the function call nor the
            // grid refresh happens.
            if (r == ".") return;
            if (m == ".") return;
            _r = ToInt(r);
            _m = ToInt(m);

            #region Wykonaj kalkulacjê

            SqlSetCommand(" SELECT place.kontrakty_pit(:r::smallint, :m::smallint) ");
            SqlAddParameter("r", _r);
            SqlAddParameter("m", _m);

            #endregion

            SqlOpenDml();
            GridRefresh("HS31");
        }

        #endregion

    }
}
