/*
 * Computes cena_efekt with a database price function when the stored value is zero, and leaves a
 * nonzero value unchanged.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.ElnoRix
{
	public class PKPREJ3_cena_efekt : AlgorBase
	{
		public void A01()
		{
			base.TStan = ReadField2(new string[]
			{
				"id_zallelor_slurz",
				"id_kontr_perso",
				"rodzaj_kontr",
				"rodzaj_dnia",
				"cena_efekt"
			});
			// Index 4 is cena_efekt, following the field list order; indices 0 to 3 feed the
			// query.
			if (TStan[4] == 0m)
			{
				Cena = Tabl(0);
				Cena[0] = 0;
				SqlSetCommand("select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
				SqlAddParameter("_id_zallelor_slurz", TStan[0]);
				SqlAddParameter("_id_kontr_perso", TStan[1]);
				SqlAddParameter("_rodzaj_kontr", TStan[2]);
				SqlAddParameter("_rodzaj_dnia", TStan[3]);
				SqlAddParameter("_rodzaj", 1);
				SqlOpenQuery();
				Cena = ReadSelect();
				// Only the first returned value is saved back.
				sp = Cena[0];
				SaveField("cena_efekt", sp);
			}
		}
	}
}
