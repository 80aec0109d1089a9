/*
 * Pre-checks and refreshes for fixed-asset records. A11 refuses deletion while documents still
 * reference the selected asset, otherwise asks for confirmation, and clears result to cancel. A13
 * refreshes the TR01 grid after a combo change unless the panel flag is set. A37 loads the printer
 * for report BTR01DRUK.
 */
using QualaTro.Algor;
namespace  QualaTro.Algor.S1.AvSrodki


{

    public partial class TR01 : AlgorBase // Środki Trwałe
    {       
        public void A11()
        {
            var _tab = ReadField("id");
            
            
            SqlSetCommand(
                        " SELECT count(*) FROM st_stdow WHERE id_st_stewi=:_id"
                        , _SQL );
            
            SqlAddParameter("_id", _tab[0]);
            SqlOpenQuery(_SQL);

            VELSAVIK = ReadSelect(_SQL);
            
            // A nonzero count of documents linked to this asset id stops deletion before the user
            // is asked anything.
            if (VELSAVIK[0]>0)
            {
                ShowM("Wykasuj najpierw wszystkie dokumenty wybranego środka trwałego ?", "Komunikat", 0, 2);
                
                result = false;
                return;
            }

            k = ShowM("Czy chcesz wykasować środek trwały z ewidencji ?","Komunikat", 4, 1);
            // Any reply other than 6 clears result.
            if (k != 6) result = false;
        }

        public void A13()
        {
            // The else binds to the inner if, so either combo refreshes the same grid. The flag is
            // reset on every call.
            if (open_panel_tr01 == false)
            if (Combo == "CBST")
                GridRefresh("TR01");
            else
                if (Combo == "CBRODZST")
                    GridRefresh("TR01");
            
            open_panel_tr01 = false;
        }

        public void A37 ()
        {
            SqlSetCommand(
                " SELECT drukarka FROM kody_kreskowe WHERE algorytm='BTR01DRUK' ORDER BY coalesce(user_name,'')=current_user DESC LIMIT 1 "
                        , _SQL );

            SqlOpenQuery(_SQL);           
            PAR = ReadSelect(_SQL);
            
            // With no row, PAR gets one empty element so PAR[0] is readable. An empty name leaves
            // the earlier print settings unchanged.
            if (!IsSelect) PAR = Tabl("");
            if (!IsEmpty(PAR[0]))
            {
                raportDruk = "BTR01DRUK";                
                drukarkaName = PAR[0];                                
            }
        }
    }

}
