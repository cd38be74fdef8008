/*
 * Declares two parameterless, void-returning delegate types nested inside the partial form class.
 */
#region Using

#endregion
namespace conditie {
    public partial class conditie : System.Windows.Forms.Form
    {
        #region delegate_list
        public delegate void Send_SelectieChanged();
        public delegate void _cmLoaded();
        #endregion
    }
}
