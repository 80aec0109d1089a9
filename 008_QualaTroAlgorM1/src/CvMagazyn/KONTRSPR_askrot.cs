/*
 * Reads three filter values from the KONTRSPR tool strip and cleans them. It then builds a
 * PostgreSQL WHERE clause and passes it to GridSelect to load rows of the kontr table, then calls
 * GridFirstRec. Each non-empty value adds one case-insensitive ilike condition, and the conditions
 * are joined with and: skrot may match anywhere in the row text of four name columns, while nip
 * and nr_kontr must match as prefixes.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    using System;
    using System.Windows.Forms;
    using QualaTro.Algor;

    public class KONTRSPR_askrot : AlgorBase
    {
        public void A05()
        {
            // The default " true " keeps the query valid when all three values are empty, so no
            // row is filtered out.
            this.wh = " true ";
            this.skrot = this.GetToolStripValue("KONTRSPR", "KONTRSPR_askrot");
            this.nip = this.GetToolStripValue("KONTRSPR", "KONTRSPR_anip");
            this.numer = this.GetToolStripValue("KONTRSPR", "KONTRSPR_anumer");
            
            this._skrot = true;
            this._numer = true;
            this._nip = true;
            // Plus signs are removed before the emptiness checks, so a value of only "+" counts as
            // empty and adds no condition.
            this.skrot = this.skrot.Replace("+", "");
            this.nip = this.nip.Replace("+", "");
            this.numer = this.numer.Replace("+", "");
            if (this.skrot == "")
                this._skrot = false;
            if (this.nip == "")
                this._nip = false;
            if (this.numer == "")
                this._numer = false;
            // Quotes are removed after the checks, so a value of only "'" still sets its flag and
            // leaves a bare wildcard, for example nip ilike E'%'.
            this.skrot = this.skrot.Replace("'", "");
            this.numer = this.numer.Replace("'", "");
            this.nip = this.nip.Replace("'", "");
            // Each backslash is doubled because E'...' strings treat a backslash as an escape, so
            // one backslash stays in the string value.
            this.skrot = this.skrot.Replace("\\", "\\\\");
            this.numer = this.numer.Replace("\\", "\\\\");
            this.nip = this.nip.Replace("\\", "\\\\");

            // The chain picks one branch for the exact set of non-empty values; for example, only
            // nip and numer set gives the nip and nr_kontr clause.
            if (this._skrot && this._nip && this._numer)
            {
                this.wh = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike E'%"+this.skrot + "%' and nip ilike E'"+this.nip + "%' and upper(nr_kontr) ilike upper(E'"+this.numer + "%')";
			}
			else
				if (this._skrot && this._nip)
                    this.wh = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike E'%" + this.skrot + "%' and nip ilike E'" + this.nip + "%'";
				else
					if (this._skrot && this._numer)
                        this.wh = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike E'%" + this.skrot + "%' and upper(nr_kontr) ilike upper(E'" + this.numer + "%')";
                    else
					    if (this._nip && this._numer)
                            this.wh = " nip ilike E'" + this.nip + "%' and upper(nr_kontr)ilike upper(E'" + this.numer + "%')";
                        else
						    if (this._skrot)
							    this.wh = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike E'%" + this.skrot + "%' ";
							else
                                if (this._nip)
                                    this.wh = " nip ilike E'" + this.nip + "%' ";
					            else
					                if (this._numer)
                                        this.wh = "upper(nr_kontr) ilike upper(E'" + this.numer + "%') ";

		    this.pola = "id, prefix, nip, nr_kontr, skrot, nazwa1, nazwa2, nazwa3, miejsce, ulica, kod, poczta, id_wojew, nr_tel, id_mg_spzap, i_dnizaplaty,k_zadluzenia, p_rabatu, id_mg_cennik, d_koncesji, jmiar_przel,kraj,kat_priorytet,id_kontr_rodzaj,odsetki,wezwanie,icolor,typ_jednostki, splitpayment,kpid";

            this.GridSelect(this.pola, "kontr", this.wh, "", "", "", "nip");

            GridFirstRec();
        }
    }
}
