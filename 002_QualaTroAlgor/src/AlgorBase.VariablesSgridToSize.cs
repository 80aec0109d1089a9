namespace QualaTro.Algor
{
using System.Data.OleDb;
    

    public abstract partial class AlgorBase
    {

        #region OBSŁUGA ZMIENNYCH WEJŚCIOWYCH

        #region SGRID
        /// <summary>
        /// No field backs this property or the others in this region: each get and set goes to
        /// algorEngine under a fixed string key, so values live in the shared variable store. A
        /// script that renames a property still reads the old key unless the string changes too.
        /// </summary>
        public dynamic sgrid
        {
            // Every read queries the store anew; a value set by another script or the client
            // between two reads shows up on the second read.
            get { return algorEngine.GetVariable("sgrid"); }
            set { algorEngine.SetVariable("sgrid", value); }
        }
        #endregion

        #region SEL

        /// <summary>
        /// Wskazuje w kliencie Windows kolumnę na podstawie której utworzony jest wiersz.
        /// </summary>
        public dynamic sely
        {
            // The key strings match the property names case for case, so SER and seryjne are
            // separate entries, as are size and sh.
            get { return algorEngine.GetVariable("sely"); }
            set { algorEngine.SetVariable("sely", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows wiersz z którego wywołano algorytm
        /// </summary>
        public dynamic selx
        {
            get { return algorEngine.GetVariable("selx"); }
            set { algorEngine.SetVariable("selx", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows wiersz z którego wywołano algorytm z floatem. Geologia.
        /// </summary>
        public dynamic selxf
        {
            get { return algorEngine.GetVariable("selxf"); }
            set { algorEngine.SetVariable("selxf", value); }
        }


        /// <summary>
        /// Wskazuje w kliencie Windows nr seryjny zb na podstawie którego wykonany jest algorytm
        /// </summary>
        public dynamic SER
        {
            // SER and seryjne share one store, but this getter returns only the "SER" entry, and
            // setting SER leaves "seryjne" unchanged.
            get { return algorEngine.GetVariable("SER"); }
            set { algorEngine.SetVariable("SER", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows nr serwysowy zb (wyświetlany w "nr seryjny") i przez algorytm StanIlosciowy edytowany w tabeli stanow_zb
        /// </summary>
        public dynamic seryjne
        {
            get { return algorEngine.GetVariable("seryjne"); }
            set { algorEngine.SetVariable("seryjne", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows nr serwysowy zb (wyświetlany w "nr seryjny") i przez algorytm StanIlosciowy edytowany w tabeli stanow_zb
        /// </summary>
        public dynamic serie
        {
            // The summary above repeats that of seryjne, yet this getter and setter use the
            // separate "serie" key, so the two values can differ.
            get { return algorEngine.GetVariable("serie"); }
            set { algorEngine.SetVariable("serie", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows konkretną komórkę na podstawie której wywołany jest algorytm (combo)
        /// </summary>
        public dynamic si
        {
            get { return algorEngine.GetVariable("si"); }
            set { algorEngine.SetVariable("si", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows wywołaną kolumnę
        /// </summary>
        public dynamic sk
        {
            get { return algorEngine.GetVariable("sk"); }
            set { algorEngine.SetVariable("sk", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows wywołaną kolumnę z jej nazwą (może być inna niż u góry nawzwy kolumny). Wykorzystywane np. do algorytmu z grida select
        /// </summary>
        public dynamic skl
        {
            // Reads "skl", not "sk", so the column name given here can differ from the one sk
            // holds.
            get { return algorEngine.GetVariable("skl"); }
            set { algorEngine.SetVariable("skl", value); }
        }

        /// <summary>
        /// Wskazuje w kliencie Windows nazwę kolumny na której wywołano algorytm (nowe);
        /// </summary>
        public dynamic selnazk
        {
            get { return algorEngine.GetVariable("selnazk"); }
            set { algorEngine.SetVariable("selnazk", value); }
        }

        #endregion




        #region RYSUNKI

        /// <summary>
        /// Czy uzytkownikowi wyswietlic plan rysunku
        /// </summary>
        public dynamic showPlan
        {
            // The display switches are dynamic, so the store decides their type; a script that
            // tests one in a condition depends on that stored value being a bool.
            get { return algorEngine.GetVariable("showPlan"); }
            set { algorEngine.SetVariable("showPlan", value); }
        }


        /// <summary>
        /// Czy uzytkownikowi wyswietlic melda
        /// </summary>
        public dynamic showMeld
        {
            get { return algorEngine.GetVariable("showMeld"); }
            set { algorEngine.SetVariable("showMeld", value); }
        }


        /// <summary>
        /// Czy uzytkownikowi wyswietlic sprawdzenie wymiarow
        /// </summary>
        public dynamic sh
        {
            get { return algorEngine.GetVariable("sh"); }
            set { algorEngine.SetVariable("sh", value); }
        }


        /// <summary>
        /// Czy uzytkownikowi wyswietlic wykaz sprawdzen
        /// </summary>
        public dynamic showWyko
        {
            get { return algorEngine.GetVariable("showWyko"); }
            set { algorEngine.SetVariable("showWyko", value); }
        }


        /// <summary>
        /// Czy wyswietlac soft melda
        /// </summary>
        public dynamic SetDruY
        {
            // Despite its name this is a display switch stored under "SetDruY" like the others,
            // not a method.
            get { return algorEngine.GetVariable("SetDruY"); }
            set { algorEngine.SetVariable("SetDruY", value); }
        }




        /// <summary>
        /// Podpowiedz dla gridzu
        /// </summary>
        public dynamic sg
        {
            get { return algorEngine.GetVariable("sg"); }
            set { algorEngine.SetVariable("sg", value); }
        }


        /// <summary>
        /// Rozmiar wiersza gridu
        /// </summary>
        public dynamic size
        {
            get { return algorEngine.GetVariable("size"); }
            set { algorEngine.SetVariable("size", value); }
        }
        #endregion
        #endregion

    }
}
