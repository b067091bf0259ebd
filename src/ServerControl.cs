/*
 * Shows a server header above a collapsible list of database rows in a white, scrollable panel.
 * The constructor opens two embedded PNG streams and calls ControlInitializer, which builds the
 * header (expander button plus icon label) and has setProperties style it by decoding those
 * streams. Each CreateDatabase call makes a Database, records it in databaseCollection, adds its
 * panel to pnlServer and places it with DrawDatabase, which moves the row offset and turns on
 * scrolling once a row nears the bottom. DatabaseName and lblSubDBSize write to the most recently
 * created database, so they belong after CreateDatabase. ClearControl disposes every row and
 * rebuilds the header, while databaseCollection is emptied only by ClearDatabaseCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ServersControl
{
    public partial class ServerControl:UserControl , IEnumerable
    {
        /// <summary>
        /// Number to count incremental drawing of the control
        /// </summary>
        int rowsDrawn=0;

        /// <summary>
        /// Set on each expander click to the header panel's hash code, so that the header is the
        /// child left untouched while the rows are hidden or shown.
        /// </summary>
        int hashCode=0;

        Assembly _assembly;

        /// <summary>
        /// Kept for the control's lifetime because setProperties rewinds and decodes it again on
        /// every rebuild.
        /// </summary>
        Stream _ServerIconStream;

        Stream _ExpandControlIconStream;

        /// <summary>
        /// Top of the next database row; ControlInitializer resets it to headerTop, so the first
        /// row sits at 35.
        /// </summary>
        int offset = 35;

        /// <summary>
        /// True until DrawDatabase has switched scrolling on once; ControlInitializer sets it back
        /// to true.
        /// </summary>
        protected bool flag=true;

        /// <summary>
        /// Whether the database rows are visible; each expander click flips it.
        /// </summary>
        protected bool expanded = true;

        int spacing = 7;

        int headerTop = 35;

        Image _dbIcon=null;

        Font lblsrvFont = new Font("Ariel",11,FontStyle.Regular,GraphicsUnit.Point);


        [Category("Attributes")]
        [Description("The name of the Server to Display")]
        public string ServerName
        {
            get
            {
                // The name is held only as the header label's text.
                return lblServer.Text;
            }
            set
            {
                lblServer.Text=value;
                // The label width is recomputed so it fits the new text next to the icon.
                resizeLabel();
                this.Invalidate();  
            }
        }

        [Category("Attributes")]
        [Description("Icon of the Server to Display")]
        public Image ServerIcon
        {
            get
            {
                return lblServer.Image;
            }
            set
            {
                lblServer.Image = value;
                this.Invalidate();
            }
        }

        [Category("Attributes")]
        [Description("Icon of the Database to Display")]
        public Image DatabaseIcon
        {
            get
            {
                return _dbIcon;
            }
            set
            {
                _dbIcon = value;
            }
        }

        public ServerControl()
        {
            // Must run first because ControlInitializer adds the header into pnlServer, which is
            // created here.
            InitializeComponent();
            ResizeRedraw = true;

            _assembly = Assembly.GetExecutingAssembly();
            _ServerIconStream = _assembly.GetManifestResourceStream("ServersControl.Resources.SERVER.png");

            _ExpandControlIconStream = _assembly.GetManifestResourceStream("ServersControl.Resources.EXPAND_CONTROL.png");
           
            ControlInitializer();
        }

        private void ControlInitializer()
        {
            rowsDrawn = 0;
            offset = headerTop;
            flag = true;
            expanded = true;

            lblServer = new Label();
            pnlServerHeader = new Panel();
            btnServerPanelExpander = new Button();

            btnServerPanelExpander.Click +=new EventHandler(btnServerPanelExpander_Click);
            pnlServerHeader.Controls.Add(btnServerPanelExpander);
            pnlServerHeader.Controls.Add(lblServer);
            pnlServer.Controls.Add(pnlServerHeader);
            setProperties();
        }

        public void ClearControl()
        {
            // Nothing is cleared until CreateDatabase has run at least once; database is not reset
            // below, so later calls still clear.
            if (database==null) return;
            // Children are copied out before Clear so each one can still be disposed after it has
            // left the collection.
            Control[] removed = new Control[pnlServer.Controls.Count];
            pnlServer.Controls.CopyTo(removed, 0);
            pnlServer.Controls.Clear();
            foreach (Control c in removed) c.Dispose();
            // The button bitmap is disposed on its own because setProperties creates a new one on
            // each rebuild.
            btnServerPanelExpander.Image.Dispose();
            
            // Clearing pnlServer also removed the header, so it is rebuilt here, and the row
            // count, offset, scroll flag and expanded state start over.
            ControlInitializer();
            pnlServer.Invalidate();
          
        }

        public Database database;

        public void CreateDatabase()
        {
            database = new Database();
            database.SetIcon(DatabaseIcon);
            // This list is kept apart from pnlServer's children and is not emptied by
            // ClearControl.
            databaseCollection.Add(database);
            pnlServer.Controls.Add(database.pnlDatabase);

            DrawDatabase(database);
        }

        private void DrawDatabase(Database database)
        {
            if(database==null)return;

            if (rowsDrawn != 0)
            {
                // Rows are spaced from the header using the current panel's height, so all
                // database panels are assumed to be the same height. For example, with a height of
                // 30 and a spacing of 7, the second database (rowsDrawn=1) goes at 35 + 37 = 72 and
                // the third at 109.
                offset = headerTop + (spacing + database.pnlDatabase.Height) * rowsDrawn;
             
            }
           
            // Locations are in scrolled client coordinates, so the scroll position is added.
            database.pnlDatabase.Location = new Point(35,offset + pnlServer.AutoScrollPosition.Y);
            // 35 pixels go to the left indent and 30 to the right margin.
            database.pnlDatabase.Width = this.Width-65;

            // A row whose top lies more than 25 pixels below the control's top-to-bottom limit
            // turns on scrolling; flag keeps this to once per build.
            if (database.pnlDatabase.Location.Y > this.Height-25 && flag == true)
            {
                EnableScrolling();
            }

            
            rowsDrawn++;

            this.Invalidate();  
        }

        private void resizeLabel()
        {
            // The text is measured with the control's graphics; the width is text width plus icon
            // width plus 5 pixels.
            Graphics g = this.CreateGraphics();

            SizeF sz = g.MeasureString(lblServer.Text, lblServer.Font);

            lblServer.Width = (int)sz.Width + lblServer.Image.Width+5;

            g.Dispose();
        }

      
        public IEnumerator GetEnumerator()
        {
            // Yields pnlServer's children, which are the header panel and every database panel;
            // the expander click walks them through this.
            return pnlServer.Controls.GetEnumerator();
        }

        public string DBConverter(long DBsize)
        {
            // Formatting is left to UnitConverter.ConvertDBSize, with 0 passed as its second
            // argument.
            return UnitConverter.ConvertDBSize(DBsize, 0);
        }

        public string DatabaseName
        {
            set
            {
                // Writes to the latest database; before the first CreateDatabase this throws
                // NullReferenceException.
                database.ckbDatabase.Text = value;
            }
        }

        public long lblSubDBSize
        {
            set
            {
                // The label shows "Size: " followed by the converted size text.
                database.subDBSize.Text = "Size: " + DBConverter(value);
            }
        }

        List<Database> databaseCollection = new List<Database>();

        public List<Database> DatabaseCollection(){
            return databaseCollection;
        }

        public void ClearDatabaseCollection()
        {
            databaseCollection.Clear();
        }

        private void EnableScrolling()
        {
             // Scrolling is turned on for pnlServer, not for the UserControl itself.
             pnlServer.AutoScroll = true;
             flag = false;
        }
        private void btnServerPanelExpander_Click(Object sender, EventArgs e) {
            if (lblServer == null)
            {
                return;
            }

            // With no children there is nothing to hide or show.
            if (pnlServer.Controls.Count < 1) return;

            hashCode =pnlServerHeader.GetHashCode();

            if (expanded == true)
            {
                /// get hashcode of databases if not equal to server then close
                foreach (Control c in this)
                {
                    // Every child but the header is a database row and is hidden.
                    if(c.GetHashCode()!=hashCode)
                    c.Visible = false;
                     
                }
                      
                // Scrolling is turned off while the rows are collapsed; expanding turns it on
                // again even if no row ever needed it.
                pnlServer.AutoScroll = false;
                pnlServer.Invalidate();
                expanded = false;
               }
            else
            {
                /// get hashcode of databases if not equal to server then open
               foreach (Control c in this) 
               {
                  if (c.GetHashCode() != hashCode)
                    c.Visible = true;
                     
                }
                      
                pnlServer.AutoScroll = true;
                pnlServer.Invalidate();
                expanded = true;
            }



        }

        private void setProperties(){


            // The header is 25 pixels tall and docked at the top, so rows starting at headerTop 35
            // leave a 10-pixel gap below it.
            pnlServerHeader.BackColor = Color.FromArgb(56,56,56);
            pnlServerHeader.Dock = DockStyle.Top;
            pnlServerHeader.Tag = "ServerControls";
            pnlServerHeader.Height = 25;


            btnServerPanelExpander.Text = "";
            // The streams are read again on every ClearControl, so each starts from the top.
            _ExpandControlIconStream.Position = 0;
            btnServerPanelExpander.Image = new Bitmap(_ExpandControlIconStream);
            btnServerPanelExpander.BackgroundImageLayout = ImageLayout.Center;
            btnServerPanelExpander.BackColor = Color.Transparent;
            btnServerPanelExpander.FlatStyle = FlatStyle.Flat;
            btnServerPanelExpander.FlatAppearance.BorderSize = 0;
            btnServerPanelExpander.Size = new Size(24,24);
            btnServerPanelExpander.Dock = DockStyle.Left;
            btnServerPanelExpander.Cursor = Cursors.Hand;


            lblServer.Text = "Server";
            // The label starts just right of the 24-pixel expander button.
            lblServer.Left = btnServerPanelExpander.Width;
            lblServer.Font = lblsrvFont;
            lblServer.ForeColor = Color.White;
            _ServerIconStream.Position = 0;
            // The icon is decoded from the start of the stream on each rebuild, giving a new
            // bitmap every time.
            lblServer.Image = new Bitmap(_ServerIconStream);
            lblServer.ImageAlign = ContentAlignment.MiddleLeft;
            lblServer.TextAlign = ContentAlignment.MiddleRight;


        }
       
     



    }

}
