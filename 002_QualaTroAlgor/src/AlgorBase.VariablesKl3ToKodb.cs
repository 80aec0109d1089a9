/*
 * Exposes variables held by the engine as properties of AlgorBase. Each of the eighteen properties
 * below sends its getter to algorEngine.GetVariable and its setter to algorEngine.SetVariable,
 * with a key string spelled exactly like the property name. Nothing is stored or cached in this
 * class, so every read returns whatever the engine holds at that moment, including values written
 * through the engine by other code.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The type is dynamic, so member access and conversions on the returned value are bound at
        /// run time, and a type mismatch shows up as a runtime error instead of a compile error.
        /// </summary>
        public dynamic kl3
        {
           // The key must match the property name; renaming the property without changing this
           // string would still read the engine's "kl3" variable.
           get { return algorEngine.GetVariable("kl3");  }
            set { algorEngine.SetVariable("kl3", value); }
        }
          public dynamic kl4
        {
           get { return algorEngine.GetVariable("kl4");  }
            set { algorEngine.SetVariable("kl4", value); }
        }
        public dynamic klucz
        {
           get { return algorEngine.GetVariable("klucz");  }
            set { algorEngine.SetVariable("klucz", value); }
        }
        public dynamic km
        {
           get { return algorEngine.GetVariable("km");  }
            set { algorEngine.SetVariable("km", value); }
        }
        public dynamic KmC
        {
           get { return algorEngine.GetVariable("KmC");  }
            set { algorEngine.SetVariable("KmC", value); }
        }
        public dynamic KMG
        {
           get { return algorEngine.GetVariable("KMG");  }
            set { algorEngine.SetVariable("KMG", value); }
        }
         public dynamic knetto
        {
           get { return algorEngine.GetVariable("knetto");  }
            set { algorEngine.SetVariable("knetto", value); }
        }
            public dynamic ko_f
        {
           get { return algorEngine.GetVariable("ko_f");  }
            set { algorEngine.SetVariable("ko_f", value); }
        }
         public dynamic ko_o
        {
           get { return algorEngine.GetVariable("ko_o");  }
            set { algorEngine.SetVariable("ko_o", value); }
        }
         public dynamic ko_z
        {
           get { return algorEngine.GetVariable("ko_z");  }
            set { algorEngine.SetVariable("ko_z", value); }
        }
         public dynamic kod
        {
           get { return algorEngine.GetVariable("kod");  }
            set { algorEngine.SetVariable("kod", value); }
        }
         public dynamic kod_kon
        {
           get { return algorEngine.GetVariable("kod_kon");  }
            set { algorEngine.SetVariable("kod_kon", value); }
        }
         public dynamic kod_new
        {
           get { return algorEngine.GetVariable("kod_new");  }
            set { algorEngine.SetVariable("kod_new", value); }
        }
         public dynamic kod_old
        {
           get { return algorEngine.GetVariable("kod_old");  }
            set { algorEngine.SetVariable("kod_old", value); }
        }
         public dynamic kod_u
        {
           get { return algorEngine.GetVariable("kod_u");  }
            set { algorEngine.SetVariable("kod_u", value); }
        }
          /// <summary>
          /// Kod_U differs from kod_u only in letter case and passes a different key string, so
          /// whether the two share a value depends on how the engine compares keys.
          /// </summary>
          public dynamic Kod_U
        {
           get { return algorEngine.GetVariable("Kod_U");  }
            set { algorEngine.SetVariable("Kod_U", value); }
        }
         public dynamic kod_us
        {
           get { return algorEngine.GetVariable("kod_us");  }
            set { algorEngine.SetVariable("kod_us", value); }
        }
         /// <summary>
         /// As with the others, an assignment here goes straight to the engine with no check on the
         /// value.
         /// </summary>
         public dynamic kodb
        {
           get { return algorEngine.GetVariable("kodb");  }
            set { algorEngine.SetVariable("kodb", value); }
        }
    }
}
