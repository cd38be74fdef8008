using System;


namespace conditie {
    public partial class conditie : System.Windows.Forms.Form {
        /// <summary>
        /// Logs local time plus marker before delegating to BuildReport with false.
        /// </summary>
        private void StartReport(string reportName) { System.Console.WriteLine(DateTime.Now.ToLongTimeString() + "fazi"); BuildReport(reportName ,false); }
    }
}
