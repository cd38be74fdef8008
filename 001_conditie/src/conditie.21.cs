using System;


namespace conditie {
    public partial class conditie : System.Windows.Forms.Form {
        /// <summary>
        /// Logs local time plus marker before delegating to ads with false.
        /// </summary>
        private void adr(string e) { DateTime l1 = DateTime.Now; System.Console.WriteLine(l1.ToLongTimeString() + "fazi"); BuildReport(e ,false); }
    }
}
