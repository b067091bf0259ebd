namespace ServersControl
{
    partial class ServerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlServer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlServer
            // 
            this.pnlServer.BackColor = System.Drawing.Color.White;
            this.pnlServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlServer.Location = new System.Drawing.Point(0, 0);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.Size = new System.Drawing.Size(349, 202);
            this.pnlServer.TabIndex = 0;
            // 
            // ServerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlServer);
            this.Name = "ServerControl";
            this.Size = new System.Drawing.Size(349, 202);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Button btnServerPanelExpander;
        private System.Windows.Forms.Panel pnlServerHeader;
        private System.Windows.Forms.Panel pnlServer;
        
    }
}
