namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Data przyjęcia transakcji
        /// </summary>
        public dynamic dtp
        {
            // Nothing is cached here; every read goes to the engine, so a value set by another
            // routine on the same engine shows up at once.
            get { return algorEngine.GetVariable("dtp"); }
            // The value is handed to the engine as given, with no type or range check; being
            // dynamic, a mistyped value only fails where it is later used.
            set { algorEngine.SetVariable("dtp", value);  }
        }

        /// <summary>
        /// Data wystawienia faktury VAT
        /// </summary>
        public dynamic dtvil
        {
            get { return algorEngine.GetVariable("dtvil"); }
            set { algorEngine.SetVariable("dtvil", value); }
        }

        /// <summary>
        /// Data wystawienia transakcji
        /// </summary>
        public dynamic dtw
        {
            get { return algorEngine.GetVariable("dtw"); }
            set { algorEngine.SetVariable("dtw", value); }
        }

        /// <summary>
        /// 1. Wartość oznaczająca typ faktury wie=1, fwie=2, wep=4
        /// 2. Formularz do podpisu: druk=1, form=2
        /// </summary>
        public dynamic duplex
        {
            // Per the summary, one variable carries two codings: invoice type 1, 2 or 4, and print
            // form 1 or 2. Nothing here says which coding is meant.
            get { return algorEngine.GetVariable("duplex"); }
            set { algorEngine.SetVariable("duplex", value); }
        }

        /// <summary>
        /// Wartość nrf i rv
        /// </summary>
        public dynamic dvat
        {
            get { return algorEngine.GetVariable("dvat"); }
            set { algorEngine.SetVariable("dvat", value); }
        }

        /// <summary>
        /// Kierunek magazynowy: I: przychód, W: rozchód
        /// </summary>
        public dynamic dw
        {
            get { return algorEngine.GetVariable("dw"); }
            set { algorEngine.SetVariable("dw", value); }

        }

        /// <summary>
        /// Separate from dw: the engine is asked for "DW", so the key's letter case is passed
        /// through unchanged and this property reaches a different variable.
        /// </summary>
        public dynamic DW
        {
            get { return algorEngine.GetVariable("DW"); }
            set { algorEngine.SetVariable("DW", value); }
        }

        /// <summary>
        /// Kierunek magazynowy: I: przychód, W: rozchód
        /// Przeznaczona dla algorytmów działających na dwu polach magazynowych: ilosc i ilosc1
        /// </summary>
        public dynamic DWplywu
        {
            get { return algorEngine.GetVariable("DWplywu"); }
            set { algorEngine.SetVariable("DWplywu", value); }
        }

        public dynamic dx
        {
            get { return algorEngine.GetVariable("dx"); }
            set { algorEngine.SetVariable("dx", value); }
        }

        /// <summary>
        /// Wartość nrw i list
        /// </summary>
        public dynamic dxl
        {
            get { return algorEngine.GetVariable("dxl"); }
            set { algorEngine.SetVariable("dxl", value); }
        }

        public dynamic dy
        {
            get { return algorEngine.GetVariable("dy"); }
            set { algorEngine.SetVariable("dy", value); }
        }

        public dynamic dz
        {
            get { return algorEngine.GetVariable("dz"); }
            set { algorEngine.SetVariable("dz", value); }
        }

        /// <summary>
        /// Separate from dz: the engine is asked for "DZ", so the key's letter case is passed
        /// through unchanged and this property reaches a different variable.
        /// </summary>
        public dynamic DZ
        {
            get { return algorEngine.GetVariable("DZ"); }
            set { algorEngine.SetVariable("DZ", value); }
        }

        /// <summary>
        /// Odnośnik kodu grupującego w konfiguracyjnym Działach działalności gospodarczej
        /// </summary>
        public dynamic dzial
        {
            get { return algorEngine.GetVariable("dzial"); }
            set { algorEngine.SetVariable("dzial", value); }
        }

        /// <summary>
        /// Odnośnik kodu grupującego w konfiguracyjnym Działach działalności gospodarczej
        /// Za pomocą którego prezentowane będą raporty agregujące na danym dziale
        /// </summary>
        public dynamic dzial_new
        {
            // Both dzial_new and dzial_old have their own keys, so the current and target codes
            // can be held side by side.
            get { return algorEngine.GetVariable("dzial_new"); }
            set { algorEngine.SetVariable("dzial_new", value); }
        }

        /// <summary>
        /// Odnośnik kodu grupującego w konfiguracyjnym Działach działalności gospodarczej
        /// Za pomocą którego prezentowane są obecnie raporty
        /// </summary>
        public dynamic dzial_old
        {
            get { return algorEngine.GetVariable("dzial_old"); }
            set { algorEngine.SetVariable("dzial_old", value); }
        }

        /// <summary>
        /// Id i Nazwa działalności
        /// </summary>
        public dynamic dzialalnosc
        {
            get { return algorEngine.GetVariable("dzialalnosc"); }
            set { algorEngine.SetVariable("dzialalnosc", value); }
        }

        public dynamic dzien
        {
            get { return algorEngine.GetVariable("dzien"); }
            set { algorEngine.SetVariable("dzien", value); }
        }
    }
}
