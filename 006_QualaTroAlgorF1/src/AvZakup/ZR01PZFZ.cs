/*
 * Checks and refreshes for purchase invoice records. A06 and A11 read the panel's ZR01 id, look up
 * bloka_dekr in ks_faz, and when it is true show a message and set the shared result field to
 * false. A10 passes the id_mg_velsavik field to a database function and shows any text it returns.
 * A12 refreshes related grids. Values are kept in base-class fields (DN3, TBlok, a) as well as
 * local variables.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup {
    /// <summary>
    /// Klasa zawiera algorytmy powiązane z oknem Faktur zakupowych
    /// Lokalizacja: Moduły->Faktury->Zakup
    /// </summary> 

    public class ZR01PZFZ : AlgorBase {

        #region rejestracja faktur
        #region id_ks_faz=null rd=false
        /// <summary>
        /// If the panel id is empty, no lookup runs and result stays as it was.
        /// </summary>
        public void A06() {


            dynamic DN3 = this.DN3 = this.ReadFieldPanel("ZR01", "id");


            if (!IsEmpty(DN3[0])) {
                this.SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ", 0);
                this.SqlAddParameterT<long>("_id_ks_faz", DN3[0]);
                this.SqlOpenQuery(0, null);
                dynamic TBlok = this.TBlok = this.ReadSelect(0);

                // TBlok[0] is bloka_dekr, the first selected column. Only an exact true gives 1,
                // so false or a missing value leaves a at 0. d_ksieg is selected but not read.
                this.a = (TBlok[0] == true) ? 1 : 0;
                dynamic a = this.a;


                if (a == 1) {
                    this.ShowM(@"Nie można poprawiać dokumentu. Faktura zadekretowana.", @"Rejestracja faktur", (int)MessageBoxButtons.OK, 2);
                    // The message says the invoice is posted and cannot be edited. Setting result
                    // to false is the method's only reported outcome.
                    this.result = false;
                    return;
                }
            }
        }
        #endregion id_ks_faz=null rd=false
        #endregion rejestracja faktur
        #region Prawidłowość Faktury 
        #region procedura kontrolna rd=false
        public void A10() {

            dynamic T = this.T = this.ReadField("id_mg_velsavik");

            // The function returns text, and only a non-empty result is shown. A10 never changes
            // result.
            this.SqlSetCommand("  SELECT  modulf1.faz_pz_valid(:_id_mg_velsavik::bigint) ", 0);
            this.SqlAddParameterT<long>("_id_mg_velsavik", T[0]);
            this.SqlOpenQuery(0, null);
            dynamic KOM = this.KOM = this.ReadSelect(0);
            if (KOM[0] != @"") {
                this.ShowM(KOM[0], @"Komunikat", (int)MessageBoxButtons.OK, 2);
            }
        }
        #endregion procedura kontrolna rd=false
        #endregion Prawidłowość Faktury 
        #region Usuwanie rekordu 
        #region id_ks_faz=null rd=false
        /// <summary>
        /// Same check as A06, but the message refers to deleting the document.
        /// </summary>
        public void A11() {


            dynamic DN3 = this.DN3 = this.ReadFieldPanel("ZR01", "id");


            if (!IsEmpty(DN3[0])) {
                this.SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ", 0);
                this.SqlAddParameterT<long>("_id_ks_faz", DN3[0]);
                this.SqlOpenQuery(0, null);
                dynamic TBlok = this.TBlok = this.ReadSelect(0);

                this.a = (TBlok[0] == true) ? 1 : 0;
                dynamic a = this.a;


                if (a == 1) {
                    this.ShowM(@"Nie można kasować dokumentu. Faktura zadekretowana.", @"Rejestracja faktur", (int)MessageBoxButtons.OK, 2);
                    this.result = false;
                    return;
                }
            }
        }
        #endregion id_ks_faz=null rd=false
        #endregion Usuwanie rekordu 
        #region Odświeżanie zabezpieczające 
        #region procedura rd=false
        public void A12() {
            // The ZR01PZ grid is refreshed before algorithm 3 of ZR01PZ runs. The two Magazyn form
            // grids are refreshed after it.
            this.GridRefresh("ZR01PZ");
            this.RunAlgor("ZR01PZ", 3);
            this.GridRefreshForm("Magazyn", "MR01");
            this.GridRefreshForm("Magazyn", "MR01FZ");
        }
        #endregion procedura rd=false
        #endregion Odświeżanie zabezpieczające 
    }
}
