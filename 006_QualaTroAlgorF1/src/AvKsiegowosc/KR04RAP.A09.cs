/*
 * Validates a cash-register position before it is saved and, for an existing position, can copy a
 * changed description into its accounting decrees. A09 compares current field values with their
 * old values, runs parameterised SQL through command slot 0, and rejects the save by showing a
 * message and setting result to false. Shared fields such as SD, TT, WAL, WALO, TOLD, TNEW and TO
 * carry query rows and field arrays between steps. The first three rejections do not return, so
 * later checks still run. The currency, table-number and A77 rejections return at once.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    using System;
    using System.Windows.Forms;
    using QualaTro.Algor;

    public partial class KR04RAP : AlgorBase
    {
        public void A09()
        {
            // Indexes used below are 0 symbol id, 1 year, 2 position id and 3 person. The
            // old-values array holds only symbol id and person, so the person comparison pairs
            // fields[3] with oldFields[1].
            dynamic[] fields = base.ReadField(new String[] { "id_sl_sd", "rok", "id", "id_kontr_perso" });
            dynamic oldFields = base.ReadFieldOld(new String[] { "id_sl_sd", "id_kontr_perso" });
            // Looks up the document symbol for the chosen id within the given year, with the year
            // cast to int2 in SQL.
            base.SqlSetCommand("SELECT sd FROM sl_sd WHERE id=:_sd AND rok=(:_rok)::int2", 0);
            this.SqlAddParameter("_sd", fields[0]);
            this.SqlAddParameter("_rok", fields[1]);
            base.SqlOpenQuery(0, null);
            base.SD = (object[])(base.ReadSelect(0));
            // A ZWA symbol is refused only for the ZUP firm. The method keeps going, so further
            // messages may follow.
            if (base.idfirm == "ZUP")
            {
                if (base.SD[0] == "ZWA")
                {
                    base.ShowM("Zwroty abonamentów wprowadzamy w sprzedaży - Anuluj wprowadzaną pozycję", "Komunikat", 0, 2);
                    base.result = false;
                }
            }
            if (!Equals(fields[0], oldFields[0]))
            {
                // A symbol change is refused once any advance-settlement row points directly at
                // this position. SD is overwritten here, so the symbol row read above is no longer
                // available.
                base.SqlSetCommand(" SELECT id FROM ks_zaliczka_roz WHERE id_ks_kasa_poz=:_id ", 0);
                this.SqlAddParameterT<long>("_id", fields[2]);
                base.SqlOpenQuery(0, null);
                base.SD = (object[])(base.ReadSelect(0));
                if (base.IsSelect)
                {
                    base.ShowM("Zmiana Symbolu dowodu niemożliwa - istnieje zapis w rozliczeniu zaliczki.", "Komunikat", 0, 2);
                    base.result = false;
                }
            }
            if (!Equals(fields[3], oldFields[1]))
            {
                // Here the link is indirect: a settlement row whose advance was created from this
                // position blocks a change of person. Only whether a row came back matters, so the
                // value read is discarded.
                base.SqlSetCommand(" SELECT 1 FROM ks_zaliczka_roz roz LEFT JOIN ks_zaliczka z ON z.id=roz.id_ks_zaliczka WHERE z.id_ks_kasa_poz=:_id ", 0);
                this.SqlAddParameterT<long>("_id", fields[2]);
                base.SqlOpenQuery(0, null);
                base.ReadSelect(0);
                if (base.IsSelect)
                {
                    base.ShowM("Zmiana pracownika niemożliwa - istnieje zapis w rozliczeniu zaliczki.", "Komunikat", 0, 2);
                    base.result = false;
                }
            }
            base.d_ksi = base.Data();
            base.WAL = (object[])(base.ReadField(new String[] { "id_ks_waluta", "konto", "rok", "nr_tabeli", "kurs" }));
            base.WALO = base.ReadFieldOld(new String[] { "konto" });
            // The currency-account test runs only when the account changed and no currency is set.
            if (!Equals(base.WAL[1], base.WALO[0]))
            {
                if (IsEmpty(base.WAL[0]))
                {
                    // POSITION(konto in :konto)=1 matches plan accounts that are a prefix of the
                    // entered account. For example, plan 201 matches entered 201-05, and the
                    // walutowe flag of the first match decides.
                    base.SqlSetCommand(" SELECT walutowe FROM ks_plan_kont WHERE rok=:_rok AND ksiegi=:ksiegi AND (POSITION(konto in :konto)=1) LIMIT 1;", 0);
                    this.SqlAddParameter("_rok", base.WAL[2]);
                    this.SqlAddParameterT<string>("konto", base.WAL[1]);
                    base.SqlOpenQuery(0, null);
                    base.TT = (object[])(base.ReadSelect(0));
                    if (base.IsSelect)
                    {
                        if (base.TT[0])
                        {
                            base.ShowM("Konto walutowe - uzupełnij symbol waluty", "Komunikat", 0, 2);
                            base.result = false;
                            return;
                        }
                    }
                }
            }
            // A missing rate becomes 0, which skips the check. With rate 4.2 and a table number of
            // 0 or empty, the save is refused and focus moves to nr_tabeli.
            base.WAL[4] = Coalesce(base.WAL[4], 0);
            if (base.WAL[4] != 0)
            {
                if (base.WAL[3] == 0 || IsEmpty(base.WAL[3]))
                {
                    base.ShowM("Kasa walutowa - dla danego kursu uzupełnij numer tabeli", "Komunikat", 0, 2);
                    base.PanelSetCurrentCell("nr_tabeli");
                    base.result = false;
                    return;
                }
            }
            // New records skip both A77 and the decree sync below. A77 reports failure through the
            // shared stopp flag.
            base.r = base.IsNewRecord();
            if (!((bool)(base.r)))
            {
                A77();
                if (stopp)
                {
                    base.result = false;
                    return;
                }
            }
            if (!((bool)(base.r)))
            {
                base.TOLD = base.ReadFieldOld(new String[] { "id", "opis" });
                base.TNEW = (object[])(base.ReadField(new String[] { "id", "opis" }));
                base.SqlSetCommand("Select exists (select 1 from ks_dekret where id_ks_kasa_poz = :_id ) ", 0);
                this.SqlAddParameterT<long>("_id", base.TNEW[0]);
                base.SqlOpenQuery(0, null);
                base.TO = (object[])(base.ReadSelect(0));
                // The user is asked only when decrees exist for this position and the description
                // has changed. Only an answer of 6 runs the UPDATE, which rewrites the description
                // on every decree of the position.
                if (base.TO[0])
                {
                    base.a = Equals(base.TOLD[1], base.TNEW[1]);
                    if (!base.a)
                    {
                        base.k = base.ShowM("Zmieniono opis dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                        if (base.k == 6)
                        {
                            base.SqlSetCommand(" UPDATE ks_dekret SET opis = :_d WHERE id_ks_kasa_poz = :_id ", 0);
                            this.SqlAddParameterT<long>("_id", base.TNEW[0]);
                            this.SqlAddParameterT<string>("_d", base.TNEW[1]);
                            base.SqlOpenDml();
                        }
                    }
                }
            }
        }
    }
}
