/*
 * Checks the absence code from the "kuide" field against ka_kcslow. A02 rejects a blocked code by
 * showing a message and setting result to false, and A03 prints that code's kodswf and kodswz
 * values.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11N1_kuide : AlgorBase
    {
        public void A02()
        {

            //--aa.sekw  dsqlsekw kuide

            DN = ReadField2("kuide");

            //--aa.sekw  dsqload

            SqlSetCommand(@" SELECT coalesce(status,false) FROM ka_kcslow WHERE kuide=lpad(:_kuide,3,'0')", 0);
            // The SQL left-pads the parameter with zeros to three characters, so an entered 7
            // matches the stored key 007.
            SqlAddParameter("_kuide", DN[0]);
            SqlOpenQuery(0);
            Td = ReadSelect(0);
            
            // coalesce turns a null status into false, so such a row never blocks; with no
            // matching row, result is left unchanged.
            if (IsSelect)
                if ((Td[0] == true))
                {
                    ShowM("Kod nieobecności zablokowany. Proszę wybrać inny.", "Kadry", 0, 3);
                    result = false;
                }
            //--aa.sekw  sdoiftxt
        }

        public void A03()
        {

            //--aa.sekw  gtables120 font1 Courier New 10
            //--aa.sekw  dsys  font1

            font1 = Tabl("Courier New", 10, 0);
            color = "0;0;0";

            maska1 = "############0.;-############0.;0.";

            DN = ReadField2("kuide");

            //--aa.sekw  dsqload

            SqlSetCommand(@" SELECT kodswf, kodswz FROM ka_kcslow WHERE kuide=lpad(:_kuide,3,'0')", 0);
            SqlAddParameter("_kuide", DN[0]);
            SqlOpenQuery(0);
            Td = ReadSelect(0);

            // When no row matches, nothing is drawn.
            if (IsSelect) {                

                //--aa.sekw  dsyfield
                DrawString(Format(Td[0], maska1), "font1", color, 200, 57, 1);
                DrawString(Format(Td[1], maska1), "font1", color, 275, 57, 1);
                RefreshPcBox();
            }
                //--aa.sekw  sdoiftxt
        }

    }
}
