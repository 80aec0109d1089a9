using System.Drawing.Drawing2D;

namespace QualaTro.Algor
{
   /// <summary>
   /// Klasa bazowa silnika Algor.
   /// </summary>
   public abstract partial class AlgorBase
   {


      /// <summary>
      /// Pobiera stp2.
      /// </summary>
      public dynamic stp2
      {
         // No value is cached here; every read goes back to the engine, so two reads can differ if
         // the script changed the variable between them.
         get
         { return algorEngine.GetVariable("stp2"); }
         // Casting to dynamic makes the SetVariable overload be chosen at run time from the
         // value's actual type rather than from object, so a null or a type with no matching
         // overload fails only when the setter runs.
         set
         { algorEngine.SetVariable("stp2", (dynamic)value); }
      }

      public dynamic stp3
      {
         get
         { return algorEngine.GetVariable("stp3"); }
         set
         { algorEngine.SetVariable("stp3", (dynamic)value); }
      }

      public dynamic stp4
      {
         get
         { return algorEngine.GetVariable("stp4"); }
         set
         { algorEngine.SetVariable("stp4", (dynamic)value); }
      }

      public dynamic stp5
      {
         get
         { return algorEngine.GetVariable("stp5"); }
         set
         { algorEngine.SetVariable("stp5", (dynamic)value); }
      }

      public dynamic stp6
      {
         get
         { return algorEngine.GetVariable("stp6"); }
         set
         { algorEngine.SetVariable("stp6", (dynamic)value); }
      }

      public dynamic str
      {
         get
         { return algorEngine.GetVariable("str"); }
         set
         { algorEngine.SetVariable("str", (dynamic)value); }
      }

      public dynamic strona
      {
         get
         { return algorEngine.GetVariable("strona"); }
         set
         { algorEngine.SetVariable("strona", (dynamic)value); }
      }

      /// <summary>
      /// Pobiera strona_lp.
      /// </summary>
      public dynamic strona_lp
      {
         get
         { return algorEngine.GetVariable("strona_lp"); }
         set
         { algorEngine.SetVariable("strona_lp", (dynamic)value); }
      }

      public dynamic strona_new
      {
         get
         { return algorEngine.GetVariable("strona_new"); }
         set
         { algorEngine.SetVariable("strona_new", (dynamic)value); }
      }

      /// <summary>
      /// Pobiera stvat.
      /// </summary>
      public dynamic stvat
      {
         get
         { return algorEngine.GetVariable("stvat"); }
         set
         { algorEngine.SetVariable("stvat", (dynamic)value); }
      }

      public dynamic stw
      {
         get
         { return algorEngine.GetVariable("stw"); }
         set
         { algorEngine.SetVariable("stw", (dynamic)value); }
      }

      /// <summary>
      /// The engine key is case-sensitive as written here, so STW and stw are kept apart as two
      /// separate variables.
      /// </summary>
      public dynamic STW
      {
         get
         { return algorEngine.GetVariable("STW"); }
         set
         { algorEngine.SetVariable("STW", (dynamic)value); }
      }

      public dynamic su1
      {
         get
         { return algorEngine.GetVariable("su1"); }
         set
         { algorEngine.SetVariable("su1", (dynamic)value); }
      }

      /// <summary>
      /// The key string must match the property name exactly; renaming the property without
      /// changing the string would leave it bound to the old variable.
      /// </summary>
      public dynamic Sub
      {
         get
         { return algorEngine.GetVariable("Sub"); }
         set
         { algorEngine.SetVariable("Sub", (dynamic)value); }
      }

      public dynamic sub_kum
      {
         get
         { return algorEngine.GetVariable("sub_kum"); }
         set
         { algorEngine.SetVariable("sub_kum", (dynamic)value); }
      }

      public dynamic sub1
      {
         get
         { return algorEngine.GetVariable("sub1"); }
         set
         { algorEngine.SetVariable("sub1", (dynamic)value); }
      }

      public dynamic sub2
      {
         get
         { return algorEngine.GetVariable("sub2"); }
         set
         { algorEngine.SetVariable("sub2", (dynamic)value); }
      }

      public dynamic sub3
      {
         get
         { return algorEngine.GetVariable("sub3"); }
         set
         { algorEngine.SetVariable("sub3", (dynamic)value); }
      }
   }
}
