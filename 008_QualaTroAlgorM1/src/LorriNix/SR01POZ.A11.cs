/*
 * Decides whether the current sale position may be deleted. It reads the parent document id and
 * receipt number, refuses archived documents and positions with a negative lporz, then loads the
 * sale row from mg_sprzedaz and checks its receipt, cash-payment, lock, journal-number and print
 * fields. Each failed check shows a message and sets result to false, but only the journal-number
 * check returns early, so the later checks still run and may show further messages.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01POZ : AlgorBase
    {
        public void A11()
        {
            // 'SKASOWANIE POZYCJI
            base.TPa0 = this.ReadFieldMasterMaster2("id");
            base.TPa1 = this.ReadFieldMaster2("nr_paragonu");
            this.TPa1C = this.Tabl(0);
            base.TPa1 = this.CoalesceT(base.TPa1, this.TPa1C);
            
            if (rekordarchiwalny)
            {
                ShowM("Dokument archiwalny", "Sprzedaż");
                result = false;
            }
            base.TGr = this.ReadField("lporz");
            if (base.TGr[0] < 0)
            {
                ShowM("Pierwotnej pozycji nie można kasować", "Sprzedaż");
                result = false;
            }
            
            // The selected columns land in TPa2 indexes 0 to 5; the last one is true when the
            // FAKBLOKZMIANADRUK parameter, with null taken as empty, equals 'NIE'.
            base.SqlSetCommand(" SELECT nr_paragonu,id_ks_kasa_poz,bloka,lp_dz,osoba_print, coalesce(iksys.parametry('FAKBLOKZMIANADRUK'::text) ,'')='NIE'  FROM mg_sprzedaz WHERE id=:id_d ", 0);
            this.SqlAddParameter("id_d", base.TPa0[0]);
            
            this.SqlOpenQuery(0, null);
            base.TPa2 = this.ReadSelect(0);
            if (base.IsSelect)
            {
                this.TPa2C = this.Tabl(0, 0, false, 0, "", false);
                this.TPa2 = this.CoalesceT(base.TPa2, this.TPa2C);
                // A receipt number above zero, from either the master row or this sale row, blocks
                // deletion.
                if (this.TPa1[0] > 0 || this.TPa2[0] > 0)
                {
                    ShowM("Po wydrukowaniu paragonu nie można kasować pozycji!", "Sprzedaż");
                    result = false;
                }
                if (this.TPa2[1] > 0)
                {
                    ShowM("Po wykonaniu zapłaty do kasy nie można kasować pozycji!", "Sprzedaż");
                    result = false;
                }
                if (this.TPa2[2] == true)
                {
                    ShowM("Faktura zablokowana, nie można kasować !", "Sprzedaż");
                    result = false;
                }
                if (this.TPa2[3] > 0)
                {
                    ShowM("Faktura zablokowana, lp dziennika zostało ustawione !", "Sprzedaż");
                    result = false;
                    
                    return;
                }
                if (!this.IsEmpty(this.TPa2[4]))
                {
                    // A recorded printing person blocks only when the parameter is not 'NIE', and
                    // even then Haslo2 can allow deletion, since result becomes false only when it
                    // returns false.
                    if (this.TPa2[5] == false)
                    {
                        ShowM("Po wydrukowaniu nie można kasować", "Sprzedaż");
                        
                        base.b = this.Haslo2();
                        if (!base.b)
                        {
                            result = false;
                        }
                    }
                }
            }
            // Rpoz is read from the position id at the end, whatever the checks above decided.
            base.Rpoz = this.ReadField("id");
        }
    }
}
