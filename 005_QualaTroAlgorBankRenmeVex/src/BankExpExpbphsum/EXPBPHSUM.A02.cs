namespace QualaTro.Algor.BankRenmeVex.BankExpExpbphsum
{
	public partial class EXPBPHSUM : AlgorBase
	{
		/// <summary>
		/// Writes one export row for the accumulated transfer, then resets the accumulators; lp,
		/// kwota and x are left as 0, 0 and 1 for the next group (and nr_fak empty for KEF, KEZ).
		/// </summary>
		public void A02()
		{
			if (this.TFirma[8] == "KEF" || this.TFirma[8] == "KEZ")
			{
				if (this.Length(this.nr_fak) > 35)
				{
					// Cuts to 34 characters, not 35, so a 40-character number becomes 34 long.
					this.nr_fak = this.Substring(this.nr_fak, 0, 34);
				}
				this.szczegoly = this.konto + "|" + this.nr_fak + "|" + this.t[7] + "|" + "Nr przelewu: " + this.ToString(this.t[2]);
				// Amount goes out in hundredths as an integer, e.g. kwota 12.34 gives 1234.
				this.DTVAdd("P", this.t[26], 110, this.t[9], this.ToInt(this.kwota * 100), this.nr_banku, 0, this.t[16], this.t[17], this.TFirma[0] + "|" + this.TFirma[1] + "|" + this.TFirma[4] + "|" + this.TFirma[3], this.t[19] + "|" + this.t[20] + "|" + this.t[22] + "|" + this.t[24] + " " + this.t[25], 0, this.nr_banku, this.szczegoly, "", "", "51");
				if (this.lp > 1)
				{
					this.ShowM("Połączono przelewy " + this.kontr + " na kwotę: " + this.kwota, "Przelewy", 0);
				}
				// Reset only after the message, which still needs lp and kwota; the next group
				// collects its own invoice numbers.
				this.lp = 0;
				this.kwota = 0;
				this.x = 1;
				this.nr_fak = "";
				return;
			}
			this.szczegoly = this.konto + "|" + this.t[12] + "|" + this.t[7] + "|" + "Nr przelewu: " + this.ToString(this.t[2]);
			this.DTVAdd("P", this.t[26], 110, this.t[9], this.ToInt(this.kwota * 100), this.nr_banku, 0, this.t[16], this.t[17], this.TFirma[0] + "|" + this.TFirma[1] + "|" + this.TFirma[4] + "|" + this.TFirma[3], this.t[19] + "|" + this.t[20] + "|" + this.t[22] + "|" + this.t[24] + " " + this.t[25], 0, this.nr_banku, this.szczegoly, "", "", "51");
			if (this.lp > 1)
			{
				this.ShowM("Połączono przelewy " + this.kontr + " na kwotę: " + this.kwota, "Przelewy", 0);
			}
			this.lp = 0;
			this.kwota = 0;
			this.x = 1;
		}
	}
}
