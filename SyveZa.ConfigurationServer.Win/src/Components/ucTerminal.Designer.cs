namespace SyveZa.ConfigurationServer.Win.Components
{
    partial class ucTerminal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTerminal));
            this.picTerminal = new System.Windows.Forms.PictureBox();
            this.lblTerminalName = new System.Windows.Forms.Label();
            this.lblIpaddress = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // picTerminal
            // 
            this.picTerminal.Dock = System.Windows.Forms.DockStyle.Top;
            this.picTerminal.Location = new System.Drawing.Point(0, 0);
            this.picTerminal.Name = "picTerminal";
            this.picTerminal.Size = new System.Drawing.Size(128, 64);
            this.picTerminal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTerminal.TabIndex = 0;
            this.picTerminal.TabStop = false;
            this.picTerminal.MouseEnter += new System.EventHandler(this.picTerminal_MouseEnter);
            this.picTerminal.MouseLeave += new System.EventHandler(this.picTerminal_MouseLeave);
            this.picTerminal.DoubleClick += new System.EventHandler(this.picTerminal_DoubleClick);
            // 
            // lblTerminalName
            // 
            this.lblTerminalName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTerminalName.Location = new System.Drawing.Point(0, 64);
            this.lblTerminalName.Name = "lblTerminalName";
            this.lblTerminalName.Size = new System.Drawing.Size(128, 30);
            this.lblTerminalName.TabIndex = 1;
            this.lblTerminalName.Text = "JohnDoe";
            this.lblTerminalName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTerminalName.MouseEnter += new System.EventHandler(this.lblTerminalName_MouseEnter);
            this.lblTerminalName.MouseLeave += new System.EventHandler(this.lblTerminalName_MouseLeave);
            this.lblTerminalName.DoubleClick += new System.EventHandler(this.lblTerminalName_DoubleClick);
            // 
            // lblIpaddress
            // 
            this.lblIpaddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIpaddress.Location = new System.Drawing.Point(0, 94);
            this.lblIpaddress.Name = "lblIpaddress";
            this.lblIpaddress.Size = new System.Drawing.Size(128, 34);
            this.lblIpaddress.TabIndex = 2;
            this.lblIpaddress.Text = "127.0.0.1";
            this.lblIpaddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIpaddress.MouseEnter += new System.EventHandler(this.lblIpaddress_MouseEnter);
            this.lblIpaddress.MouseLeave += new System.EventHandler(this.lblIpaddress_MouseLeave);
            this.lblIpaddress.DoubleClick += new System.EventHandler(this.lblIpaddress_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "terminal_connected.png");
            this.imageList1.Images.SetKeyName(1, "terminal_disconnected.png");
            // 
            // ucTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblIpaddress);
            this.Controls.Add(this.lblTerminalName);
            this.Controls.Add(this.picTerminal);
            this.Name = "ucTerminal";
            this.Size = new System.Drawing.Size(128, 128);
            this.DoubleClick += new System.EventHandler(this.ucTerminal_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox picTerminal;
        private System.Windows.Forms.Label lblTerminalName;
        private System.Windows.Forms.Label lblIpaddress;
        private System.Windows.Forms.ImageList imageList1;
    }
}
