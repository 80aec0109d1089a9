/*
 * Handles events of a grid panel: hides the master navigation buttons under one master panel,
 * refreshes the grid on year or month combo changes, blocks adding until both combos are chosen,
 * copies the duty place from the row above, and warns about or rejects archived year and month
 * values. The handlers share inherited fields and signal rejection by setting result to false.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR05BZC : AlgorBase   //Grafik
    {
        public void A00()
        {
            if(MasterPanelName() == "HR05V2BZ")
            {
                HideButton("MASTERNEXT", true);
                HideButton("MASTERPREV", true);
            }
            AnyUserPanel("HR05BZC");
        }

        public void A01()
        {
            GridRefresh("HR05BZC");
        }

        public void A04()
        {
            m = ReadCombo("CBMC1");
            r = ReadCombo("CBROK");

            // A "." combo value means nothing is chosen, and returning here skips the month check.
            if (ToString(r) == ".")
            {
                ShowM("Przed dodaniem rekordu wybierz właściwy rok", "Komunikat");
                result = false;
                return;
            }

            if (ToString(m) == ".")
            {
                ShowM("Przed dodaniem rekordu wybierz właściwy mc", "Komunikat");
                result = false;
                return;
            }
        }

        public void A05()
        {
            iRec = PosCP(0);
            // The value comes from the row above, so nothing is copied at position 0.
            if ((iRec) > 0)
            {
                T = ReadCP(0, iRec - 1, "miejsce_dyzuru");
                SaveField("miejsce_dyzuru", T[0]);
            }
        }

        public void A09()
        {
            T = ReadField("rok", "mc", "brok_dot");
            r = (T[0]).ToInt();
            m = (T[1]).ToInt();
            TN = RMKalArchiw("P1", r, m);
            // The archive flag is computed every time but acts only when brok_dot holds a value.
            if (!(T[2]).IsEmpty())
            {
                if (TN)
                {
                    ShowM("UWAGA !!! Rok,mc archiwalny", "Komunikat");
                }
            }
        }

        public void A10()
        {

        }

        public void A11()
        {
          
            T = ReadField("rok", "mc", "brok_dot");
            r = (T[0]).ToInt();
            m = (T[1]).ToInt();
            TN = RMKalArchiw("P1", r, m);
            // This runs the same test as A09, but it rejects the record instead of only warning.
            if (!(T[2]).IsEmpty())
            {
                if (TN)
                {
                    ShowM("Rok,mc archiwalny", "Komunikat");
                    result = false;
                }
           }

        }

        public void A13()
        {
            // A change in either combo refreshes the grid, and any other combo is ignored.
            if (Combo == "CBROK")
            {
                GridRefresh("HR05BZC");
            }
            if (Combo == "CBMC1")
            {
                GridRefresh("HR05BZC");
            }
        }

     }
}
