/*
 * The partial AlgorBase gives scripts a set of members, most of which forward one-to-one to an
 * injected IAlgorEngine. A few members call static helpers in StringExtensions, NumericExtensions
 * and EnumerableExtensions instead. InjectAlgorEngine must run before any engine-backed member is
 * used, because each of those dereferences algorEngine. ReplaceAsci, StartsWith, Sufit, Podloga,
 * Coalesce, CoalesceT, the Tabl methods and NULL never touch the engine. Wrappers that take object
 * parameters cast them to dynamic, so the target overload is chosen at run time from each
 * argument's actual type.
 */
using System;




using QualaTro.Algor.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region Abstracts

        #region Private fields

        /// <summary>
        /// The engine that every engine-backed member forwards to; the host hands it in through
        /// InjectAlgorEngine before it runs the script.
        /// </summary>
        private IAlgorEngine algorEngine;

        /// <summary>
        /// Each call overwrites the stored engine, so later forwarding calls go to whichever engine
        /// was injected last. A null argument is stored as given and is only noticed when a
        /// forwarding member is called.
        /// </summary>
        public void InjectAlgorEngine(IAlgorEngine engine)
        {
            algorEngine = engine;
        }

        #endregion Private fields

        #region Public fiels

        #endregion Public fiels

        #region Abstract methods

        #region CsvToPg

        public int CsvToPg(string filename, string separator, string keyT,
            string formatdat, int encoding, bool changeName, string nameTyp)
        {
            // All seven arguments pass through unchanged, and the engine's int is returned as is.
            return algorEngine.CsvToPg(filename, separator, keyT, formatdat, encoding, changeName, nameTyp);
        }

        #endregion CsvToPg

        #region BankImportTxt

        /// <summary>
        /// This overload calls the engine's own two-argument overload instead of supplying an
        /// encoding here, so any default encoding is decided by the engine.
        /// </summary>
        public bool BankImportTxt(string filePath, long idSlBank)
        {
            return algorEngine.BankImportTxt(filePath, idSlBank);
        }

        public bool BankImportTxt(string filePath, long idSlBank, int encoding)
        {
            return algorEngine.BankImportTxt(filePath, idSlBank, encoding);
        }

        /// <summary>
        /// This is a pure string helper with no engine access, so it works before injection.
        /// </summary>
        public string ReplaceAsci(string s, int oldAsci, int newAsci)
        {
            return StringExtensions.ReplaceAsci(s, oldAsci, newAsci);
        }

        #endregion BankImportTxt

        public void GridRefreshForm(string formText, string gridName)
        {
            algorEngine.GridRefreshForm(formText, gridName);
        }

        public string PanelName()
        {
            return algorEngine.PanelName();
        }

        
        public string[] ReadFieldToString(params string[] fields)
        {
            return algorEngine.ReadFieldToString(fields);
        }

        public bool StartsWith( object value, string s)
        {
            // The cast to dynamic picks the StartsWith overload from value's runtime type. If no
            // overload accepts that type, the runtime binder throws at call time rather than at
            // compile time.
            return StringExtensions.StartsWith((dynamic)value, s);
        }

        public void ShowPanel(string panelName, string destField)
        {
            algorEngine.ShowPanel(panelName, destField);
        }

        public bool IsVarNoEmpty(string zm)
        {
            return algorEngine.IsVarNoEmpty(zm);
        }

        public void PanelSave()
        {
            algorEngine.PanelSave();
        }

        public void PanelSave(string name)
        {
            algorEngine.PanelSave(name);
        }

        public void PanelBeginEdit()
        {
            algorEngine.PanelBeginEdit();
        }

        public int XlsOpen(int sheetNo)
        {
            return algorEngine.XlsOpen(sheetNo);
        }

        /// <summary>
        /// Both the getter and the setter go through to the engine, so the flag lives in the engine
        /// and not in this object. Injecting a different engine therefore exposes that engine's own
        /// value.
        /// </summary>
        public bool result
        {
            get { return algorEngine.result; }
            set { algorEngine.result = value; }
        }

        public void SendMailOdp()
        {
            algorEngine.SendMailOdp();
        }

        public void WebHtml()
        {
            algorEngine.WebHtml();
        }

        public void WebHtmlRead()
        {
            algorEngine.WebHtmlRead();
        }

        public void WebHtmlWrite()
        {
            algorEngine.WebHtmlWrite();
        }

        public void WorkMail()
        {
            algorEngine.WorkMail();
        }

        public void PrintFileAnnex(long id)
        {
            algorEngine.PrintFileAnnex(id);
        }

        public void DeleteFileAnnex()
        {
            algorEngine.DeleteFileAnnex();
        }

        /// <summary>
        /// This returns the DBNull.Value singleton, so scripts can store or compare database nulls
        /// without naming System.DBNull.
        /// </summary>
        public System.DBNull NULL
        {
            get { return System.DBNull.Value; }
        }


        public object ReadFieldSingle(string panelName, string fieldName)
        {
            return algorEngine.ReadFieldSingle(panelName, fieldName);
        }

        public string Combo
        {
            get { return algorEngine.Combo; }
        }

        /// <summary>
        /// This property and the ones that follow up to cb_mc are read-only here and simply return
        /// the engine's current values.
        /// </summary>
        public short rok
        {
            get { return algorEngine.rok; }
        }

        public short rokKal
        {
            get { return algorEngine.rokKal; }
        }

        public short rokM
        {
            get { return algorEngine.rokM; }
        }

        public short mcKal
        {
            get { return algorEngine.mcKal; }
        }

        public short mc
        {
            get { return algorEngine.mc; }
        }

        public object cb_rok
        {
            get { return algorEngine.cb_rok; }
        }

        public object cb_mc
        {
            get { return algorEngine.cb_mc; }
        }

        public void TextColumns(params object[] values)
        {
            algorEngine.TextColumns(values);
        }
       

        public void HarmPL4Kolor(string nameKolor)
        {
            algorEngine.HarmPL4Kolor(nameKolor);
        }

        /// <summary>
        /// Dynamic dispatch selects the helper overload for value's runtime type. The result comes
        /// back boxed as object whatever numeric type the helper returns.
        /// </summary>
        public object Sufit(object value)
        {
            return NumericExtensions.Sufit((dynamic)value);
        }

        public object Podloga(object value)
        {
            return NumericExtensions.Podloga((dynamic)value);
        }

        public void RtfEdytor()
        {
           algorEngine.RtfEdytor();
        }

        public void PanelAdd()
        {
            algorEngine.PanelAdd();
        }

        public void PanelAdd(string panelName)
        {
            algorEngine.PanelAdd(panelName);
        }

        /// <summary>
        /// The params array is handed to the helper as one array, not cast to dynamic, and the
        /// helper's result is returned as dynamic.
        /// </summary>
        public dynamic Coalesce(params object[] values)
        {
            return EnumerableExtensions.Coalesce(values);
        }

        public dynamic CoalesceT(object values, object[] defaultValues)
        {
            return EnumerableExtensions.CoalesceT(values, defaultValues);
        }

        /// <summary>
        /// Casting value to dynamic makes the engine's DodajZmienna overload be chosen from the
        /// value's runtime type.
        /// </summary>
        public void DodajZmienna(string name, object value)
        {
            algorEngine.DodajZmienna(name, (dynamic)value);
        }


        #region properties

        public string idfirm
        {
            get { return algorEngine.idfirm; }
        }


        #endregion properties
        #endregion Abstract methods
        #endregion Abstracts

        #region Methods



        #region Tabl

        public object TablAdd(object table, params object[] valuesToAdd)
        {
            // Only table is cast to dynamic. valuesToAdd is passed on as the params array, so the
            // helper receives the values as a single object[].
            return EnumerableExtensions.TablAdd((dynamic)table, valuesToAdd);
        }

        public object TablSum(object t1, object t2)
        {
            // Both operands are dynamic, so the TablSum and TablSubtract overloads are resolved
            // from the pair of runtime types.
            return EnumerableExtensions.TablSum((dynamic)t1, (dynamic)t2);
        }

        public object TablSubtract(object t1, object t2)
        {
            return EnumerableExtensions.TablSubtract((dynamic)t1, (dynamic)t2);
        }

        #endregion Tabl

        #region MenuFirm

        public long id_users_mc
        {
            get { return algorEngine.id_users_mc; }
        }

        #endregion MenuFirm

        #region Sorti

        /// <summary>
        /// The four SqlSorti overloads mirror engine overloads one-to-one. fieldOrderBy and
        /// stepKumul go through dynamic, while iTable and startAlg keep their int type. Overloads
        /// without startAlg call the engine's overloads without it, so no default is supplied at
        /// this level.
        /// </summary>
        public void SqlSorti(string tabl, object fieldOrderBy, object stepKumul, int startAlg)
        {
            algorEngine.SqlSorti(tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul, startAlg);
        }

        public void SqlSorti(int iTable, string tabl, object fieldOrderBy, object stepKumul, int startAlg)
        {
            algorEngine.SqlSorti(iTable, tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul, startAlg);
        }

        public void SqlSorti(int iTable, string tabl, object fieldOrderBy, object stepKumul)
        {
            algorEngine.SqlSorti(iTable, tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul);
        }

        public void SqlSorti(string tabl, object fieldOrderBy, object stepKumul)
        {
            algorEngine.SqlSorti(tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul);
        }

        /// <summary>
        /// SqlSortiDict forwards the same way as SqlSorti. It has only three overloads, with no
        /// form that takes just tabl, fieldOrderBy and stepKumul.
        /// </summary>
        public void SqlSortiDict(string tabl, object fieldOrderBy, object stepKumul, int startAlg)
        {
            algorEngine.SqlSortiDict(tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul, startAlg);
        }

        public void SqlSortiDict(int iTable, string tabl, object fieldOrderBy, object stepKumul, int startAlg)
        {
            algorEngine.SqlSortiDict(iTable, tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul, startAlg);
        }

        public void SqlSortiDict(int iTable, string tabl, object fieldOrderBy, object stepKumul)
        {
            algorEngine.SqlSortiDict(iTable, tabl, (dynamic)fieldOrderBy, (dynamic)stepKumul);
        }
        #endregion Sorti
        #endregion Methods
    }
}
