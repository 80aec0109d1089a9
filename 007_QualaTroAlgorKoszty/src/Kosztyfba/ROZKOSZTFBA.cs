namespace QualaTro.Algor.Koszty.Kosztyfba {
    public class ROZKOSZTFBA : ReportBase
    {
        public void A00()
        {
            // The period to settle comes from rok and mc; rokKal and mcKal are kept separately in
            // _rok and _mc.
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The archive check runs on _r and _m before any document defaults are set. An
            // archived month gets only the message, and no algorithm runs.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
            }
            else
            {
                aaa = id_users_mc;
                // Today's date becomes the default document date for every cost document the
                // algorithms post.
                d_ksi = Data();
                ZSINIT("d_dowodu", d_ksi);
                RunAlgor(ToInt(r));
            }
        }

        /// <summary>
        ///o=id_ks_oddzial
        ///sdowo='K01'
        ///opis='Rozliczenie k-tów 500'
        ///For x=100 To 199
        ///zlec=Substring(to_string(x),1)
        ///ll=ZSO("hw",'500',zlec)
        ///lm=ZSO("mm",'700...',zlec)
        ///ZSWSP(ll,lm)
        ///ZSN("mm",'700xxx',zlec,1,'710xxx'+zlec,2,'500'+zlec+'9999')end
        ///</summary>
        public void A01()
        {
            ProgressStart();
            // Each algorithm sets its own symbol and description, so the ZSINIT defaults must be
            // set again here before any posting.
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K01");
            ZSINIT("opis", "Rozliczenie k-tów 500");
            // Counting from 100 rather than 0 gives a three-character string for every pass, so
            // the cut part has the same width each time.
            for (var x = 100; x <= 199; x++)
            {
                zlec = Substring(ToString(x), 1);
                ll = ZSO("hw", "500", zlec);
                lm = ZSO("mm", "700...", zlec);
                // The 500 balance for this order is passed with the 700 movements before ZSN
                // posts, so each ZSN works with the values from its own pass.
                ZSWSP(ll, lm);
                ZSN("mm", "700xxx", zlec, 1, ("710xxx" + zlec), 2, (("500" + zlec) + "9999"), true, true);
            }

            ProgressStop();
        }

        /// <summary>
        ///o=id_ks_oddzial
        ///sdowo='K02'
        ///opis='Rozliczenie k-tów 501'
        ///s1=`
        ///              select substring(a.konto,:zlec_start,:zlec_length),coalesce(sum(kw),0)
        ///              from ks_zsz as a
        ///              full join ( SELECT id_ks_zsz, coalesce(sum(wn-ma),0) as kw
        ///                          FROM ks_zsz_m
        ///                          where id_ks_zsz in (select id from ks_zsz where (rok,ksiegi)=(:rok,:ksiegi)
        ///                                                                           and  konto ~ ('^'||:kon) and  konto ~ :wzcpa
        ///                                              )
        ///                                and mc=:mc
        ///            	      group by id_ks_zsz
        ///            	    ) as b
        ///                        on (id_ks_zsz = a.id)
        ///              where (a.rok,a.ksiegi)=(:rok,:ksiegi) and a.konto ~ ('^'||:kon) and  a.konto ~ :wzcpa
        ///              group by substring(a.konto,:zlec_start,:zlec_length)
        ///              having coalesce(sum(kw),0) <>0.0
        ///                 `
        ///SQLSetCommand(s1)
        ///SqlAddParameter('rok',_r)
        ///SqlAddParameter('mc',_m)
        ///SqlAddParameter('ksiegi',0)
        ///SqlAddParameter('kon','501')
        ///SqlAddParameter('wzcpa','....')
        ///SqlAddParameter('zlec_start',4)
        ///SqlAddParameter('zlec_length',4)
        ///While SqlRead(5,obj)
        ///    ll=obj[1]
        ///    lm=ZSO("mm","701.",obj[0])
        ///    ZSWSP( ll,lm)
        ///    ZSN("mm","701x",obj[0],1,"711x"+obj[0],2,"501"+obj[0]+"9999")
        ///end
        ///</summary>
        public void A02()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K02");
            ZSINIT("opis", "Rozliczenie k-tów 501");
            // Per order, the query sums the month's debit minus credit of the 501 accounts. The
            // order is four characters starting at position 4 of the account (SQL substring is
            // 1-based). For example, an account beginning "5011234" is grouped under "1234".
            s1 = @"
              select substring(a.konto,:zlec_start,:zlec_length),coalesce(sum(kw),0)
              from ks_zsz as a
              full join ( SELECT id_ks_zsz, coalesce(sum(wn-ma),0) as kw
                          FROM ks_zsz_m
                          where id_ks_zsz in (select id from ks_zsz where (rok,ksiegi)=(:rok,:ksiegi)
                                                                           and  konto ~ ('^'||:kon) and  konto ~ :wzcpa
                                              )
                                and mc=:mc
            	      group by id_ks_zsz
            	    ) as b
                        on (id_ks_zsz = a.id)
              where (a.rok,a.ksiegi)=(:rok,:ksiegi) and a.konto ~ ('^'||:kon) and  a.konto ~ :wzcpa
              group by substring(a.konto,:zlec_start,:zlec_length)
              having coalesce(sum(kw),0) <>0.0
                 ";
            SqlSetCommand(s1);
            SqlAddParameter("rok", _r);
            SqlAddParameter("mc", _m);
            SqlAddParameter("ksiegi", 0);
            SqlAddParameter("kon", "501");
            SqlAddParameter("wzcpa", "....");
            SqlAddParameter("zlec_start", 4);
            SqlAddParameter("zlec_length", 4);
            // Query slot 5 must be the one that SqlRead reads below.
            SqlOpenQuery(5);
            dynamic obj;
            while (SqlRead(5, out obj))
            {
                // obj[0] is the order from the substring and obj[1] its month total, in the order
                // of the select list.
                ll = obj[1];
                lm = ZSO("mm", "701.", obj[0]);
                ZSWSP(ll, lm);
                ZSN("mm", "701x", obj[0], 1, ("711x" + obj[0]), 2, (("501" + obj[0]) + "9999"), true, true);
            }

            ProgressStop();
        }

        /// <summary>
        ///o=id_ks_oddzial
        ///sdowo='K01'
        ///opis='Rozliczenie k-tów 500'
        ///p11 = ZSO("mm",'7001','') :p12 = ZSO("mm",'7002','')
        ///ZSWSP(p11 , p11  + p12)
        ///dzial='00'
        ///for x=100 to 199
        ///dzial=Substring(to_string(x),1)
        ///x1=ZSO("mm",'7011'+dzial,'')
        ///if x1<>0
        ///   ZSN("mw",'500xx','',1,'7101'+dzial+'xx',2,'500xx9999')
        ///end
        ///x2=ZSO("mm",'7012'+dzial,'')
        ///if x2<>0
        ///   konto2='7102'+dzial+'xx'
        ///   ZSP("hw",'500xx','',1,konto2,2,'500xx9999')
        ///end
        ///end
        ///</summary>
        public void A61()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K01");
            ZSINIT("opis", "Rozliczenie k-tów 500");
            // Both 700 balances are read before the department loop, and ZSWSP gets the 7001
            // amount together with the combined total.
            p11 = ZSO("mm", "7001", "");
            p12 = ZSO("mm", "7002", "");
            ZSWSP(p11, (p11 + p12));
            // This value is overwritten on the first pass of the loop.
            dzial = "00";
            for (var x = 100; x <= 199; x++)
            {
                dzial = Substring(ToString(x), 1);
                x1 = ZSO("mm", ("7011" + dzial), "");
                // A department with no 7011 movement gets no 7101 transfer.
                if (x1 != 0m)
                {
                    ZSN("mw", "500xx", "", 1, (("7101" + dzial) + "xx"), 2, "500xx9999", true, true);
                }

                x2 = ZSO("mm", ("7012" + dzial), "");
                // Departments with 7012 movement get a ZSP call instead of ZSN, with the 7102
                // account built for that department.
                if (x2 != 0m)
                {
                    konto2 = (("7102" + dzial) + "xx");
                    ZSP("hw", "500xx", "", 1, konto2, 2, "500xx9999");
                }

            }

            ProgressStop();
        }

        /// <summary>
        ///o=id_ks_oddzial
        ///sdowo='K02' : opis='Rozliczenie k-tów 501'
        ///p11 = ZSO("mm",'7011','') :p12 = ZSO("mm",'7012','')
        ///ZSWSP(p11 , p11  + p12)
        ///ZSN("mw",'501xxxx', '' ,1,'7111xxxx',2,'501xxxx9999',true)
        ///ZSP("hw",'501xxxx', '' ,1,'7112xxxx',2,'501xxxx9999')
        ///</summary>
        public void A62()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K02");
            ZSINIT("opis", "Rozliczenie k-tów 501");
            p11 = ZSO("mm", "7011", "");
            p12 = ZSO("mm", "7012", "");
            // As in A61, the first value together with the sum of both 701 balances is passed
            // before posting.
            ZSWSP(p11, (p11 + p12));
            ZSN("mw", "501xxxx", "", 1, "7111xxxx", 2, "501xxxx9999", true, true);
            ZSP("hw", "501xxxx", "", 1, "7112xxxx", 2, "501xxxx9999");
            ProgressStop();
        }

        /// <summary>
        ///o=id_ks_oddzial
        ///sdowo='KOS'
        ///SQLSetCommand(' SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)')
        ///SQLopendml()
        ///</summary>
        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            // The closing runs in the database through koszt.zamkniecie, after the KOS document
            // defaults are set.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();
            ProgressStop();
        }

        /// <summary>
        ///o=id_ks_oddzial
        ///x=''
        ///x=MyInputBox('TextBox','Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ',x,'')
        ///if x<>"Cancel"
        ///  if x.IsEmpty==1
        ///     ProgressStart()
        ///     ZSDELSD(aaa,'K01,K02')
        ///     ProgressStop()
        ///     sm='Wszystkie dowody kosztowe zostały skasowane'
        ///     ShowM(sm,"Komunikat",0)
        ///  else if (!x.IsEmpty)&&(x<>"Cancel")
        ///  y=x.Trim
        ///  if Contains("KOS",y)
        ///     ProgressStart()
        ///     ZSDELSD(aaa,y)
        ///     ProgressStop()
        ///     sm='Dowody sd= '+y+' zostały skasowane'
        ///     ShowM(sm,"Komunikat",0)
        ///  else
        ///      ShowM('Kasować można tylko dokumenty kosztowe',"Komunikat",0,2)
        ///  end
        /// end
        /// end
        ///</summary>
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            // The box starts empty. An empty answer selects deletion of every K01 and K02
            // document, not of none.
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // "Cancel" is compared as the returned text, so this branch does nothing when that
            // text comes back.
            if (x != "Cancel")
            {
                if (IsEmpty(x) == true)
                {
                    ProgressStart();
                    // Empty input deletes both cost symbols, K01 and K02, in one call.
                    ZSDELSD(aaa, "K01,K02");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else if ((IsEmpty(x) != true)
                            && (x != "Cancel"))
                {
                    // The symbol is trimmed before the check and the delete, so surrounding spaces
                    // do not affect which documents are matched.
                    y = Trim(x);
                    // Only a symbol that passes this KOS check is deleted. Any other symbol gets a
                    // message and nothing is deleted.
                    g = Contains(",KOS,", "," + y + ",");
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = ("Dowody sd= " + (y + " zostały skasowane"));
                        ShowM(sm, "Komunikat", 0);
                    }
                    else
                    {
                        ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                    }

                }

            }

        }

        public override void Init()
        {
        }
    }
}
