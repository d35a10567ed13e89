using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// User administration: shows the current user and the roles it holds.
    /// </summary>
    public class FormUserAdministration : Form
    {
        /// <summary>
        /// Builds the dialog from User.Instance.
        /// </summary>
        public FormUserAdministration()
        {
            this.Text = Language.getTranslation("benutzerverwaltung");
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(280, 200);
            ListBox roles = new ListBox();
            roles.Dock = DockStyle.Fill;
            roles.Items.Add(User.Instance.UserName + " (" + User.Instance.Role + ")");
            roles.Items.AddRange(User.Instance.AllRoles);
            this.Controls.Add(roles);
        }
    }
}
