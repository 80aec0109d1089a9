/*
 * Imports a bank statement file for the bank identified by p. It clears that bank's rows in
 * ks_bank_temp, reads the encoding stored in ks_import and loads the file through BankImportTxt.
 * When the load succeeds, it calls the database function modulf1.mt940 with the period values and
 * shows any text that function returns. When the load fails, it shows an error message instead.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Linq;


namespace QualaTro.Algor.BankRenmeVex.BankImpMt940
{
    public class MT940IMP : AlgorBase
    {
        public void A00()
        {
            this.SqlSetCommand("SELECT idfirm FROM iksys.v_firma ", 0);
            this.SqlOpenQuery(0, null);
            this.TFirma = (object)((object[])this.ReadSelect(0));

            // The delete runs before BankImportTxt, so no ks_bank_temp rows for this bank are left
            // from an earlier run when the load starts.
            this.SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ", 0);
            this.SqlAddParameter("p", (object)this.p);
            this.SqlOpenDml();

            this.SqlSetCommand(" SELECT coalesce(osoba,'') from iksys.users where user_name = :_login", 0);
            this.SqlAddParameter("_login", this.TUs[0]);
            this.SqlOpenQuery(0, null);
            this.TOsoba = (object)((object[])this.ReadSelect(0));

            this.SqlSetCommand(" SELECT kodowanie FROM ks_import WHERE id_sl_bank = :p ", 0);
            this.SqlAddParameter("p", (object)this.p);
            this.SqlOpenQuery(0, null);
            this.TK = (object)((object[])this.ReadSelect(0));
            // If the first value read from ks_import is empty, kodowanie falls back to 4.
            // Otherwise the stored value is passed on unchanged.
            if (this.IsEmpty(this.TK[0]))
            {
                this.kodowanie = 4;
            }
            else
            {
                this.kodowanie = this.TK[0];
            }
            // A non-empty TBank[5] is joined with TBank[8] to form the first argument. Otherwise
            // an empty string is passed.
            if (this.TBank[5] != "")
                this.b = this.BankImportTxt(this.TBank[5] + this.TBank[8], this.p, this.kodowanie);
            else
                this.b = this.BankImportTxt("", this.p, this.kodowanie);

            if (this.b)
            {
                this.ProgressStart();

                // rok, mc, rokKal, mcKal and ksiegi are cast to smallint in the SQL, while p goes
                // in without a cast.
                this.SqlSetCommand(" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)", 0);
                this.SqlAddParameter("r", this.rok);
                this.SqlAddParameter("m", this.mc);
                this.SqlAddParameter("r_kal", this.rokKal);
                this.SqlAddParameter("m_kal", this.mcKal);
                this.SqlAddParameter("_ksiegi", this.ksiegi);
                this.SqlAddParameter("_id_sl_bank", this.p);

                this.SqlOpenQuery(0, null);
                this.KOM = (object)((object[])this.ReadSelect(0));
                // An empty result from mt940 shows no message.
                if (this.KOM[0] != "")
                {
                    this.ShowM(this.KOM[0], "Import wyciagów bankowych", 0, 0);
                }

                // ProgressStop is reached only on the success branch, which pairs it with
                // ProgressStart.
                this.ProgressStop();
            }
            else
            {
                this.ShowM("Nie wczytano pliku.", "Import wyciagów bankowych", 0, 2);
            }
        }



    }
}
