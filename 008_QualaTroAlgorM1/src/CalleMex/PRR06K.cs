namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06K : AlgorBase
    {
        /// <summary>
        /// A "." toolbar year means none is chosen; adding a customer shipment is refused until one
        /// is.
        /// </summary>
        public void A04()
        {
            dynamic Nagl = GetToolStripValue("PRR06K", "PRR06K_rok_kal");
            // Musi byc wybrany rok
            if (Nagl == "." )
            {
                ShowM("Przed dodaniem nowej wysyłki do klienta wybierz najpierw właściwy rok", "Komunikat", 0, 2);
                // Setting result to false cancels the add before any row is created.
                result = false;
                return;
            }

        }

        /// <summary>
        /// Status 1 means the shipment has gone to the customer; such rows are refused for editing.
        /// </summary>
        public void A06()
        {
            ST = ReadField2("status");

            // .. Można edytować tylko te które utworzono i które nie wysłano do klienta
            if (ST[0] == 1)
            {
              ShowM("Pozycja już wysyłana do klienta- nie można poprawiać", "Kraty", 0, 2);
              result = false;
              return;
            }

        }


        /// <summary>
        /// Sent shipments (status 1) cannot be deleted; any other status lets the delete go ahead.
        /// </summary>
        public void A11()
        {
            // Nie wolno kasować jeśli w stanie 1
            ST = ReadField2("status");
            if (ST[0] == 1)
            {
                ShowM("Pozycja już wysłana do klienta - nie można kasować", "Kraty", 0, 2);
                result = false;
                return;
            }

        }

    }
}
