/*
 * Opens a window filled by one ServerControl headed "localhost", then adds eight rows, each
 * created first and then named and sized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServersControl;

static class Program
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "ServersControl example", ClientSize = new Size(420, 300) };
        var server = new ServerControl { Dock = DockStyle.Fill };
        form.Controls.Add(server);

        server.ServerName = "localhost";
        server.DatabaseIcon = SystemIcons.Information.ToBitmap();
        for (int i = 0; i < 8; i++)
        {
            server.CreateDatabase();
            server.DatabaseName = "database" + (i + 1);
            // Sizes grow 32-fold per row: 1536 bytes, then 49152, and so on.
            server.lblSubDBSize = 1536L << (i * 5);
        }

        Application.Run(form);
    }
}
