/*
 * Runs a settlement action for the current ledger entry on a master panel. After the lock checks
 * it reads the record, picks an account and calls the database function
 * iksys.ks_rozrachunki_dekret with the selected grid row. Which call is made depends on which
 * linked-position field of the record is filled, checked in a fixed order. Each call refreshes the
 * KR01DEK grid and its counters.
 */
using System.Linq;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR01DEKRF : AlgorBase
    {
        public void A00()
        {
            // Returns before any read or query when the panel is locked, and unlike the journal
            // check below it leaves result unchanged.
            if (this.IsPanelLocked()) { this.ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);; return; };
            // Positions in s follow this list: 0 id, 1 id_ks_velsavik, 2 id_ks_kasa_poz, 3
            // id_ks_bank_poz, 4 konto_wn, 5 konto_ma.
            this.s = (object[])this.ReadFieldMaster(new string[] { "id", "id_ks_velsavik", "id_ks_kasa_poz", "id_ks_bank_poz", "konto_wn", "konto_ma" });
            this.st = this.GridSelRow();
            // konto_wn wins, and konto_ma is used only when konto_wn is empty.
            if (IsEmpty(this.s[4]))
            {
                this.konto = this.s[5];
            }
            else
            {
                this.konto = this.s[4];
            };
            this.SqlSetCommand(" select  lp_dz is not null from ks_dekret where id=:id", (int?)(0));
            this.SqlAddParameter("id", this.s[0]);
            this.SqlOpenQuery(0, null);
            this.T6 = (object[])this.ReadSelect(0);
            // The query returns one boolean that is true once lp_dz is set on the entry, which
            // stops the action with result false.
            if (this.T6[0])
            {
                this.ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);; this.result = (false); ;
                return;
            };
            // Only the first filled link among positions 2, 3 and 1 is used, passing 'K', 'B' or
            // 'D'. If all three are empty, nothing is called or refreshed.
            if (!IsEmpty(this.s[2]))
            {
                this.SqlSetCommand("SELECT iksys.ks_rozrachunki_dekret(:_st::text,:_id::int8,'K'::text,:_konto::text)", (int?)(0));
                this.SqlAddParameter("_st", this.st);
                this.SqlAddParameter("_id", this.s[0]);
                this.SqlAddParameter("_konto", this.konto);
                this.SqlOpenQuery(0, null);
                this.IDREFRESH = (object[])this.ReadSelect(0);
                this.GridRefresh("KR01DEK");
                this.RefreshCounters("KR01DEK");
            }
            else
            {
                if (!IsEmpty(this.s[3]))
                {
                    this.SqlSetCommand("SELECT iksys.ks_rozrachunki_dekret(:_st::text,:_id::int8,'B'::text,:_konto::text)", (int?)(0));
                    this.SqlAddParameter("_st", this.st);
                    this.SqlAddParameter("_id", this.s[0]);
                    this.SqlAddParameter("_konto", this.konto);
                    this.SqlOpenQuery(0, null);
                    this.IDREFRESH = (object[])this.ReadSelect(0);
                    this.GridRefresh("KR01DEK");
                    this.RefreshCounters("KR01DEK");
                }
                else
                {
                    if (!IsEmpty(this.s[1]))
                    {
                        this.SqlSetCommand("SELECT iksys.ks_rozrachunki_dekret(:_st::text,:_id::int8,'D'::text,:_konto::text)", (int?)(0));
                        this.SqlAddParameter("_st", this.st);
                        this.SqlAddParameter("_id", this.s[0]);
                        this.SqlAddParameter("_konto", this.konto);
                        this.SqlOpenQuery(0, null);
                        this.IDREFRESH = (object[])this.ReadSelect(0);
                        this.GridRefresh("KR01DEK");
                        this.RefreshCounters("KR01DEK");
                    };
                };
            };
        }
    }
}
