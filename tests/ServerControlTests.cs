/*
 * Exercises ServerControl through its child controls and public members: the header with its label
 * and expander button, row layout and scrolling, clearing, enumeration and size formatting.
 * Children lists what enumerating the control yields, which the tests expect to be the header
 * followed by each row panel. WithRows builds a control with a given number of rows of 1536 bytes
 * each.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ServersControl;
using Xunit;

public class ServerControlTests
{
    static List<Control> Children(ServerControl control)
    {
        return control.Cast<Control>().ToList();
    }

    /// <summary>
    /// Each row is created before it is named and sized, because those setters act on the newest
    /// row.
    /// </summary>
    static ServerControl WithRows(int count)
    {
        var control = new ServerControl();
        for (int i = 0; i < count; i++)
        {
            control.CreateDatabase();
            control.DatabaseName = "db" + i;
            control.lblSubDBSize = 1536;
        }
        return control;
    }

    [Fact]
    public void HeaderShowsServerNameAndIcon()
    {
        var control = new ServerControl();
        var header = Children(control).Single();
        var label = header.Controls.OfType<Label>().Single();
        Assert.Equal("Server", label.Text);
        Assert.NotNull(label.Image);

        control.ServerIcon = new Bitmap(24, 24);
        control.ServerName = "localhost";
        Assert.Equal("localhost", control.ServerName);
        // The label is as wide as the measured text plus the 24-pixel icon plus 5.
        using (var g = control.CreateGraphics())
            Assert.Equal((int)g.MeasureString("localhost", label.Font).Width + 24 + 5, label.Width);
    }

    [Fact]
    public void RowsStackBelowHeaderAndScrollNearTheBottom()
    {
        var control = WithRows(3);
        var rows = control.DatabaseCollection();
        // Rows start 35 pixels down and step by 37 pixels.
        Assert.Equal(new[] { 35, 72, 109 }, rows.Select(r => r.pnlDatabase.Top));
        Assert.All(rows, r => Assert.Equal(control.Width - 65, r.pnlDatabase.Width));
        Assert.Equal(new[] { "db0", "db1", "db2" }, rows.Select(r => r.ckbDatabase.Text));
        // Interpolating 1.5 gives the expected text in the current culture's decimal separator.
        Assert.Equal($"Size: {1.5} KB", rows[2].subDBSize.Text);

        var pnlServer = (Panel)control.Controls[0];
        control.CreateDatabase(); // y 146, above Height-25 = 177
        Assert.False(pnlServer.AutoScroll);
        control.CreateDatabase(); // y 183
        Assert.True(pnlServer.AutoScroll);

        // The control is shown in a form first so the scroll position set next can take effect.
        new Form { Controls = { control } }.Show();
        pnlServer.AutoScrollPosition = new Point(0, 20);
        control.CreateDatabase(); // a row added after scrolling still lands 37 px lower
        Assert.Equal(37, rows[5].pnlDatabase.Top - rows[4].pnlDatabase.Top);
    }

    [Fact]
    public void ExpanderHidesAndShowsRows()
    {
        var control = WithRows(2);
        var header = Children(control)[0];
        var button = header.Controls.OfType<Button>().Single();

        button.PerformClick();
        // After one click only the header stays visible; a second click shows both rows again.
        Assert.Equal(new[] { true, false, false }, Children(control).Select(c => c.Visible));
        button.PerformClick();
        Assert.All(Children(control), c => Assert.True(c.Visible));
    }

    [Fact]
    public void ClearControlLeavesHeaderAndRestartsRows()
    {
        var control = new ServerControl();
        var header = Children(control).Single();
        control.ClearControl();
        Assert.Same(header, Children(control).Single());

        control = WithRows(4);
        control.ClearControl();
        // The child left over is the header, known by its tag.
        Assert.Equal("ServerControls", Children(control).Single().Tag);
        control.CreateDatabase();
        Assert.Equal(35, control.database.pnlDatabase.Top);
        // Clearing removes the row panels but not the collection, so the four old rows plus the
        // new one are counted.
        Assert.Equal(5, control.DatabaseCollection().Count);
        control.ClearDatabaseCollection();
        Assert.Empty(control.DatabaseCollection());
    }

    [Fact]
    public void EnumeratesHeaderThenRowPanels()
    {
        var control = WithRows(2);
        var children = Children(control);
        var rows = control.DatabaseCollection().Select(r => (Control)r.pnlDatabase);
        Assert.Equal(new[] { children[0] }.Concat(rows), children);
        Assert.Equal("ServerControls", children[0].Tag);
    }

    [Fact]
    public void SizesStepUpBy1024()
    {
        var control = new ServerControl();
        Assert.Equal("1023 B", control.DBConverter(1023));
        Assert.Equal($"{1.5} KB", control.DBConverter(1536));
        Assert.Equal("5 GB", control.DBConverter(5368709120));
        // TB is the largest unit, so 2048 terabytes stays in TB.
        Assert.Equal("2048 TB", control.DBConverter(2048L << 40));
    }
}
