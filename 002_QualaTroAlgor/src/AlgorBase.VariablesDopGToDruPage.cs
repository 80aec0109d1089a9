/*
 * Exposes engine-held variables as properties of AlgorBase, so algorithm code can use member
 * access instead of string lookups. Each getter calls algorEngine.GetVariable and each setter
 * calls algorEngine.SetVariable, with a literal equal to the property's name. No value is kept in
 * the class, so every read returns what the engine holds at that moment.
 */
namespace QualaTro.Algor {
  public abstract partial class AlgorBase {

              /// <summary>
              /// The literal, not the property name, is the key the engine sees, so a rename must
              /// leave the literal unchanged to keep the same variable. Results are dynamic, so
              /// member access on them is bound at runtime and type errors appear only when run.
              /// </summary>
              public dynamic dop_g { get { return algorEngine.GetVariable("dop_g")				    ; } set { algorEngine.SetVariable("dop_g"				, value); } }
              public dynamic dop_m { get { return algorEngine.GetVariable("dop_m")				    ; } set { algorEngine.SetVariable("dop_m"				, value); } }
                 public dynamic DOPISANO { get { return algorEngine.GetVariable("DOPISANO")			 ; } set { algorEngine.SetVariable("DOPISANO"			, value); } }
                  public dynamic DOsoba { get { return algorEngine.GetVariable("DOsoba")				   ; } set { algorEngine.SetVariable("DOsoba"				, value); } }
                 public dynamic dostepny { get { return algorEngine.GetVariable("dostepny")			 ; } set { algorEngine.SetVariable("dostepny"			, value); } }
                public dynamic dotLength { get { return algorEngine.GetVariable("dotLength")			; } set { algorEngine.SetVariable("dotLength"			, value); } }
                     public dynamic velsavik { get { return algorEngine.GetVariable("velsavik")					     ; } set { algorEngine.SetVariable("velsavik"					, value); } }
                     /// <summary>
                     /// VELSAVIK and velsavik are separate variables because the engine names are
                     /// case-sensitive here; they must not be merged.
                     /// </summary>
                     public dynamic VELSAVIK { get { return algorEngine.GetVariable("VELSAVIK")					     ; } set { algorEngine.SetVariable("VELSAVIK"					, value); } }
                  /// <summary>
                  /// Its key differs from both VELSAVIK and velsavik, so each of the three is read
                  /// and written separately.
                  /// </summary>
                  public dynamic VELSAVIK_id { get { return algorEngine.GetVariable("VELSAVIK_id")				   ; } set { algorEngine.SetVariable("VELSAVIK_id"				, value); } }
                  public dynamic dowod { get { return algorEngine.GetVariable("dowod")					   ; } set { algorEngine.SetVariable("dowod"				, value); } }
                      public dynamic DP { get { return algorEngine.GetVariable("DP")					      ; } set { algorEngine.SetVariable("DP"					, value); } }
                      public dynamic dr { get { return algorEngine.GetVariable("dr")					      ; } set { algorEngine.SetVariable("dr"					, value); } }
             public dynamic dropDownStyle { get { return algorEngine.GetVariable("dropDownStyle")		  ; } set { algorEngine.SetVariable("dropDownStyle"		, value); } }
                     /// <summary>
                     /// Each dru-prefixed property below has its own key, and none is computed from
                     /// another in this class.
                     /// </summary>
                     public dynamic dru { get { return algorEngine.GetVariable("dru")					     ; } set { algorEngine.SetVariable("dru"					, value); } }
               public dynamic dru_dowod { get { return algorEngine.GetVariable("dru_dowod")			 ; } set { algorEngine.SetVariable("dru_dowod"			, value); } }
               public dynamic dru_kalkbm { get { return algorEngine.GetVariable("dru_kalkbm")		   ; } set { algorEngine.SetVariable("dru_kalkbm"		   , value); } }
               public dynamic dru_nieo { get { return algorEngine.GetVariable("dru_nieo")			   ; } set { algorEngine.SetVariable("dru_nieo"			  , value); } }
              /// <summary>
              /// The setter passes value straight to the engine with no check or conversion here,
              /// null included.
              /// </summary>
              public dynamic dru_page { get { return algorEngine.GetVariable("dru_page")			  ; } set { algorEngine.SetVariable("dru_page"			 , value); } }
    }
}
