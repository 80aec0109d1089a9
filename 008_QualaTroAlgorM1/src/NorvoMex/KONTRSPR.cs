/*
 * Handlers for a contractor form that share instance fields: A01 blanks three form fields, A05
 * saves the entered NIP, A09 proposes a short name and account number for a new record and checks
 * the number's length, and A16 forwards to another algorithm set for one panel.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.NorvoMex
{
public class KONTRSPR : AlgorBase
{
	// ******************************************
	// ** Zerowanie parametrow przed pokazaniem **
	// **            algor No.1    start     **
	// ******************************************
	public void A01()
	{
		this.SetControlText("KONTRSPR_anumer", "");
		this.SetControlText("KONTRSPR_anip", "");
		this.SetControlText("KONTRSPR_askrot", "");
	}

	// ***********************
	// ** Zatwierdzenie NIP **  
	// *********** nr 5 ******
	public void A05()
	{
		this.nip = this.GetToolStripValue("KONTRSPR", "KONTRSPR_anip");
		// A toolstrip value equal to the control's own name counts as no input, so an empty NIP is
		// saved.
		if (this.nip == "KONTRSPR_anip")
		{
			this.nip = "";
		}

		this.SaveField("nip", this.nip);
	}

	// ***************************************
	// ** proponowany skrot nazwy firmy i NR **  
	// *********** nr 9 ********************
	public void A09()
	{
		this.r = this.IsNewRecord();
		this.SqlSetCommand(" SELECT nrkontr_dl, nrkontr_rodz FROM firma ", 0);
		this.SqlOpenQuery(0);
		this.TWynik = ((dynamic)this.ReadSelect(0));
		this.DN = ((dynamic)this.ReadField(new string[] { "nr_kontr", "skrot", "nip", "nazwa1", "miejsce", "kraj", "kat_priorytet" }));
		this.a = this.IsEmpty(this.DN[0]) ? true : false;
		if (this.a && this.r)
		{
			// The three chains leave location|country for mode PAN, short name|priority for RAB or
			// NRSSW, and the plain short name otherwise.
			if (this.TWynik[1] == "PAN")
			{
				this._skrot = (this.DN[4] + "|" + this.DN[5]);
			}
			else
			{
				this._skrot = this.DN[1];
			}

			if (this.TWynik[1] == "RAB")
			{
				this._skrot = (this.DN[1] + "|" + this.DN[6]);
			}
			else if (this.TWynik[1] != "PAN")
			{
				this._skrot = this.DN[1];
			}

			if (this.TWynik[1] == "NRSSW")
			{
				this._skrot = (this.DN[1] + "|" + this.DN[6]);
			}
			else if (this.TWynik[1] != "PAN" && this.TWynik[1] != "RAB")
			{
				this._skrot = this.DN[1];
			}

			// The database function builds the number from _skrot; it is saved and copied into
			// DN[0] for the NIP fallback below.
			this.SqlSetCommand(" SELECT iksys.numer_kontr(:_skrot::varchar) ", 0);
			this.SqlAddParameter("_skrot", this._skrot);
			this.SqlOpenQuery(0);
			this.NR = ((dynamic)this.ReadSelect(0));
			this.SaveField("nr_kontr", this.NR[0]);
			this.DN[0] = this.NR[0];
		}

		// The number is reread from the record and compared with nrkontr_dl, so a typed number is
		// checked too.
		this.TValue = ((dynamic)this.ReadField(new string[] { "nr_kontr" }));
		this.x = this.Length(this.TValue[0]);
		if (this.x != this.TWynik[0])
		{
			this.ShowM("Niewłaściwa długość numeru księgowego - Popraw!!", "Komunikat", 0, 2);
			this.result = false;
		}

		this.b = this.IsEmpty(this.DN[2]) ? true : false;
		if (this.b)
		{
			// An empty NIP is filled with the account number held in DN[0].
			this.SaveField("nip", this.DN[0]);
		}

		if (this.IsEmpty(this.DN[3]))
		{
			this.SaveField("nazwa1", this.DN[1]);
		}
	}

	// ***************************************
	// ** Proponowanie skladu firmy         **  
	// *********** nr 16 *********************
	public void A16()
	{
		// Only the KS01KONTRP panel runs algorithm 16 of KS01.
		if (this.SpecPanelName == "KS01KONTRP")
		{
			this.RunAlgor("KS01", 16);
		}
	}
}
}
