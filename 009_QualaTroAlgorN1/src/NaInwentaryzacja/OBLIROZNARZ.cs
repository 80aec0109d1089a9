/*
 * Generates inventory differences for the group of the current record after the user confirms. It
 * reads the record's id and group, then checks the group's roznice_dopisano flag in na_grupy_inw
 * and stops if differences were already appended. Otherwise it counts existing difference
 * positions for the group, and asks a second time if any exist. It then calls the database
 * function narz.na_inw_roznice, refreshes the NI04 and NI04SPEC grids, and reports the function's
 * result code. All intermediate results are kept in instance fields.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Algor.N1.NaInwentaryzacja
{
	public class OBLIROZNARZ : AlgorBase
	{
		public void A00()
		{
			// Nothing happens when RecCount reports no records.
			this.il = base.RecCount();
			if (this.il > 0)
			{
				this.TGr = (object[])base.ReadField(new string[]
				{
					"id",
					"grupa"
				});
				this.k = ShowM("Czy wygenerować różnice inwentaryzacyjne dla grupy " + this.TGr[1], "Narzędziownia", 4, 1);
				if (this.k == 6)
				{
					// The group is reached through na_asn_zc, so TGr[0] is a na_asn_zc id and not
					// a group id.
					base.SqlSetCommand("SELECT roznice_dopisano FROM na_grupy_inw WHERE id = (SELECT id_na_grupy_inw FROM na_asn_zc WHERE id = :_id) ", 0);
					SqlAddParameter("_id", this.TGr[0]);
					base.SqlOpenQuery(0, null);
					this.DOPISANO = (object[])base.ReadSelect(0);
					// A true flag blocks generation entirely until the appended differences are
					// struck out.
					if (this.DOPISANO[0])
					{
						ShowM("Generowanie anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy " + ToString(this.TGr[1]), "Narzędziownia", 0, 2);
					}
					else
					{
						base.SqlSetCommand(" SELECT count(*) FROM na_roznice_inw_poz rip JOIN na_roznice_inw rp ON rp.id = rip.id_na_roznice_inw WHERE id_na_grupy_inw = (SELECT id_na_grupy_inw FROM na_asn_zc WHERE id = :id_gr) ", 0);
						SqlAddParameter("id_gr", this.TGr[0]);
						base.SqlOpenQuery(0, null);
						this.TR = (object[])base.ReadSelect(0);
						// Any existing position triggers a second confirmation, and declining
						// shows an interruption message.
						if (this.TR[0] > 0)
						{
							this.p = base.ShowM("Różnice już były wygenerowane. Wygenerować ponownie?", "Narzędziownia", 4, 1);
							if (this.p == 6)
							{
								// The parameter is bound from the NI03.id placeholder rather than
								// from TGr[0], and both grids are refreshed before the result is
								// shown.
								base.SqlSetCommand(" SELECT narz.na_inw_roznice(:NI03.id::bigint) ", 0);
								base.SqlOpenQuery(0, null);
								this.TW = (object[])base.ReadSelect(0);
								base.GridRefreshForm("Narzędziownia", "NI04");
								base.GridRefreshForm("Narzędziownia", "NI04SPEC");
								// Result 0 reports completion, 1 reports no differences, and 2
								// reports zero-priced positions that cancelled the calculation.
								// Any other value shows no message.
								if (this.TW[0] == 0)
								{
									ShowM("Obliczenie różnic dla grupy " + ToString(this.TGr[1]) + " zakończone", "Narzędziownia", 0, 0);
								}
								else
								{
									bool condition = this.TW[0] == 1;
									if (condition)
									{
										base.ShowM("Brak różnic inwentaryzacyjnych", "Narzędziownia", 0, 0);
									}
									else
									{
										bool condition2 = this.TW[0] == 2;
										if (condition2)
										{
											base.ShowM("Występują pozycje z zerowymi cenami. \n Obliczenie anulowane !!!", "Narzędziownia", 0, 2);
										}
									}
								}
							}
							else
							{
								base.ShowM("Generowanie przerwane.", "Narzędziownia", 0, 2);
							}
						}
						else
						{
							// This is the same call and result handling as the regeneration
							// branch. It runs without a second prompt when no positions exist yet.
							base.SqlSetCommand(" SELECT narz.na_inw_roznice(:NI03.id::bigint) ", 0);
							base.SqlOpenQuery(0, null);
							this.TW = (object[])base.ReadSelect(0);
							base.GridRefreshForm("Narzędziownia", "NI04");
							base.GridRefreshForm("Narzędziownia", "NI04SPEC");
							if (this.TW[0] == 0)
							{
								ShowM("Obliczenie różnic dla grupy " + ToString(this.TGr[1]) + " zakończone", "Narzędziownia", 0, 0);
							}
							else
							{
								bool condition3 = this.TW[0] == 1;
								if (condition3)
								{
									base.ShowM("Brak różnic inwentaryzacyjnych", "Narzędziownia", 0, 0);
								}
								else
								{
									bool condition4 = this.TW[0] == 2;
									if (condition4)
									{
										base.ShowM("Występują pozycje z zerowymi cenami. \n Obliczenie anulowane !!!", "Narzędziownia", 0, 2);
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
