/*
 * Reads the first value of id_e_deklaracje_conf_spec, loads that spec row joined to its data type,
 * and copies the columns into fields.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
	public class E_DEKLARACJE_SPEC_id_e_deklaracje_conf_spec : AlgorBase
	{
		public E_DEKLARACJE_SPEC_id_e_deklaracje_conf_spec()
		{
		}

		public void A02()
		{
			id_e_deklaracje_conf_spec = ReadField("id_e_deklaracje_conf_spec");
			// With an empty id nothing is queried or saved, so the fields keep their earlier
			// values.
			if (!IsEmpty(id_e_deklaracje_conf_spec[0]))
			{
				// COALESCE lets the spec's own min and max override the data type's limits.
				s1 = "SELECT conf_spec.opis, conf_spec.formula, typy_danych.typ, COALESCE(conf_spec.min, typy_danych.min), COALESCE(conf_spec.max, typy_danych.max), typy_danych.prec, typy_danych.scale, typy_danych.regex, typy_danych.kod_sl_lit FROM e_deklaracje_conf_spec conf_spec JOIN e_deklaracje_typy_danych typy_danych ON (conf_spec.id_e_deklaracje_typy_danych = typy_danych.id) WHERE conf_spec.id = " + ToString(id_e_deklaracje_conf_spec[0]);
				SqlSetCommand(s1);
				SqlOpenQuery(0, null);
				dynamic r;
				SqlRead(out r);
				SaveField("opis", r[0]);
				// icolor is set to 12 only when the spec has a formula; otherwise it is cleared to
				// NULL.
				if (!IsEmpty(r[1]))
				{
					SaveField("icolor", 12);
				}
				else
				{
					SaveField("icolor", NULL);
				}
				SaveField("typ", r[2]);
				SaveField("min", r[3]);
				SaveField("max", r[4]);
				SaveField("prec", r[5]);
				SaveField("scale", r[6]);
				SaveField("regex", r[7]);
				SaveField("kod_sl_lit", r[8]);
			}
		}
	}
}
