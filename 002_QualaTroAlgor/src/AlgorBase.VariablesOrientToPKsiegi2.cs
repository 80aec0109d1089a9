/*
 * Exposes named engine variables as dynamic properties on AlgorBase, each getter reading and each
 * setter writing the variable under its key through algorEngine's GetVariable and SetVariable, so
 * values are held by the engine rather than in fields here. Some keys differ only in letter case
 * (os and OS; osoba, Osoba and OSOBA; p and P), so the exact spelling passed matters. algorEngine
 * has to be assigned before any of these properties is touched.
 */
namespace QualaTro.Algor { 
   partial class AlgorBase { 
      #region Fragments
      /// <summary>
      /// In every property here the string key equals the property name; renaming one without the
      /// other would read or write a different variable.
      /// </summary>
      public dynamic orient {
         get { return algorEngine.GetVariable("orient"); }
         set { algorEngine.SetVariable("orient", value); }
      }

      /// <summary>
      /// Because the type is dynamic, members used on the returned value are bound at run time, so
      /// a type mismatch surfaces as a runtime binder error rather than at compile time.
      /// </summary>
      public dynamic orientacja {
         get { return algorEngine.GetVariable("orientacja"); }
         set { algorEngine.SetVariable("orientacja", value); }
      }

      public dynamic os {
         get { return algorEngine.GetVariable("os"); }
         set { algorEngine.SetVariable("os", value); }
      }

      public dynamic OS {
         get { return algorEngine.GetVariable("OS"); }
         set { algorEngine.SetVariable("OS", value); }
      }

      public dynamic OsLog {
         get { return algorEngine.GetVariable("OsLog"); }
         set { algorEngine.SetVariable("OsLog", value); }
      }

      public dynamic osoba {
         // Only osoba has a fallback: when GetVariable yields null, algorEngine.osoba is returned
         // instead, while the setter writes only the variable, so assigning null brings the
         // fallback back.
         get { return algorEngine.GetVariable("osoba") ?? algorEngine.osoba; }
         set { algorEngine.SetVariable("osoba", value); }
      }

      public dynamic Osoba {
         get { return algorEngine.GetVariable("Osoba"); }
         set { algorEngine.SetVariable("Osoba", value); }
      }

      public dynamic OSOBA {
         get { return algorEngine.GetVariable("OSOBA"); }
         set { algorEngine.SetVariable("OSOBA", value); }
      }

      public dynamic osoba_w {
         get { return algorEngine.GetVariable("osoba_w"); }
         set { algorEngine.SetVariable("osoba_w", value); }
      }

      public dynamic OsOdp {
         get { return algorEngine.GetVariable("OsOdp"); }
         set { algorEngine.SetVariable("OsOdp", value); }
      }

      public dynamic p {
         get { return algorEngine.GetVariable("p"); }
         set { algorEngine.SetVariable("p", value); }
      }

      public dynamic P {
         get { return algorEngine.GetVariable("P"); }
         set { algorEngine.SetVariable("P", value); }
      }

      public dynamic p_1 {
         get { return algorEngine.GetVariable("p_1"); }
         set { algorEngine.SetVariable("p_1", value); }
      }

      public dynamic p_bilansowe {
         get { return algorEngine.GetVariable("p_bilansowe"); }
         set { algorEngine.SetVariable("p_bilansowe", value); }
      }

      public dynamic p_konto {
         get { return algorEngine.GetVariable("p_konto"); }
         set { algorEngine.SetVariable("p_konto", value); }
      }

      public dynamic p_ksiegi {
         get { return algorEngine.GetVariable("p_ksiegi"); }
         set { algorEngine.SetVariable("p_ksiegi", value); }
      }

      public dynamic p_ksiegi1 {
         get { return algorEngine.GetVariable("p_ksiegi1"); }
         set { algorEngine.SetVariable("p_ksiegi1", value); }
      }

      public dynamic p_ksiegi2 {
         get { return algorEngine.GetVariable("p_ksiegi2"); }
         set { algorEngine.SetVariable("p_ksiegi2", value); }
      }
      #endregion // Fragments 
   } // class AlgorBase
} // namespace QualaTro.Algor
