using System.Windows.Forms;

namespace Selmetra.MetrLink
{
    /// <summary>
    /// Asks the user for the MET/BASE data source, user and password
    /// </summary>
    internal partial class Login : Form
    {
        #region Constructor
        internal Login()
        {
            InitializeComponent();
        }
        #endregion Constructor

        internal string Dsn
        {
            get { return textDsn.Text; }
        }

        internal string Uid
        {
            get { return textUid.Text; }
        }

        internal string Pwd
        {
            get { return textPwd.Text; }
        }
    }
}
