/*
 * Forwards the public calls of AlgorBase to its algorEngine member, so derived classes can run
 * dumps, weight reads, mail, VAT checks, password changes, report exports and UI changes without
 * touching the engine themselves. None of the methods adds logic: arguments pass through unchanged
 * and any result comes back exactly as the engine returns it. The dynamic properties hold no state
 * in this class; each getter and setter calls GetVariable or SetVariable with a key equal to the
 * property's own name, so the value lives wherever the engine keeps it under that key.
 */
using System.Windows.Forms;

using Microsoft.CSharp;
using System.CodeDom.Compiler;




using System.Xml.Schema;

using System.Xml.Serialization;
using System.Runtime.CompilerServices;





namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Both strings are passed straight through; nothing here checks that the zip name or path
        /// exists or is well formed.
        /// </summary>
        public void RunPgDump(string fileNameZip, string pathBazaEden)
        {
            algorEngine.RunPgDump(fileNameZip, pathBazaEden);
        }
        /// <summary>
        /// The weight comes back exactly as the engine returns it, with no rounding, retries or
        /// unit conversion in this wrapper.
        /// </summary>
        public decimal ReadWeight(string portName)
        {
            return algorEngine.ReadWeight(portName);
        }

        public void MailAlgor(string title, string message)
        {
            algorEngine.MailAlgor(title, message);
        }
        public string FileReadText(string pathfile)
        {
            return algorEngine.FileReadText(pathfile);
        }

        /// <summary>
        /// CheckVat and CheckVatApi take the same argument and differ only in which engine method
        /// they call; neither trims or validates the number here.
        /// </summary>
        public string CheckVat(string nip)
        {
            return algorEngine.CheckVat(nip);
        }

        public string CheckVatApi(string nip)
        {
            return algorEngine.CheckVatApi(nip);
        }

        public void ReadSumyDep(string fileName)
        {
            algorEngine.ReadSumyDep(fileName);
        }

        public void ChangePassword(string login, string newPassword)
        {
            algorEngine.ChangePassword(login, newPassword);
        }

        public void AddPairComboBox(string minCombo, string maxCombo)
        {
            algorEngine.AddPairComboBox(minCombo, maxCombo);
        }

        public void Test(int type)
        {
            algorEngine.Test(type);
        }

        /// <summary>
        /// Because parameter is dynamic, its type is checked only at run time inside the engine, so
        /// a wrong type passes the compiler here.
        /// </summary>
        public void ChangeUI(string function, dynamic parameter)
        {
            algorEngine.ChangeUI(function, parameter);
        }

        /// <summary>
        /// ExportReportCsv and ExportReportExcel take no arguments, so what is exported and where
        /// it goes is decided entirely by the engine.
        /// </summary>
        public void ExportReportCsv()
        {
            algorEngine.ExportReportCsv();
        }

        public void ExportReportExcel()
        {
            algorEngine.ExportReportExcel();
        }
        

        /// <summary>
        /// The key string must match the property name exactly; renaming the property without the
        /// string, or the reverse, points it at a different engine variable.
        /// </summary>
        public dynamic FuncPar
        {
            get { return algorEngine.GetVariable("FuncPar"); }
            set { algorEngine.SetVariable("FuncPar", value); }
        }


        /// <summary>
        /// Every read goes back to the engine, so two reads can differ if the engine variable
        /// changes between them.
        /// </summary>
        public dynamic _d
        {
            get { return algorEngine.GetVariable("_d"); }
            set { algorEngine.SetVariable("_d", value); }
        }


        public dynamic _data
        {
            get { return algorEngine.GetVariable("_data"); }
            set { algorEngine.SetVariable("_data", value); }
        }


        public dynamic _data1
        {
            get { return algorEngine.GetVariable("_data1"); }
            set { algorEngine.SetVariable("_data1", value); }
        }


        public dynamic _data2
        {
            get { return algorEngine.GetVariable("_data2"); }
            set { algorEngine.SetVariable("_data2", value); }
        }


        public dynamic _dni_kal1
        {
            get { return algorEngine.GetVariable("_dni_kal1"); }
            set { algorEngine.SetVariable("_dni_kal1", value); }
        }


        public dynamic _dni_kal2
        {
            get { return algorEngine.GetVariable("_dni_kal2"); }
            set { algorEngine.SetVariable("_dni_kal2", value); }
        }


        public dynamic _dni_rob1
        {
            get { return algorEngine.GetVariable("_dni_rob1"); }
            set { algorEngine.SetVariable("_dni_rob1", value); }
        }


        public dynamic _dni_rob2
        {
            get { return algorEngine.GetVariable("_dni_rob2"); }
            set { algorEngine.SetVariable("_dni_rob2", value); }
        }


        public dynamic _dzial
        {
            get { return algorEngine.GetVariable("_dzial"); }
            set { algorEngine.SetVariable("_dzial", value); }
        }


        public dynamic _etap
        {
            get { return algorEngine.GetVariable("_etap"); }
            set { algorEngine.SetVariable("_etap", value); }
        }


        public dynamic _from
        {
            get { return algorEngine.GetVariable("_from"); }
            set { algorEngine.SetVariable("_from", value); }
        }


        public dynamic _godziny1
        {
            get { return algorEngine.GetVariable("_godziny1"); }
            set { algorEngine.SetVariable("_godziny1", value); }
        }


        public dynamic _godziny2
        {
            get { return algorEngine.GetVariable("_godziny2"); }
            set { algorEngine.SetVariable("_godziny2", value); }
        }


        public dynamic _grupa
        {
            get { return algorEngine.GetVariable("_grupa"); }
            set { algorEngine.SetVariable("_grupa", value); }
        }


        public dynamic _id
        {
            get { return algorEngine.GetVariable("_id"); }
            set { algorEngine.SetVariable("_id", value); }
        }

        /// <summary>
        /// _id and _id_int use separate keys, so setting one through this class leaves the value
        /// stored under the other key untouched.
        /// </summary>
        public dynamic _id_int
        {
            get { return algorEngine.GetVariable("_id_int"); }
            set { algorEngine.SetVariable("_id_int", value); }
        }
    }
}
