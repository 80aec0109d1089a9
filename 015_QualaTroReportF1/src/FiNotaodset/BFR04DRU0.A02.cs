/*
 * Prints the closing lines of a report section: it reloads the bank account text only when the
 * bank id has changed since the last call, prints the total, the amount in words and the account
 * line, then runs A71 and, if druk1 is false, draws an RTF block.
 */
namespace QualaTro.Report.F1.FiNotaodset
{
    #region Usings

    using System.Linq.Expressions;
    using System.Xml.Serialization;
    using QualaTro.Algor;

    #endregion

    public partial class BFR04DRU0: ReportBase
    {
        public void A02()
		{
            // Null ids become 0, so two nulls compare equal and the query is skipped.
            this._id_sl_bank = Coalesce(_id_sl_bank, 0);
            this.old_id_sl_bank = Coalesce(old_id_sl_bank, 0);
			if ((_id_sl_bank != old_id_sl_bank))
			{
				SqlSetCommand(" SELECT opis, bank1, string_format(bank2,\'xxxx xxxx\'), string_format(bank3,\'xxxx xxxx xxxx xxxx\') FROM sl_bank WHERE id = :_id_sl_bank ",0);
				if ((!(IsEmpty(this._id_sl_bank)))) 
				{
					SqlAddParameter("_id_sl_bank", _id_sl_bank);
					old_id_sl_bank = _id_sl_bank;
				}
				else 
				{
					// An empty _id_sl_bank falls back to id_sl_bank, and that value is what gets
					// remembered.
					SqlAddParameter("_id_sl_bank", id_sl_bank);
					old_id_sl_bank = id_sl_bank;
				}
				SqlOpenQuery(7, null);
				KontoB = (object[]) ReadSelect(7);
				if ((!IsSelect)) 
				{
					// With no row found, four empty fields leave kontob holding only separator
					// spaces.
					KontoB = Tabl(new object[]{"","","",""});
				}
				kontob = ((((KontoB[0] + "  ") + KontoB[1])) + " ") + KontoB[2] + " " + KontoB[3];
			}
			LineMove(-1, "p03");
			DruP(new string[]{"p03","","","","","","","","",""});
			DruP("p02", "", "", "", "", "", "", "Razem", "", kw_ods);
			LineMove(1, 5);
			DruY("e03", "", "Słownie :", Slownie(kw_ods));
			LineMove(1, 3);
			DruP("k02", "", "Rachunek bankowy", kontob);
			this.abcNADRUK = "B";
			this.A71();
			if (( this.druk1 == false )) 
			{
				Param(("RTF2" + wersja_my) + c_kontr, Osoba[0], Osoba[1], ToString(iledni));
				Draw("RTF", 5, 0, 185, 5, "RTF2" + wersja_my, ("RTF2" + wersja_my) + "_POLA", "RTF2" + wersja_my + c_kontr);
			}
			// Adds this section's kw_ods to the running total before lp restarts at zero.
			this.rkw_ods = ((rkw_ods) + (kw_ods));
			this.lp = 0;
        }
    }
}
