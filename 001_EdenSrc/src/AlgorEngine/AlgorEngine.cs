/*
 * Script-facing facade that scripts call by name: almost every method forwards to a static helper
 * (drawing, image layout, DTV tables, SQL, cost routines), handing over the shared runtime or one
 * of its parts (MyImage, MyPrinter, ControlPanel, Owner, AName, IsProgressRunning). The one piece
 * of logic of its own is Alg, which parses a textual call such as "DrawStringR(a,b,c,d,e)" and
 * dispatches it by reflection to a public method of this class. Two variable stores exist side by
 * side: GetVariable/SetVariable use the engine's own VariableManager, while GetVar/SetVar/Var go
 * to the runtime, and IsVar consults both.
 */
using System;
using System.Globalization;
using System.Linq;
using QualaTro.Algor;
using Eden.Src.AlgorRuntime;

namespace Eden.Src.AlgorEngine
{
    public partial class AlgorEngine : IAlgorEngine
    {
        /// <summary>
        /// The runtime every forwarding method reads from; it is set once in the constructor and
        /// shared with the helpers, so state they change is visible to later calls on this engine.
        /// </summary>
        private readonly AlgorRuntime.AlgorRuntime runtime;
        /// <summary>
        /// Engine-local variable store, separate from the runtime's variables: a value stored with
        /// SetVariable is not visible to GetVar or Var, and a value stored with SetVar is not
        /// visible to GetVariable.
        /// </summary>
        private readonly VariableManager variableManager = new VariableManager();

        /// <summary>
        /// The runtime is stored as given without a null check, and nearly every method
        /// dereferences it, so a live runtime must be passed in.
        /// </summary>
        public AlgorEngine(AlgorRuntime.AlgorRuntime runtime)
        {
            this.runtime = runtime; // referencja do działającego runtime
        }

        // Helpers
        public void DrawStringPanel(string panelName, string s, string tfont, string color, int x, int y, int align, int angle)
        {
            PictureBoxHelper.DrawStringPanel(runtime, panelName, s, tfont, color, x, y, align, angle);
        }

        public int LengthMax(string s1, string s2, int i, int j)
        {
            // Only the image held by the runtime is passed, so the measurement is done against the
            // current MyImage state.
            return MyImageHelper.LengthMax(runtime.MyImage, s1, s2, i, j);
        }

        // Zmienne
        public dynamic GetVariable(string name) => variableManager.GetVariable(name);
        /// <summary>
        /// Casting to dynamic makes the VariableManager overload be chosen from the value's actual
        /// runtime type rather than from object.
        /// </summary>
        public void SetVariable(string name, object value) => variableManager.SetVariable(name, (dynamic)value);

        public void EnterTabPage(string tabName)
        {
            ControlPanelHelper.EnterTabPage(runtime.ControlPanel, tabName);
        }

        public int PosColumn(string format, int x)
        {
            return MyImageHelper.PosColumn(runtime.MyImage, format, x);
        }

        public int TableRowsCount(int iTable)
        {
            // Unlike most methods this one does not pass the runtime; the table number alone
            // identifies the table in SqlClient.
            return SqlClient.TableRowsCount(iTable);
        }

        public void PdfToSpoolStream(string pathPdf, int str, string nameStream)
        {
            MyImageHelper.PdfToSpoolStream(runtime.MyImage, pathPdf, str, nameStream);
        }

        public void ColorColumn(string format, int column, int red, int green, int blue)
        {
            // The runtime's AName is passed alongside the image, as LineDru also does.
            MyImageHelper.ColorColumn(runtime.MyImage, runtime.AName, format, column, red, green, blue);
        }

        public void DrawMargines(int leftMargin, int topMargin)
        {
            MyImageHelper.DrawMargines(runtime.MyImage, leftMargin, topMargin);
        }
        public string FileReadText(string pathfile)
        {
            return IOHelper.FileReadText(pathfile);
        }

        public void Margines(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            MyImageHelper.Margines(runtime, leftMargin, topMargin, rightMargin, bottomMargin);
        }

        public bool SqlOpenQuery(int nrTabeli, string tabelaNazw)
        {
            // The runtime and its IsProgressRunning flag are passed separately; the helper's
            // success flag is returned unchanged.
            return SqlClient.OpenQuery(runtime, runtime.IsProgressRunning, nrTabeli, tabelaNazw);
        }


        /// <summary>
        /// Because of the ?? operator, a runtime variable whose value is null is treated like an
        /// unset one and falls through to the form lookup.
        /// </summary>
        public object GetVar(string name)
        {
            // Scripts read a panel's id field by name ("NN04.id"): unset as a variable, it is the
            // form's view ":NN04.id" that MyForm.RegexSaveAllIdFields keeps.
            return runtime.GetVariableValue(name) ?? (runtime.Owner is System.Windows.Forms.Control ? FormInterviewHelper.ReadView(runtime.Owner, name) : null);
        }

        public void SetVar(string name, object value)
        {
            // The dynamic cast lets the runtime's SetVariableValue overload be picked from the
            // value's actual type.
            runtime.SetVariableValue(name, (dynamic)value);
        }

        public void AlgorDruk(int algor, bool drukuj)
        {
            // Each branch changes state only when it differs from the requested one: true enables
            // the algorithm only if it is currently disabled, false disables it only if it is
            // currently enabled, so repeated calls are no-ops.
            if (drukuj == true)
            {
                if (runtime.IsDruAlgorDisabled(algor))
                    runtime.EnableDruAlgor(algor);
            }
            else
            {
                if (runtime.IsDruAlgorDisabled(algor) == false)
                    runtime.DisableDruAlgor(algor);
            }
        }

        // Dodanie metody IsVar
        public bool IsVar(string name)
        {
            // A variable of this engine, or a panel's id field that GetVar reads from the form's view.
            return variableManager.HasVar(name) || GetVar(name) != null;
        }

        /// <summary>
        /// Parses a call written as text. For "AutoMin(5)" the first '(' is at index 7, so name is
        /// "AutoMin", and part1 takes from index 8 for 10 - 7 - 2 = 1 character, giving "5". The
        /// last character is assumed to be the closing parenthesis and is simply dropped without
        /// being checked.
        /// </summary>
        public string Alg(string line)
        {
            int firstIndex = line.IndexOf('(');
            string name = line.Substring(0, firstIndex);

            // The length leaves out the opening parenthesis and the final character, so everything
            // between them, including nested parentheses, ends up in part1.
            string part1 = line.Substring(firstIndex + 1, line.Length - firstIndex - 2);

            // Splitting is on every comma, with no quoting and no trimming: "DrawStringR(a,
            // b,c,1,2)" yields "a", " b", "c", "1", "2", and a string parameter keeps the leading
            // space. Every piece starts out as a string.
            var paramestry = part1.Split(',').Cast<Object>().ToArray();

            // Overloads such as DrawStringR or DTVDruQ are chosen by preferring the one whose
            // parameter count matches the argument count. For unknown or non-public names the
            // lookup gives null, and the call then throws.
            var method = typeof(AlgorEngine).GetMethods()
                .Where(m => m.Name == name)
                .OrderBy(m => m.GetParameters().Length == paramestry.Length ? 0 : 1)
                .FirstOrDefault();
            var pars = method.GetParameters();
            // A method taking a single object[] or params object[], such as LineMoveAwans, gets the
            // whole array; otherwise each piece is converted to the type of its parameter. The
            // return value of the invoked method is discarded, and the call always returns an
            // empty string.
            object[] args = pars.Length == 1 && pars[0].ParameterType == typeof(object[])
                ? new object[] { paramestry }
                : paramestry.Select((a, i) => Convert.ChangeType(a, pars[i].ParameterType, CultureInfo.InvariantCulture)).ToArray();
            // Invoke runs on this instance; an exception thrown inside the target reaches the
            // caller wrapped in a TargetInvocationException.
            method.Invoke(this, args);
            return string.Empty;
        }

        /// <summary>
        /// Reached from Alg through the single object[] branch: "LineMoveAwans(1,2)" passes values
        /// as {"1", "2"}, still strings, with no conversion.
        /// </summary>
        public void LineMoveAwans(params object[] values)
        {
            MyImageHelper.LineMoveAwans(runtime.MyImage, values);
        }

        public void DTVDruQ(string keyT, string format, object tableKol)
        {
            // The dynamic cast on tableKol defers the choice of DtvHelper overload to run time,
            // based on the table object's real type.
            DtvHelper.DTVDruQ(runtime, keyT, format, (dynamic)tableKol);
        }

        public void DTVDruQ(string keyT, string format, object tableKol, string s)
        {
            DtvHelper.DTVDruQ(runtime, keyT, format, (dynamic)tableKol, s);
        }

        public void DTVDruQkorBO(string keyT, string format, object tableKol, string s, string korBO, string korBZ)
        {
            DtvHelper.DTVDruQkorBO(runtime, keyT, format, (dynamic)tableKol, s, korBO, korBZ);
        }

        public int DTVDruY(string keyT, string format, string tableKol)
        {
            return DtvHelper.DTVDruY(runtime, keyT, format, tableKol);
        }

        public void DTVSqlLoadF(int iTable, string keyT)
        {
            // This overload passes -1 for pt where the three-argument form passes the caller's
            // value; both reread the DTV from the runtime on each call.
            DtvHelper.DTVSqlLoadF(runtime, runtime.ReadDtv(), iTable, keyT, -1);
        }

        public void DTVSqlLoadF(int iTable, string keyT, int pt)
        {
            DtvHelper.DTVSqlLoadF(runtime, runtime.ReadDtv(), iTable, keyT, pt);
        }

        public void DTVSqlLoad(int iTable, string keyT, int pt)
        {
            // The same runtime DTV is read fresh here, and a fixed 0 is passed as the final
            // argument.
            DtvHelper.DTVSqlLoad(runtime, runtime.ReadDtv(), iTable, keyT, pt, 0);
        }

        public void AutoMin(int i)
        {
            MyImageHelper.AutoMin(runtime.MyImage, i);
        }

        public void DrawStringR(string s, string tfont, string color, int x, int y)
        {
            // The five-argument form forwards align as 0; the six-argument overload below forwards
            // the caller's align.
            PictureBoxHelper.DrawStringR(runtime, s, tfont, color, x, y, 0);
        }

        public void DrawStringR(string s, string tfont, string color, int x, int y, int align)
        {
            PictureBoxHelper.DrawStringR(runtime, s, tfont, color, x, y, align);
        }

        public void DrawRectangleR(string color, int width, int x1, int y1, int x2, int y2)
        {
            PictureBoxHelper.DrawRectangleR(runtime, color, width, x1, y1, x2, y2);
        }

        public void DTVDruLoad(string s1, string s2, object d, string s3, int i1, int i2)
        {
            DtvHelper.DTVDruLoad(runtime, s1, s2, (dynamic)d, s3, i1, i2);
        }

        public void SqlSetCommand(string command, int kod)
        {
            // The command is forwarded with the runtime's ControlPanel and Owner together with the
            // code.
            SqlClient.SetCommand(command, runtime.ControlPanel, runtime.Owner, kod);
        }

        public object SqlOpenFun()
        {
            return SqlClient.SqlOpenFun();
        }

        public void CloseConn(int kod)
        {
            // Connections are addressed by the integer code only, matching the code given to
            // OpenConn.
            Sql.DbConnectionManager.CloseConnection(kod);
        }

        public void OpenConn(int kod, string typ)
        {
            // The connection is opened by code and type through the shared DbConnectionManager,
            // not through the runtime.
            Sql.DbConnectionManager.OpenConnection(kod, typ);
        }

        public void ZSN_RAT(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2, string opz2, string nkon2, string cpa2, string opz3, string nkon3, string cpa3)
        {
            // The Z-prefixed cost wrappers all forward the runtime's IsProgressRunning flag as
            // their first argument, followed by the caller's arguments in the same order.
            KosztHelper.ZSN_RAT(runtime.IsProgressRunning, opz, nkon, cpa, _o1, ko1, _o2, ko2, opz2, nkon2, cpa2, opz3, nkon3, cpa3);
        }

        public void ZLECWSP2(string _zesp, string _op, string _kon, string _zlec, string _pk, int _o2, string _pk2, int _o1, string _pk1)
        {
            KosztHelper.ZLECWSP2(runtime.IsProgressRunning, _zesp, _op, _kon, _zlec, _pk, _o2, _pk2, _o1, _pk1);
        }

        public void ZLECWSP_GEN(string _zesp, string _typ, string _zlec, string _typ2, string _zlec2, string _pk2, string _opis)
        {
            KosztHelper.ZLECWSP_GEN(runtime.IsProgressRunning, _zesp, _typ, _zlec, _typ2, _zlec2, _pk2, _opis);
        }

        public void ZLECWSP(string _zesp, string _op, string _kon, string _zlec, string _pk, int _o2, string _pk2, int _o1, string _pk1)
        {
            KosztHelper.ZLECWSP(runtime.IsProgressRunning, _zesp, _op, _kon, _zlec, _pk, _o2, _pk2, _o1, _pk1);
        }

        public void ZSNTABWSP2(string _grupa, string wzk1, string pk1, int _o1, int _o2)
        {
            KosztHelper.ZSNTABWSP2(runtime.IsProgressRunning, _grupa, wzk1, pk1, _o1, _o2);
        }

        public void ZSNTABWSP2(string _grupa, string wzk1, string pk1, int _o1, int _o2, string _oper)
        {
            KosztHelper.ZSNTABWSP2(runtime.IsProgressRunning, _grupa, wzk1, pk1, _o1, _o2, _oper);
        }

        public void ZSKBB(string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, bool pk_par1, bool pk_par2, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSKBB(runtime.IsProgressRunning, opz1, nkon1, cpa1, opz2, nkon2, cpa2, pk_par1, pk_par2, _o1, ko1, _o2, ko2);
        }

        public void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, decimal proc, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSPBBPROC(runtime.IsProgressRunning, opz, nkon, cpa, pk_par1, pk_par2, proc, _o1, ko1, _o2, ko2);
        }

        public void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, double proc, int _o1, string ko1, int _o2, string ko2)
        {
            // The double overload converts proc to decimal before calling the same helper as the
            // decimal form; an explicit double-to-decimal cast throws OverflowException for NaN,
            // infinities and values outside decimal's range.
            KosztHelper.ZSPBBPROC(runtime.IsProgressRunning, opz, nkon, cpa, pk_par1, pk_par2, (decimal)proc, _o1, ko1, _o2, ko2);
        }

        public void ZSPPROC(string opz, string nkon, string cpa, decimal proc, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSPPROC(runtime.IsProgressRunning, opz, nkon, cpa, proc, _o1, ko1, _o2, ko2);
        }

        public void ZSPPROC(string opz, string nkon, string cpa, double proc, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSPPROC(runtime.IsProgressRunning, opz, nkon, cpa, (decimal)proc, _o1, ko1, _o2, ko2);
        }

        public decimal ZSOBB(string opzd, string wzkon, string cpa, bool pk_par1, bool pk_par2)
        {
            // The decimal result from the helper is returned unchanged.
            return KosztHelper.ZSOBB(runtime.IsProgressRunning, opzd, wzkon, cpa, pk_par1, pk_par2);
        }

        public void ZSPBB(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSPBB(runtime.IsProgressRunning, opz, nkon, cpa, pk_par1, pk_par2, _o1, ko1, _o2, ko2);
        }

        public decimal OO(string lkon)
        {
            // Besides the progress flag, OO also passes the runtime's Owner to the helper.
            return KosztHelper.OO(runtime.Owner, runtime.IsProgressRunning, lkon);
        }

        public void ZSK(string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSK(runtime.IsProgressRunning, opz1, nkon1, cpa1, opz2, nkon2, cpa2, _o1, ko1, _o2, ko2);
        }

        public void ZSNTABWSP(string wzk1, string pk1, string pk2)
        {
            KosztHelper.ZSNTABWSP(runtime.IsProgressRunning, wzk1, pk1, pk2);
        }

        public void ZSPRT(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSPRT(runtime.IsProgressRunning, opz, nkon, cpa, _o1, ko1, _o2, ko2);
        }

        public void ZSDELSD(long _iduser, string _sd)
        {
            KosztHelper.ZSDELSD(runtime.IsProgressRunning, _iduser, _sd);
        }

        public void ZSP(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSP(runtime.IsProgressRunning, opz, nkon, cpa, _o1, ko1, _o2, ko2);
        }

        public void ZSPWAL(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2)
        {
            KosztHelper.ZSPWAL(runtime.IsProgressRunning, opz, nkon, cpa, _o1, ko1, _o2, ko2);
        }

        public void ZSN(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2, bool fl_zer, bool fl_zao)
        {
            KosztHelper.ZSN(runtime.IsProgressRunning, opz, nkon, cpa, _o1, ko1, _o2, ko2, fl_zer, fl_zao);
        }

        public decimal ZSWSP(decimal sll, decimal slm)
        {
            return KosztHelper.ZSWSP(runtime.IsProgressRunning, sll, slm);
        }

        public void ZSS(int _o1, string ko1, int _o2, string ko2, decimal sxn)
        {
            KosztHelper.ZSS(runtime.IsProgressRunning, _o1, ko1, _o2, ko2, sxn);
        }

        public void EmfToSpoolStream(string pathEmf, string nameStream)
        {
            MyImageHelper.EmfToSpoolStream(runtime.MyImage, pathEmf, nameStream);
        }

        public string GetRtfTag(string nameStream, string begTag, string endTag)
        {
            // This calls MyImage's own method directly instead of going through MyImageHelper.
            return runtime.MyImage.GetRtfTag(nameStream, begTag, endTag);
        }

        public void KratyPaletyDel1()
        {
            KratyHelper.KratyPaletyDel1();
        }

        public void KratyPaletyUtw1()
        {
            KratyHelper.KratyPaletyUtw1();
        }

        public int FormatDot(string formats, int kolumna, int poKropce)
        {
            return MyImageHelper.FormatDot(runtime.MyImage, formats, kolumna, poKropce);
        }

        public void Skala(int rowScale, int columnScale)
        {
            // Scaling is applied to the runtime's MyPrinter, not to MyImage.
            MyImageHelper.Skala(runtime.MyPrinter, rowScale, columnScale);
        }

        public void Param(string key, params object[] values)
        {
            // The values array is forwarded to the helper unchanged.
            MyImageHelper.Param(runtime.MyImage, key, values);
        }

        public void ParamAdd(string key, params object[] values)
        {
            MyImageHelper.ParamAdd(runtime.MyImage, key, values);
        }

        public void ParamTabl(string nameVariant, string nameTable)
        {
            // Both the runtime and its MyImage are passed, so the helper can reach runtime
            // variables as well as the image.
            MyImageHelper.ParamTabl(runtime, runtime.MyImage, nameVariant, nameTable);
        }

        public void ParamTablAdd(string nameVariant, string nameTable)
        {
            MyImageHelper.ParamTablAdd(runtime, runtime.MyImage, nameVariant, nameTable);
        }

        public object Var(string name)
        {
            // Unlike GetVar, this has no fallback to the form's view, so a panel id field that is
            // not a runtime variable reads as null here.
            return runtime.GetVariableValue(name);
        }

        public void SelTextBox(string mappingName, string tekst, bool textOnTop, int lengthLabel, int paddingBox, int x, int y, int width, int height, int varwiev, string value)
        {
            MyImageHelper.SelTextBox(runtime, mappingName, tekst, textOnTop, lengthLabel, paddingBox, x, y, width, height, varwiev, value);
        }

        public void LineDru(string format1, int x1, int y1, string format2, int x2, int y2, int width)
        {
            // The three trailing zeros are fixed arguments that this wrapper always passes to the
            // helper.
            MyImageHelper.LineDru(runtime.MyImage, runtime.AName, format1, x1, y1, format2, x2, y2, width, 0, 0, 0);
        }

        public void DruT(string format, object t)
        {
            // With t cast to dynamic, the MyImageHelper.DruT overload is chosen at run time from
            // the object's real type.
            MyImageHelper.DruT(runtime, format, (dynamic)t);
        }

        /// <summary>
        /// Looks up the array variable by name in the runtime and prints it. The lookup returns dynamic, so
        /// the helper overload is chosen from the actual type of the stored array.
        /// </summary>
        public void DruT(string format, string tableName)
        {
            MyImageHelper.DruT(runtime, format, runtime.GetArrayVariableValue(tableName));
        }

    }
}
