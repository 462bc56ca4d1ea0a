using DevExpress.XtraEditors;

namespace sylaRix
{
    /// <summary>The program's handler of unexpected exceptions.</summary>
    public static class ExM
    {
        /// <summary>Logs the exception to Form1.Log and tells the user.</summary>
        public static void privonixExceptionHandler(string where, Exception ex)
        {
            Form1.Log.Error(ex, where + ex.Message);
            XtraMessageBox.Show(where + ex.Message);
        }
    }
}
