  /*
   * Spreads indirect costs ("Koszty pośrednie.") over per-account targets for the year and month
   * in rok and mc. A01 first pairs 901 and 904 account patterns with 905 patterns. Then, for each
   * lab code in tt, it reads a divisor from 905 (and later from 901) and lists that year's ks_zsz
   * accounts with the same lab code. It asks koszt.oo_wyn for each account's month value, hands
   * ZSWSP a proportional share and posts to an account built as 711+lab+bad+suffix. Further passes
   * split 506 and 510 the same way, and 508 over four fixed accounts, all between ProgressStart
   * and ProgressStop.
   */
  using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztysla {
 public partial class ROZKOSZTSLA : ReportBase {
  public void A01()
  {
      // Year and month are converted once here, because every ks_zsz query and koszt.oo_wyn call
      // below binds _r and _m.
      this._r = this.ToInt(this.rok);
      this._m = this.ToInt(this.mc);
      this.ProgressStart();
      this.ZSINIT(aaa);
      this.ZSINIT("id_ks_oddzial",o);
      this.ZSINIT("sdowo","KO1");
      this.ZSINIT("opis","Koszty pośrednie.");
      // Each ZSP call pairs a 901 (or, further down, 904) pattern with the 905 pattern of the same
      // suffix, passing 1 for 901 and 2 for 904. Several 901 codes share one target: 901010xxx,
      // 901020xxx, 901030xxx and 901040xxx all go to 905010xxx.
      this.ZSP("mw","901010xxx","",1,"905010xxx",5,"");
      this.ZSP("mw","901011xxx","",1,"905011xxx",5,"");
      this.ZSP("mw","901013xxx","",1,"905013xxx",5,"");

      this.ZSP("mw","901020xxx","",1,"905010xxx",5,"");
      this.ZSP("mw","901021xxx","",1,"905011xxx",5,"");
      this.ZSP("mw","901022xxx","",1,"905022xxx",5,"");

      this.ZSP("mw","901030xxx","",1,"905010xxx",5,"");
      this.ZSP("mw","901031xxx","",1,"905011xxx",5,"");
      this.ZSP("mw","901032xxx","",1,"905022xxx",5,"");
      this.ZSP("mw","901033xxx","",1,"905013xxx",5,"");

      this.ZSP("mw","901040xxx","",1,"905010xxx",5,"");
      this.ZSP("mw","901041xxx","",1,"905011xxx",5,"");
      this.ZSP("mw","901042xxx","",1,"905022xxx",5,"");
      this.ZSP("mw","901043xxx","",1,"905013xxx",5,"");

      this.ZSP("mw","90105xxxx","",1,"90505xxxx",5,"");

      this.ZSP("mw","901060xxx","",1,"905060xxx",5,"");
      this.ZSP("mw","901061xxx","",1,"905061xxx",5,"");
      this.ZSP("mw","901063xxx","",1,"905063xxx",5,"");

      this.ZSP("mw","90130xxxx","",1,"90530xxxx",5,"");
      this.ZSP("mw","90131xxxx","",1,"90531xxxx",5,"");
      this.ZSP("mw","90132xxxx","",1,"90532xxxx",5,"");
      this.ZSP("mw","90133xxxx","",1,"90533xxxx",5,"");
      this.ZSP("mw","90134xxxx","",1,"90534xxxx",5,"");
      this.ZSP("mw","90135xxxx","",1,"90535xxxx",5,"");
      this.ZSP("mw","90136xxxx","",1,"90536xxxx",5,"");
      this.ZSP("mw","90137xxxx","",1,"90537xxxx",5,"");
      this.ZSP("mw","90138xxxx","",1,"90538xxxx",5,"");
      this.ZSP("mw","90139xxxx","",1,"90539xxxx",5,"");

      this.ZSP("mw","90160xxxx","",1,"90560xxxx",5,"");
      this.ZSP("mw","90161xxxx","",1,"90561xxxx",5,"");
      this.ZSP("mw","90162xxxx","",1,"90562xxxx",5,"");

      this.ZSP("mw","90430xxxx","",2,"90530xxxx",5,"");
      this.ZSP("mw","90431xxxx","",2,"90531xxxx",5,"");
      this.ZSP("mw","90432xxxx","",2,"90532xxxx",5,"");
      this.ZSP("mw","90433xxxx","",2,"90533xxxx",5,"");
      this.ZSP("mw","90434xxxx","",2,"90534xxxx",5,"");
      this.ZSP("mw","90435xxxx","",2,"90535xxxx",5,"");
      this.ZSP("mw","90436xxxx","",2,"90536xxxx",5,"");
      this.ZSP("mw","90437xxxx","",2,"90537xxxx",5,"");
      this.ZSP("mw","90438xxxx","",2,"90538xxxx",5,"");
      this.ZSP("mw","90439xxxx","",2,"90539xxxx",5,"");

      this.ZSP("mw","90460xxxx","",2,"90560xxxx",5,"");
      this.ZSP("mw","90461xxxx","",2,"90561xxxx",5,"");
      this.ZSP("mw","90462xxxx","",2,"90562xxxx",5,"");

      // These are the lab codes visited by both loops. Each code is matched against characters 4-5
      // of ks_zsz.konto, so "30" selects 90530xxxx rows in the first loop and 90130xxxx rows in
      // the second.
      this.tt =  this.Tabl("01","02","03","05","06","30","31","32","33","34","35","36","37","38","39","60","61","62");
      foreach (dynamic tt in  this.tt) {
          // x is the 905 total for this lab code and the divisor of every share below, while y502
          // and y507 are the two amounts being split.
          this.x = this.ZSO("hx","905" + tt,"");
          this.y502 = this.ZSO("hw","502" + tt,"");
          dynamic y507 = this.ZSO("hw","507" + tt,"");
          // konto2 and konto4 are fields, so they are cleared for each lab code; without this the
          // leftover step after the loop could post to an account from the previous code.
          konto2 = "";
          konto4 = "";
          string konto7 = "";
          #region S
          zlec0 = "0000";
          lab0 = "00";
          // Rows come back in konto order, which decides which account is posted last and so
          // receives the leftover after the loop. For example, konto 905300123 yields lab "30" and
          // bad "0123".
          this.SqlSetCommand(" select substring(konto,4,2) as lab,substring(konto,6,4) as bad,'hx'||konto from ks_zsz where konto ~ '^905' and rok=:_rok and substring(konto,4,2)=:_lab " + " order by konto",0);
          SqlAddParameter("_rok",_r);
          SqlAddParameter("_lab",tt);
          this.SqlOpenQuery(34);
          dynamic S;
          while (this.SqlRead(34,out S)) {
           // The inner query runs on handle 2 while reader 34 is still being read, and its first
           // column is this account's value for month _m.
           this.SqlSetCommand(" select koszt.oo_wyn(:_lkon::character varying,:_rok::smallint,0::smallint,:_miesiac::smallint);",0);
           SqlAddParameter("_lkon",S[2]);
           SqlAddParameter("_miesiac",this._m);
           SqlAddParameter("_rok",this._r);
           this.SqlOpenQuery(2);
           this.P = (object[])this.ReadSelect(2);
            this.x1 = (object)this.P[0];
            // Accounts whose value is zero get no posting and never become konto2 or konto7.
            if (this.x1 != (decimal)0) {
             this.lab = S[0];
             this.zlec = S[1];
             zlec0 = this.zlec;
             lab0 = lab;
             // The share is proportional to the account's value: with y502 = 1000, x = 400 and x1
             // = 100 the first argument is 250.
             this.ZSWSP(y502 * this.x1 / this.x,y502);
             // The target is 711 + lab + bad + a suffix for the source amount (2 for 502, 7 for
             // 507), so lab "30" and bad "0123" give 7113001232.
             this.konto2 = "711" + lab + this.zlec + "2";
             this.ZSN("hw","502"+lab,"",1,this.konto2,2,"5802",true,true);
             this.ZSWSP(y507 * this.x1 / this.x,y507);
             konto7 = "711" + lab + this.zlec + "7";
             this.ZSN("hw","507"+lab,"",1,konto7,2,"5807",true,true);
            }
          } // while
          // After the loop, whatever is read from 5802 and 5807 is added, if non-zero, to the last
          // account posted for this lab code. If nothing was posted, konto2 or konto7 stays empty
          // and no amount is added.
          this.ZSP("hw","502"+tt+"xxxx","...",1,"5802",2,"502"+tt+"xxxx999");
          this.ZSP("hw","507"+tt+"xx","...",1,"5807",2,"507"+tt+"xx999");
          decimal y = this.ZSO("hw","5802","");
          if (konto2 != "" && y != this.ToDecimal(0.0)) {
           this.ZSS(1,konto2,2,"5802",y);
          }
          decimal y7 = this.ZSO("hw","5807","");
          if (konto7 != "" && y7 != this.ToDecimal(0.0)) {
           this.ZSS(1,konto7,2,"5807",y7);
          }
          #endregion
      }
      // This loop follows the same scheme as the 905 loop, but takes its divisor from 901 accounts
      // and its amount from 504L, posting to accounts ending in 4 against 5804.
      foreach (dynamic tt in  this.tt) {
          this.x = this.ZSO("hx","901" + tt,"");
          this.y504 = this.ZSO("hw","504L" + tt,"");
          konto4 = "";
          zlec0 = "0000";
          lab0 = "00";
          this.SqlSetCommand(" select substring(konto,4,2) as lab,substring(konto,6,4) as bad,'hx'||konto from ks_zsz where konto ~ '^901' and rok=:_rok " + "and substring(konto,4,2)=:_lab " + " order by konto",0);
          SqlAddParameter("_rok",this._r);
          SqlAddParameter("_lab",tt);
          SqlOpenQuery(35);
          dynamic S1;
          while (this.SqlRead(35,out S1)) {
             this.SqlSetCommand(" select koszt.oo_wyn(:_lkon::character varying,:_rok::smallint,0::smallint,:_miesiac::smallint);",0);
             SqlAddParameter("_lkon",S1[2]);
             SqlAddParameter("_miesiac",this._m);
             SqlAddParameter("_rok",this._r);
             this.SqlOpenQuery(2);
             this.P = (object[])this.ReadSelect(2);
             this.x1 = (object)this.P[0];
             if (this.x1 != (decimal)0) {
             this.lab = S1[0];
             this.zlec = S1[1];
             zlec0 = this.zlec;
             lab0 = lab;
             this.ZSWSP(y504 * this.x1 / this.x,y504);
             this.konto4 = "711" + lab + this.zlec + "4";
             this.ZSN("hw","504L"+lab,"",1,konto4,2,"5804",true,true);
           }
          } // while
          this.ZSP("hw","504L"+tt+"xx","...",1,"5804",2,"504L"+tt+"xx999");
          decimal y = this.ZSO("hw","5804","");
          if (konto4 != "" && y != this.ToDecimal(0.0)) {
           this.ZSS(1,konto4,2,"5804",y);
          }
      }
      // One pass covers all 905..2 accounts of the year regardless of lab code, splitting 506 by
      // the same ratio and ending each target with 6.
      this.x = (object)this.ZSO("mw","905..","2");
      decimal dx = this.ZSO("hw","506","");
      string wfn2 = "";
      dynamic S2;
      this.SqlSetCommand(" select substring(konto,4,2) as lab,substring(konto,6,4) as bad,'mw'||konto from ks_zsz where konto ~ '^905..2' and rok=:_rok " + " order by konto",0);
      SqlAddParameter("_rok",this._r);
      this.SqlOpenQuery(36);
      while (this.SqlRead(36,out S2)) {
          this.SqlSetCommand(" select koszt.oo_wyn(:_lkon::character varying,:_rok::smallint,0::smallint,:_miesiac::smallint);",0);
          SqlAddParameter("_lkon",S2[2]);
          SqlAddParameter("_miesiac",this._m);
          SqlAddParameter("_rok",this._r);
          this.SqlOpenQuery(2);
          this.P = (object[])this.ReadSelect(2);
          this.x1 = (object)this.P[0];
          if (this.x1 != (decimal)0) {
              this.lab = S2[0];
              this.zlec = S2[1];
              this.ZSWSP(dx * this.x1 / this.x,dx);
              wfn2 = "711" + lab + this.zlec + "6";
              this.ZSN("hw","506xxx","",1,wfn2,2,"5806",true,true);
          }
      } // while
      this.ZSP("hw","506xxx","...",1,"5806",2,"506xxx999");
      decimal wd = this.ZSO("hw","5806","");
      // wfn2 holds the last account with a non-zero value, which takes the amount read from 5806.
      if (wfn2 != "" && wd != this.ToDecimal(0.0)) {
          this.ZSS(1,wfn2,2,"5806", wd);
      }
      // The regex fixes characters 4-5 to "05", so lab is always 05 here and the target is built
      // as 71105 + bad + 8.
      this.x = (object)this.ZSO("mw","90505","58|59");
      decimal wd1 = this.ZSO("hw","510","");
      // wfn2 is reset so the 5808 amount cannot go to the last 506 target.
      wfn2 = "";
      dynamic S3;
      this.SqlSetCommand(" select substring(konto,4,2) as lab,substring(konto,6,4) as bad,'mw'||konto from ks_zsz where konto ~ '^9050558|^9050559' and rok=:_rok " + " order by konto",0);
      SqlAddParameter("_rok",this._r);
      this.SqlOpenQuery(37);
      while (this.SqlRead(37,out S3)) {
          this.SqlSetCommand(" select koszt.oo_wyn(:_lkon::character varying,:_rok::smallint,0::smallint,:_miesiac::smallint);",0);
          SqlAddParameter("_lkon",S3[2]);
          SqlAddParameter("_miesiac",this._m);
          SqlAddParameter("_rok",this._r);
          this.SqlOpenQuery(2);
          this.P = (object[])this.ReadSelect(2);
          this.x1 = (object)this.P[0];
          if (this.x1 != (decimal)0) {
              this.lab = S3[0];
              this.zlec = S3[1];
              this.ZSWSP(wd1 * this.x1 / this.x,wd1);
              wfn2 = "71105" + this.zlec + "8";
              this.ZSN("hw","510xxx","",1,wfn2,2,"5808",true,true);
          }
      } // while
      this.ZSP("hw","510xxx","...",1,"5808",2,"510xxx999");
      decimal wd2 = this.ZSO("hw","5808","");
      if (wfn2 != "" && wd2 != this.ToDecimal(0.0)) {
          this.ZSS(1,wfn2,2,"5808", wd2);
      }
      // 508 is split over four fixed accounts, weighted by the sum lm of their values. Both 160
      // accounts go to 7110701605 and both 161 accounts to 7110701615. The boolean arguments are
      // true only on the first and the last of the four calls respectively, whereas each loop call
      // passes true for both.
      this.ll = (object)this.ZSO("mw","508","");
      this.x1 = (object)this.ZSO("mw","905070160","");
      this.x2 = (object)this.ZSO("mw","905070161","");
      this.x3 = (object)this.ZSO("mw","901070160","");
      this.x4 = (object)this.ZSO("mw","901070161","");
      this.lm = (this.x1 + this.x2 + this.x3 + this.x4);
      this.ZSWSP(this.ll,this.lm);
      this.ZSN("mw","905070160","",1,"7110701605",2,"508999",true,false);
      this.ZSN("mw","905070161","",1,"7110701615",2,"508999",false,false);
      this.ZSN("mw","901070160","",1,"7110701605",2,"508999",false,false);
      this.ZSN("mw","901070161","",1,"7110701615",2,"508999",false,true);
      this.ZSP("hw","508","...",1,"5805",2,"508999");
      this.ProgressStop();
}

}

}
