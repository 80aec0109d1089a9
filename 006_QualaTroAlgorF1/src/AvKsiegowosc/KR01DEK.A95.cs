namespace QualaTro.Algor.F1.AvKsiegowosc {
    /// Method edycja_dekretu_logiczna
///<summary>
/// Edycja dokument w p ozycjach dla ca ej ksi gi
///</summary>
/// <param name="id_sl_sd">id sl_sd /I,[],,,n/</param>
/// <param name="rok">Rok obrotowy /I/</param>
/// <param name="ksiegi">Kod ksi gi /I/</param>
public partial class KR01DEK : AlgorBase {
        /// <summary>
        /// Loads the document type's variant and module from sl_sd, then, for modules other than
        /// "B" and "K", sizes the panel, draws the separator at y=220 and passes each named account
        /// mapping, ordered by mapping_name, to A96. Nothing is loaded when the variant is empty.
        /// </summary>
        public void A95 () {
            // ReadFields
            // Var8 ( id_sl_sd )
            this.T1 = (System.Object[])(this.ReadFieldMaster ( new string [] { "id_sl_sd", "rok", "ksiegi" } ));
            // SqlCommand ( \n\t\t\tSELECT wariant,typ_velsavik FROM sl_sd WHERE id=:_id )
            this.SqlSetCommand(" SELECT wariant,typ_velsavik FROM sl_sd WHERE id=:_id",0);
            // SqlAddParameter ( Var8 )
            this.SqlAddParameter("_id", this.T1[0]);
            // SqlOpenQuery ( 0,here,here )
            this.SqlOpenQuery(0, null);
            // Var9 ( wariant )
            this.SDWariant = (System.Object[])(this.ReadSelect(0));
            // IF
            // CondExpr
            if ( !this.IsEmpty(this.SDWariant[0]) ) {
                // Var3 ( 1 )
                this.lp2 = 1;
                // Var4 ( 0 )
                this.lp = 0;
                // Var5 ( RecCount (  ) )
                this.il = this.RecCount ();
                // ReadField ( rok, ksiegi, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8 )
                this.T = (System.Object[])(this.ReadField ( new string [] { "rok", "ksiegi", "sub1", "sub2", "sub3", "sub4", "sub5", "sub6", "sub7", "sub8" } ));
                //  If 
                // CondExpr
                if ( this.SDWariant[1] != "B" ) {
                    // Only modules other than "B" and "K" get the enlarged panel and account
                    // mappings; for those two the method ends after reading the master and current
                    // fields. The comparison uses != on an object element against a string
                    // literal.
                    if ( this.SDWariant[1] != "K" ) {
                        //  SetPanelSize 
                        // SetPanelSize ( 890, 550 )
                        this.SetPanelSize (890, 550);
                        // DrawLine ( color, 1, 10, 220, 850, 220 )
                        this.DrawLine (this.color, 1, 10, 220, 850, 220);
                        // Var1 ( \n            \r\n            \t\t\t\t\t\tSELECT mapping_name,nazwa,\r\n            \t\t\t\t\t\tcase when analityki~'^A:' then\r\n            \t\t\t\t\t\t'select '||a.field||' as v,'||a.field||' as k,'||a.field||' as o from '||a._from||' a'\r\n            \t\t\t\t\t\telse\r\n            \t\t\t\t\t\t'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on\r\n            \t\t\t\t\t\ta.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:_rok::int2\r\n            \t\t\t\t\t\tend as selek,a.*\r\n            \t\t\t\t\t\tFROM ks_wariant_kont k\r\n            \t\t\t\t\t\tleft join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi\r\n            \t\t\t\t\t\twhere wariant=trim(:_war) and modul=:_modul \r\n                                    order by mapping_name\r\n            \r\n            \t\t\t\t\t )
                        this.s1 = (System.Object)("\r\n            \r\n            \t\t\t\t\t\tSELECT mapping_name,nazwa,\r\n            \t\t\t\t\t\tcase when analityki~'^A:' then\r\n            \t\t\t\t\t\t\'select \'||a.field||\' as v,\'||a.field||\' as k,\'||a.field||\' as o from \'||a._from||\' a\'\r\n            \t\t\t\t\t\telse\r\n            \t\t\t\t\t\t\'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on\r\n            \t\t\t\t\t\ta.id=s.id_sl_anal where a.analityka=\'||quote_literal(analityki)||\' and a.rok=\'||:_rok::int2\r\n            \t\t\t\t\t\tend as selek,a.*\r\n            \t\t\t\t\t\tFROM ks_wariant_kont k\r\n            \t\t\t\t\t\tleft join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi\r\n            \t\t\t\t\t\twhere wariant=trim(:_war) and modul=:_modul \r\n                                    order by mapping_name\r\n            \r\n            \t\t\t\t\t");
                        // SqlCommand ( Var1 )
                        this.SqlSetCommand(this.s1);
                        // SqlAddParameter ( Var9 )
                        this.SqlAddParameter("_war", this.SDWariant[0]);
                        // The module filter reuses typ_velsavik from sl_sd, so the same value that
                        // decides the branch also selects the ks_wariant_kont rows.
                        this.SqlAddParameter("_modul", this.SDWariant[1]);
                        // T1 holds id_sl_sd, rok and ksiegi in that order, so index 2 is ksiegi
                        // and index 1 is rok; reordering the field list in ReadFieldMaster would
                        // swap these parameters.
                        this.SqlAddParameter("_ksiegi", this.T1[2]);
                        // The query compares sl_anal.rok directly with _rok and also casts it to
                        // int2 when it is built into the nested lookup text, so rok must be a year
                        // that fits in a smallint.
                        this.SqlAddParameter("_rok", this.T1[1]);
                        // SqlOpenQuery ( 1,here,here )
                        this.SqlOpenQuery(1, null);
                        // Var10 ( TL )
                        this.TL = (System.Object[])(this.ReadSelect(1));
                        // IF
                        // CondExpr
                        if ( this.IsSelect ) {
                            // CurRecordZero ( 1 )
                            this.CurRecordZero(1);
                            // WHILE
                            dynamic row;
                            // Each fetched row overwrites TL before A96 runs, so A96 sees one
                            // mapping row at a time; rows whose first column (mapping_name) is
                            // empty are skipped without calling A96.
                            while (this.SqlRead(1, out row)) { //CYCLE
                                // IF
                                // CondExpr
                                if ( !this.IsEmpty(row[0]) ) {
                                    // Var11 ( TablCopy (  col0  ) )
                                    this.TL = this.TablCopy(row);
                                    // CallMethod ( A96,  )
                                    this.A96 ();
                                }
                            }
                        }
                    }
                }
            }
        }
}
}
