/*
 * Exposes a set of named variables of the algorithm engine as properties of the shared AlgorBase
 * partial class, so code can read and write them like fields. The properties hold no state of
 * their own. Each getter calls algorEngine.GetVariable and each setter calls
 * algorEngine.SetVariable, using a string key identical to the property name. Values therefore
 * live in the engine and are shared with any other code that uses the same key. The dynamic type
 * leaves member access and conversions on a returned value to runtime binding.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QualaTro.Algor
{
  public abstract partial class AlgorBase
  {
    public dynamic nr_rap2
    {
      get
      {
        // Reading returns whatever the engine holds under this key at that moment; nothing is
        // cached here, so a write made through the engine by another path shows up on the next
        // read.
        return algorEngine.GetVariable("nr_rap2");
      }
      set
      {
        // The assigned value is handed to the engine as is; this setter makes no type check, so a
        // value of the wrong kind only surfaces where it is later used.
        algorEngine.SetVariable("nr_rap2", value);
      }
    }

    public dynamic nr_rapO
    {
      get
      {
        return algorEngine.GetVariable("nr_rapO");
      }
      set
      {
        algorEngine.SetVariable("nr_rapO", value);
      }
    }

    public dynamic nr_rej
    {
      get
      {
        return algorEngine.GetVariable("nr_rej");
      }
      set
      {
        algorEngine.SetVariable("nr_rej", value);
      }
    }

    public dynamic nr_seryjny
    {
      get
      {
        return algorEngine.GetVariable("nr_seryjny");
      }
      set
      {
        algorEngine.SetVariable("nr_seryjny", value);
      }
    }

    public dynamic nr_sort
    {
      get
      {
        return algorEngine.GetVariable("nr_sort");
      }
      set
      {
        algorEngine.SetVariable("nr_sort", value);
      }
    }

    public dynamic nr_start
    {
      get
      {
        return algorEngine.GetVariable("nr_start");
      }
      set
      {
        algorEngine.SetVariable("nr_start", value);
      }
    }

    public dynamic nr_str
    {
      get
      {
        return algorEngine.GetVariable("nr_str");
      }
      set
      {
        algorEngine.SetVariable("nr_str", value);
      }
    }

    public dynamic nr_synt
    {
      get
      {
        return algorEngine.GetVariable("nr_synt");
      }
      set
      {
        algorEngine.SetVariable("nr_synt", value);
      }
    }

    public dynamic nr_tab
    {
      get
      {
        return algorEngine.GetVariable("nr_tab");
      }
      set
      {
        algorEngine.SetVariable("nr_tab", value);
      }
    }

    public dynamic nr_tabeli
    {
      get
      {
        return algorEngine.GetVariable("nr_tabeli");
      }
      set
      {
        algorEngine.SetVariable("nr_tabeli", value);
      }
    }

    public dynamic nr_uklad
    {
      get
      {
        // The key string must stay in step with the property name; renaming one without the other
        // makes the property read and write a different engine variable.
        return algorEngine.GetVariable("nr_uklad");
      }
      set
      {
        algorEngine.SetVariable("nr_uklad", value);
      }
    }

    public dynamic nr_wez
    {
      get
      {
        return algorEngine.GetVariable("nr_wez");
      }
      set
      {
        algorEngine.SetVariable("nr_wez", value);
      }
    }

    public dynamic nr_wyc
    {
      get
      {
        return algorEngine.GetVariable("nr_wyc");
      }
      set
      {
        algorEngine.SetVariable("nr_wyc", value);
      }
    }

    public dynamic nr_wyc_p
    {
      get
      {
        return algorEngine.GetVariable("nr_wyc_p");
      }
      set
      {
        algorEngine.SetVariable("nr_wyc_p", value);
      }
    }

    public dynamic nr_zle
    {
      get
      {
        return algorEngine.GetVariable("nr_zle");
      }
      set
      {
        algorEngine.SetVariable("nr_zle", value);
      }
    }

    public dynamic nr_zlec
    {
      get
      {
        return algorEngine.GetVariable("nr_zlec");
      }
      set
      {
        algorEngine.SetVariable("nr_zlec", value);
      }
    }

    public dynamic nr_zlece
    {
      get
      {
        return algorEngine.GetVariable("nr_zlece");
      }
      set
      {
        algorEngine.SetVariable("nr_zlece", value);
      }
    }

    public dynamic NRDOW
    {
      get
      {
        // The key keeps the same uppercase spelling as the property.
        return algorEngine.GetVariable("NRDOW");
      }
      set
      {
        algorEngine.SetVariable("NRDOW", value);
      }
    }
  }
}
