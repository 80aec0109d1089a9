using QualaTro;
using System;

namespace QualaTro.Algor.P1.Place
{
    public class BKA50PRZ : AlgorBase
    {
        #region Nieeliminowane wywołania wstecz 
        #endregion
        #region ============ Programowe i graficzne elementy tego programu ==============
        #region ========== Control event handlers ==========
        #endregion
        #region ========== Graphic procedures ========
        #endregion ======= Graphic procedures ========

        #endregion
        #region ---------- MENU PROWADZĄCE DO TEGO PROGRAMU ----------
        #endregion

        #region ............ Parametry okna programu .............. 
        #endregion

        #region ......... Procedury i funkcje o charakterze lokalnym ........... 
        #endregion

        #region ######## FUNKCJE TRANSAKCJI ALGORYTMICZNYCH ########### 
        #endregion

        #region ==========  Transakcje algorytmiczne =================== 
        #region ---------- Transakcje algorytmiczne ÓÓÓÓ ""007"" ÓÓÓÓ ""'A00'""" ----------

        #region ---------- Transakcja algorytmiczna ""007""."A00":Phase 0 ----------

        // ALGORITHM=0
        public void A00()

        // `````` Ta procedura wywoływana jest przy zamawianiu tej transakcji algorytmicznej `````` 

        {
            // ********** obsługuje przepisywanie płac na zadany miesiąc **********

            // 176047:  il:=Zagniazdowania;if (il>0) then begin
            il = (RecCount());
            if ((bool)(il > 0)) { // 176047:  il:=Zagniazdowania;if (il>0) then begin
                #region Instrukcje    
                    {
                        // 114904:  TGr:=ReadField(['id','rok','mc']); QQQQTGr.silence();
                        TGr = ReadField(new[]{"id","rok","mc"});
                        // 77037:  curr_date("now");
                        #region SetSelectCommand
                        SqlSetCommand(" SELECT now()::date ");
                        #endregion
                        // 96883:  OpenQuery;
                        SqlOpenQuery();
                        // 91406:  TNow:=ReadSelect; QQQQTNow.silence();
                        TNow = ReadSelect();
                        // 91406:  data:=TNow[0];QQQQdata.silence();
                        data =TNow[0];
                        // 76312:  SEL::="SELECT moduly.rok_kal,moduly.mc_kal,(:r,:m)<(moduly.rok_kal,moduly.mc_kal) "+
                        #region SetSelectCommand
                        SqlSetCommand("SELECT moduly.rok_kal,moduly.mc_kal,(:r,:m)<(moduly.rok_kal,moduly.mc_kal) "+
                        "FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
                        #endregion
                        // 76394:  AddParameterT('short',':r',TGr[1]);
                        #region parametr zapytania (lokalny)
                        SqlAddParameterT<short>("r",TGr[1]);
                        #endregion
                        // 76394:  AddParameterT('short',':m',TGr[2]);
                        #region parametr zapytania (lokalny)
                        SqlAddParameterT<short>("m",TGr[2]);
                        #endregion
                        // 96883:  OpenQuery;
                        SqlOpenQuery();
                        // 91406:  T::=ReadSelect; QQQQT.silence(); 
                        T =ReadSelect();
                        // 76074:  if (T[2]) then begin
                        #region Instrukcja IF
                        // 76074:  if (T[2]) then begin
                            if (T[2])  // 76074:  if (T[2]) then begin
                        #region Instrukcje    
                            {
                                // 115098:  rr:=T[0]; QQQQrr.silence();
                                rr =T[0];
                                // 114889:  mm:=T[1]; QQQQmm.silence();
                                mm =T[1];
                            #endregion
                            }
                            #endregion  // 76074:  if (T[2]) then begin
                            #region Instrukcja ELSE
                            // 76074:  if (T[2]) then begin
                            else
                            #region Instrukcje ELSE
                            {
                                // 115098:  rr:=TGr[1];
                                rr =TGr[1];
                                // 115083:  mm:=TGr[2]+1;
                                mm =TGr[2]+1;
                                // 114286:  if (TGr[2]=12) then begin
                                #region Instrukcja IF
                                // 114286:  if (TGr[2]=12) then begin
                                    if (TGr[2]==12)  // 114286:  if (TGr[2]=12) then begin
                                #region Instrukcje    
                                    {
                                        // 115098:  rr:=TGr[1]+1;
                                        rr =TGr[1]+1;
                                        // 114962:  mm:=1;
                                        mm =1;
                                        // 114286:  end;
                                    }
                                    #endregion 
                                #endregion
                                // 115186:  end;
                            }
                            #endregion
                            #endregion
                        // 74974:  def:=(string)(rr)+'|@|'+(string)(mm).PadLeft(2,'0');
                        def =ToString(rr)+"|@|"+ToString(PadLeft(ToString(mm),2,"0"));
                        // 75016:  sel1:="SELECT wartosc as v, wartosc as k FROM iksys.sl_literalny WHERE kods='ROK' and wartos"+
                        sel1 ="SELECT wartosc as v, wartosc as k FROM iksys.sl_literalny WHERE kods='ROK' and wartos"+
                        "c::integer >= (SELECT rok_kal FROM iksys.moduly where modul='M1') ORDER BY wartosc DESC";
                        // 76215:  sel2:="SELECT wartosc::int as v,wartosc||' '||opis as k FROM iksys.sl_literalny WHERE kods='M"+
                        sel2 ="SELECT wartosc::int as v,wartosc||' '||opis as k FROM iksys.sl_literalny WHERE kods='MC' ORDER BY v";
                        // 75229:  sel:=sel1+" |@| "+sel2;
                        sel =sel1+" |@| "+sel2;
                        // 58305:  KmC:=MyInputBox('ComboBox|@|ComboBox','Przepisz na rok|@|Przepisz na M-c',def,sel); QQQQKmC.silence();
                        KmC =MyInputBox("ComboBox|@|ComboBox","Przepisz na rok|@|Przepisz na M-c",def,sel);
                        // 45322:  c:="|@|";
                        c ="|@|";
                        // 32091:  if (KmC<>'Cancel') then begin
                        #region Instrukcja IF
                        // 32091:  if (KmC<>'Cancel') then begin
                            if ((bool)(KmC!="Cancel"))  // 32091:  if (KmC<>'Cancel') then begin
                        #region Instrukcje    
                            {
                                // 33858:  KmC:=KmC.Replace(c,'«');
                                KmC =Replace(KmC,c,"«");
                                // 34509:  TKmC::=KmC.SplitToTabl('«'); QQQQTKmC.silence();
                                TKmC =SplitToTabl(KmC,"«");
                                // 34791:  _rok:=TKmC[0].ToInt();QQQQ_rok.silence();
                                _rok =ToInt(TKmC[0]);
                                // 34924:  _miesiac:=TKmC[1].ToInt();QQQQ_miesiac.silence();
                                _miesiac =ToInt(TKmC[1]);
                            #endregion
                            }
                            #endregion
                            #region Instrukcja ELSE
                            // 32091:  if (KmC<>'Cancel') then begin
                            else
                            #region Instrukcje ELSE
                            {
                                // 32165:  exit;
                                return ;
                            #endregion
                            }
                            #endregion
                        // 70066:  st:=grid_sel_row; QQQQst.silence();
                        st =GridSelRow();
                        // 125010:  if (IsEmpty(st))then begin
                        #region Instrukcja IF
                        // 125010:  if (IsEmpty(st))then begin
                            if ((bool)(IsEmpty(st)))  // 125010:  if (IsEmpty(st))then begin
                        #region Instrukcje    
                            {
                                // 112146:  st:=TGr[0];QQQQst.silence();
                                st =TGr[0];
                            #endregion 
                            }
                            #endregion
                        // 81019:  SEL::="SELECT place.koszty_projekt_przepisz(:idd::text, :_rok::smallint, :_miesiac::smallint"+
                        #region SetSelectCommand
                        SqlSetCommand(" SELECT place.koszty_projekt_przepisz(:idd::text, :_rok::smallint, :_miesiac::smallint"+
                        ") ");
                        #endregion
                        // 81046:  AddParameterT('short',':_rok',_rok);
                        #region parametr zapytania (lokalny)
                        SqlAddParameterT<short>("_rok",_rok);
                        #endregion
                        // 81076:  AddParameterT('short',':_miesiac',_miesiac);
                        #region parametr zapytania (lokalny)
                        SqlAddParameterT<short>("_miesiac",_miesiac);
                        #endregion
                        // 81052:  AddParameter(':idd',st);
                        #region parametr zapytania (lokalny)
                        SqlAddParameter("idd",st);
                        #endregion
                        // 96883:  OpenQuery;
                        SqlOpenQuery();
                        // 91373:  TW:=ReadSelect; QQQQTW.silence();
                        TW =ReadSelect();
                        // 81358:  ShowM('Płace',0,0);
                        #region ShowM
                        ShowM(TW[0],"Płace",0,0);
                        #endregion
                        // 21323:  end;
                    }
                    #endregion
            }
        }
        #endregion 

        #endregion 
        #endregion
        #region ============ Zewnętrzne procedury wywoływane poleceniem run =================
        #endregion

    }
}
