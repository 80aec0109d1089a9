namespace QualaTro.Algor.A1.Administracja
{
	/// <summary>
	/// Dodanie listy adresatów do wskazanej grupy adresatów
	/// </summary>	
	public class BAE28ADR : QualaTro.Algor.AlgorBase
	{
		public void A00()
		{
			this.T = this.ReadField("id_email", "id_email_kat", "od");

			// Selected rows take priority; the current record's id is used only when nothing is
			// selected in the grid.
			this.st = this.GridSelRow(); //Wybranie rekordu ze słownika zaimportowanego

			if (this.IsEmpty(this.st))
			{
				this.ST = this.ReadField("id"); //Na wypadek pustki w zmiennej składowej
				this.st = this.ToString(this.ST[0]);
				// With neither a selection nor an id there is nothing to add, so no database call
				// is made.
				if (this.IsEmpty(this.st))
				{
					return;
				}
			}

			this.SqlSetCommand(" SELECT poczta_dodaj_adr(:_st,:_idemail,:_idemailkat,:_od) ");
			this.SqlAddParameterT<string>("_st", this.st);
			this.SqlAddParameterT<long>("_idemail", this.T[0]);
			this.SqlAddParameterT<long>("_idemailkat", this.T[1]);
			this.SqlAddParameterT<string>("_od", this.T[2]);
			this.SqlOpenDml();

			// Refreshed after the insert so the group's grid shows the added addresses.
			GridRefresh("AE28K");
		}	
	}
}
