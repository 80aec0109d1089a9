/*
 * Reads a year and month from the HS30 toolbar, runs place.kontrakty_lista with them as smallint
 * parameters, then refreshes the HS30 grid.
 */
namespace QualaTro.Algor.P1.Kadry
{
    #region using

    using QualaTro.Algor;

    #endregion


    public class BHS30F : AlgorBase
    {

        #region Public

        public void A00()
        {
            r = GetToolStripValue("HS30", "HS30_rok_kal");
            m = GetToolStripValue("HS30", "HS30_mc_kal");

            // If either toolbar field holds ".", the method returns before any SQL is set, so no
            // query runs and the grid is not refreshed.
            if (r == ".") return;
            if (m == ".") return;
            _r = ToInt(r);
            _m = ToInt(m);

            #region Wykonaj kalkulacjê

            SqlSetCommand(" SELECT place.kontrakty_lista(:r::smallint, :m::smallint) ");
            SqlAddParameter("r", _r);
            SqlAddParameter("m", _m);

            #endregion

            SqlOpenDml();
            GridRefresh("HS30");
        }

        #endregion

    }
}
