/*
 * Decides whether a sales record may be deleted and sets result to false when a rule forbids it.
 * It reads the receipt number from the current record and the id from the master, loads the
 * matching mg_sprzedaz row, and then checks the journal number, receipt, cash payment, lock flag
 * and print state, showing a message for each rule that fails.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01VELSAVIK : AlgorBase
    {
        public void A11()
        {
            /* #----------- rozpoczecie algorytmu usuwania rekordu -------- */
            base.TPa0 = (object[])ReadField2("nr_paragonu");
            base.TPa1 = (object[])ReadFieldMaster2("id");
            base.TPa1C = (object[])((object)Tabl(0));
            TPa1 = CoalesceT(TPa1, TPa1C);
            // The sixth column is true only when the FAKBLOKZMIANADRUK parameter equals 'NIE'; a
            // missing parameter becomes an empty string, so the column is false.
            SqlSetCommand(" SELECT nr_paragonu, id_ks_kasa_poz, bloka,lp_dz,osoba_print, coalesce(iksys.parametry('FAKBLOKZMIANADRUK'::text) ,'')='NIE'  FROM mg_sprzedaz WHERE id=:id_d ", 0);
            SqlAddParameter("id_d", TPa1[0]);
            SqlOpenQuery(0, null);
            base.TPa2 = (object[])ReadSelect(0);
            if (base.IsSelect)
            {
                base.TPa2C = Tabl(0, 0, false, 0, "", false);
                TPa2 = CoalesceT(TPa2, TPa2C);
                // Only this check returns at once; the checks after it keep running, so several
                // messages can appear.
                if (TPa2[3] > 0)
                {
                    ShowM("Faktura zablokowana LP dziennika !", "Sprzedaż", 0, 3);
                    result = false;
                    return;
                }
                // A positive receipt number, either from the current record or from the database
                // row, blocks deletion.
                if (TPa0[0] > 0 || TPa2[0] > 0)
                {
                    ShowM("Po wydrukowaniu paragonu nie można kasować!", "Sprzedaż", 0, 3);
                    result = false;
                }
                if (TPa2[1] > 0)
                {
                    ShowM("Po wykonaniu zapłaty do kasy nie można kasować", "Sprzedaz", 0, 3);
                    result = false;
                }
                if (TPa2[2] == true)
                {
                    ShowM("Faktura zablokowana, nie można kasować !", "Sprzedaż", 0, 3);
                    result = false;
                }
                if (!IsEmpty(TPa2[4]))
                {
                    // When the record shows a printing user and the parameter is not 'NIE', the
                    // record is kept unless Haslo2 returns true.
                    if (TPa2[5] == false)
                    {
                        ShowM("Po wydrukowaniu nie można kasować", "Sprzedaż", 0, 3);
                        base.b = (object)base.Haslo2();
                        if (!base.b)
                        {
                            result = false;
                        }
                    }
                }
            }
        }
    }
}
