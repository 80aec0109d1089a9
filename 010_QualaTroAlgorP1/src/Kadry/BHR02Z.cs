/*
 * Turns the selected ka_perso record from a contractor into an employee once the user confirms.
 * A00 reads the current row's id, loads its prac flag and name fields, and asks the question. It
 * stops if prac is already A or P. Otherwise it sets prac to P and calls iksys.numer_prac_nadaj.
 * If that numbering step fails, it clears the flag again and shows an error.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR02Z : AlgorBase
    {
        public void A00()
        {
            // Nothing happens unless RecCount returns a positive count.
            this.il = this.RecCount();
            if (this.il > 0)
            {
                this.T = (object[])this.ReadField(new string[] { "id" });
                // TGrid gets the columns in select order: zlec, prac, nr_zlec, nazwisko, imie, so
                // TGrid[1] is the flag and TGrid[2..4] form the displayed name.
                this.SqlSetCommand(" SELECT zlec, prac, nr_zlec, nazwisko, imie FROM ka_perso WHERE id = :_id ", 0);
                this.SqlAddParameter("_id", this.T[0]);
                this.SqlOpenQuery(0, null);
                this.TGrid = (object[])this.ReadSelect(0);
                this.x = this.ShowM("Czy dopisać zleceniobiorcę " + this.TGrid[2] + " " + this.TGrid[3] + " " + this.TGrid[4] + " do pracowników?", "Kadry", 4, 1);
                // A null prac becomes "-", so a record with no flag passes both checks below.
                this.TGrid[1] = this.Coalesce(this.TGrid[1], "-");
                // Only a ShowM result of 6 continues; any other answer leaves the record
                // untouched.
                if (this.x == 6)
                {
                    if (this.TGrid[1] == "A")
                    {
                        this.ShowM("Zleceniobiorca " + this.TGrid[2] + " " + this.TGrid[3] + " " + this.TGrid[4] + " jest już w pracownikach Archiwum", "Kadry", 0, 2);
                        return;
                    }
                    if (this.TGrid[1] == "P")
                    {
                        this.ShowM("Zleceniobiorca " + this.TGrid[2] + " " + this.TGrid[3] + " " + this.TGrid[4] + " jest już w pracownikach Aktywnych", "Kadry", 0, 2);
                        return;
                    }
                }
                if (this.x == 6)
                {
                    // The flag is set before numbering so the function sees the record already
                    // marked.
                    this.SqlSetCommand(" UPDATE ka_perso SET prac='P' WHERE id = :idd ", 0);
                    this.SqlAddParameter("idd", this.T[0]);
                    this.SqlOpenDml();
                    this.SqlSetCommand(" SELECT iksys.numer_prac_nadaj(:idd::bigint) ", 0);
                    this.SqlAddParameter("idd", this.T[0]);
                    this.SqlOpenQuery(0, null);
                    this.OK = (object[])this.ReadSelect(0);
                    // IsSelect decides success; on success the HR01 grid is refreshed.
                    if (this.IsSelect)
                    {
                        this.ShowM("Zleceniobiorca " + this.TGrid[2] + " " + this.TGrid[3] + " " + this.TGrid[4] + " został dopisany do pracowników", "Kadry", 0, 0);
                        this.GridRefresh("HR01");
                        return;
                    }
                    // Clears the P flag so the record does not stay marked as an employee without
                    // a number.
                    this.SqlSetCommand(" UPDATE ka_perso SET prac=null::text WHERE id = :idd ", 0);
                    this.SqlAddParameter("idd", this.T[0]);
                    this.SqlOpenDml();
                    this.ShowM("Zleceniobiorca nie został dopisany z powodu nieprawidłowej numeracji \n Skontaktuj się z serwisem", "Kadry", 0, 2);
                }
            }
        }
    }
}
