/*
 * Exposes named engine variables as dynamic properties of AlgorBase: each getter reads, and each
 * setter writes, the variable through algorEngine under a string equal to the property's name. No
 * property keeps a backing field, so every read goes back to the engine and returns whatever was
 * stored there last, by this class or by any other caller. The string literal is the only link
 * between a property and its variable, so renaming a property without also changing its literal
 * leaves it bound to the old variable.
 */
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
         // The result is dynamic, so members used on it are resolved at run time and a type
         // mismatch shows up only when that code runs, not at compile time.
         get
         { return algorEngine.GetVariable("stp2"); }
         // value is dynamic, so SetVariable is bound at run time from the value's actual type.
         set
         { algorEngine.SetVariable("stp2", value); }
      }

      public dynamic stp3
      {
         get
         { return algorEngine.GetVariable("stp3"); }
         set
         { algorEngine.SetVariable("stp3", value); }
      }

      public dynamic stp4
      {
         // Same forwarding pair as stp2; the literal in the getter and the setter must stay
         // identical, or a write and a later read would use different variables.
         get
         { return algorEngine.GetVariable("stp4"); }
         set
         { algorEngine.SetVariable("stp4", value); }
      }

      public dynamic stp5
      {
         get
         { return algorEngine.GetVariable("stp5"); }
         set
         { algorEngine.SetVariable("stp5", value); }
      }

      public dynamic stp6
      {
         get
         { return algorEngine.GetVariable("stp6"); }
         set
         { algorEngine.SetVariable("stp6", value); }
      }

      public dynamic str
      {
         get
         { return algorEngine.GetVariable("str"); }
         set
         { algorEngine.SetVariable("str", value); }
      }

      public dynamic strona
      {
         get
         { return algorEngine.GetVariable("strona"); }
         set
         { algorEngine.SetVariable("strona", value); }
      }

      /// <summary>
      /// Pobiera strona_lp.
      /// </summary>
      public dynamic strona_lp
      {
         get
         { return algorEngine.GetVariable("strona_lp"); }
         set
         { algorEngine.SetVariable("strona_lp", value); }
      }

      public dynamic strona_new
      {
         get
         { return algorEngine.GetVariable("strona_new"); }
         set
         { algorEngine.SetVariable("strona_new", value); }
      }

      /// <summary>
      /// Pobiera stvat.
      /// </summary>
      public dynamic stvat
      {
         get
         { return algorEngine.GetVariable("stvat"); }
         set
         { algorEngine.SetVariable("stvat", value); }
      }

      public dynamic stw
      {
         get
         { return algorEngine.GetVariable("stw"); }
         set
         { algorEngine.SetVariable("stw", value); }
      }

      /// <summary>
      /// stw and STW pass strings that differ only in case; whether they reach one variable or two
      /// depends on how algorEngine compares names.
      /// </summary>
      public dynamic STW
      {
         get
         { return algorEngine.GetVariable("STW"); }
         set
         { algorEngine.SetVariable("STW", value); }
      }

      public dynamic su1
      {
         get
         { return algorEngine.GetVariable("su1"); }
         set
         { algorEngine.SetVariable("su1", value); }
      }

      public dynamic Sub
      {
         get
         { return algorEngine.GetVariable("Sub"); }
         set
         { algorEngine.SetVariable("Sub", value); }
      }

      public dynamic sub_kum
      {
         get
         { return algorEngine.GetVariable("sub_kum"); }
         set
         { algorEngine.SetVariable("sub_kum", value); }
      }

      /// <summary>
      /// sub1, sub2 and sub3 each pass their own name, so within this code, setting one leaves
      /// sub_kum and the others unchanged.
      /// </summary>
      public dynamic sub1
      {
         get
         { return algorEngine.GetVariable("sub1"); }
         set
         { algorEngine.SetVariable("sub1", value); }
      }

      public dynamic sub2
      {
         get
         { return algorEngine.GetVariable("sub2"); }
         set
         { algorEngine.SetVariable("sub2", value); }
      }

      public dynamic sub3
      {
         // Adding another engine variable means adding another property with the same get and set
         // pair and a literal matching its name.
         get
         { return algorEngine.GetVariable("sub3"); }
         set
         { algorEngine.SetVariable("sub3", value); }
      }
   }
}
