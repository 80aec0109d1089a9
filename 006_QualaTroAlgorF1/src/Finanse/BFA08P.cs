/*
 * Asks for confirmation, then calls the database function modulf1.rb_def_przepisz and reports when
 * it finishes.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.Finanse
{
    public  class BFA08P : AlgorBase
    {
        public void A00()
        {
            this.y = ShowM("Czy przepisać 'Deklarację sprawozdań RB-N i RB-Z' na oddziały?", "Komunikat", 4, 1);

            // Only a result of 6 from ShowM runs the call; any other answer ends without touching
            // the database.
            if (this.y == 6)
            {
                SqlSetCommand(" SELECT modulf1.rb_def_przepisz()",0);
                SqlOpenQuery(0,null);
                ShowM("Przepisanie 'Deklaracji sprawozdań RB-N i RB-Z' na oddziały zakończone.", "Finanse", 0, 0);

            }


        }
    }
}
