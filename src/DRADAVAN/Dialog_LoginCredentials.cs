/*
 * Exposes the login form's two text boxes as UserID and Password, so a caller can prefill them,
 * show the dialog, and read back what was typed once OK or Cancel closes it.
 */
using System.Windows.Forms;

namespace DRADAVAN
{
    public partial class Dialog_LoginCredentials : Form
    {
        /// <summary>
        /// No copy is kept; each get returns the box's current text, even after Cancel.
        /// </summary>
        public string UserID
        {
            get
            {
                return this.T_UserID.Text;
            }
            set
            {
                this.T_UserID.Text = value;
            }
        }
        public string Password
        {
            get
            {
                return this.T_Password.Text;
            }
            set
            {
                this.T_Password.Text = value;
            }
        }
        public Dialog_LoginCredentials()
        {
            InitializeComponent();
        }
    }
}
