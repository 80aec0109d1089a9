/*
 * Reads the chosen specification id, queries that specification joined to its data type, and
 * copies the result columns into named fields. Min and max take the specification's own limits,
 * falling back to the data type's when those are null.
 */
using System.Xml.XPath;
using System.Windows.Forms;

//    Class contains algorithms needed to build a 'EDeklaracje' module.

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_ATTACHMENTS_SPEC_id_e_deklaracje_conf_spec : AlgorBase
    {
        public void A02()
        {
            id_e_deklaracje_conf_spec = (object[])ReadField("id_e_deklaracje_conf_spec");
            // With an empty id nothing is queried or saved, so the fields keep their earlier
            // values.
            if (!IsEmpty(id_e_deklaracje_conf_spec[0]))
            {
                SqlSetCommand(@"SELECT conf_spec.opis, conf_spec.formula, typy_danych.typ, COALESCE(conf_spec.min, typy_danych.min), COALESCE(conf_spec.max, typy_danych.max), typy_danych.prec, typy_danych.scale, typy_danych.regex, typy_danych.kod_sl_lit FROM e_deklaracje_conf_spec conf_spec JOIN e_deklaracje_typy_danych typy_danych ON (conf_spec.id_e_deklaracje_typy_danych = typy_danych.id) WHERE conf_spec.id = " + ToString(id_e_deklaracje_conf_spec[0]));

                dynamic a;
                SqlOpenQuery();
                // Only the first returned row is read.
                SqlRead(out a);

                SaveField("opis", a[0]);
                // icolor is set to 12 when a formula is present and cleared otherwise.
                if (!IsEmpty(a[1]))
                {
                    SaveField("icolor", 12);
                }
                else SaveField("icolor", NULL);

                SaveField("typ", a[2]);
                SaveField("min", a[3]);
                SaveField("max", a[4]);
                SaveField("prec", a[5]);
                SaveField("scale", a[6]);
                SaveField("regex", a[7]);

                SaveField("kod_sl_lit", a[8]);
            }
        }
    }
}
