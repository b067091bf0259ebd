using System.Drawing;
using System.Windows.Forms;

namespace ServersControl
{
    /// <summary>
    /// One database row of a ServerControl: its icon, a checkbox with its name and a size label.
    /// </summary>
    public class Database
    {
        public Panel pnlDatabase;

        public CheckBox ckbDatabase;

        public Label subDBSize;

        Label lblDatabaseIcon;

        public Database()
        {
            pnlDatabase = new Panel();
            ckbDatabase = new CheckBox();
            subDBSize = new Label();
            lblDatabaseIcon = new Label();

            // Docked in reverse order of adding, so the checkbox fills what icon and size leave.
            pnlDatabase.Controls.Add(ckbDatabase);
            pnlDatabase.Controls.Add(subDBSize);
            pnlDatabase.Controls.Add(lblDatabaseIcon);
            setProperties();
        }

        public void SetIcon(Image icon)
        {
            lblDatabaseIcon.Image = icon;
        }

        private void setProperties()
        {
            pnlDatabase.Height = 30;

            lblDatabaseIcon.Dock = DockStyle.Left;
            lblDatabaseIcon.Width = 30;
            lblDatabaseIcon.ImageAlign = ContentAlignment.MiddleCenter;

            subDBSize.Dock = DockStyle.Right;
            subDBSize.Width = 100;
            subDBSize.TextAlign = ContentAlignment.MiddleRight;

            ckbDatabase.Dock = DockStyle.Fill;
        }
    }
}
