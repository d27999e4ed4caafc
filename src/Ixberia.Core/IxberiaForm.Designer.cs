namespace Ixberia.Core
{
    partial class IxberiaForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxberiaForm));
            this.topPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.autoUpdateCB = new System.Windows.Forms.CheckBox();
            this.updateLink = new System.Windows.Forms.LinkLabel();
            this.iconPB = new System.Windows.Forms.PictureBox();
            this.btmPanel = new System.Windows.Forms.Panel();
            this.mileRexPB = new System.Windows.Forms.PictureBox();
            this.insertBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.topPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPB)).BeginInit();
            this.btmPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mileRexPB)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.tableLayoutPanel1);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1184, 97);
            this.topPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.autoUpdateCB, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.updateLink, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.iconPB, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1184, 97);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Ixberia.Core.Properties.Resources.logo_4500;
            this.pictureBox1.Location = new System.Drawing.Point(9, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBox1, 3);
            this.pictureBox1.Size = new System.Drawing.Size(270, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // autoUpdateCB
            // 
            this.autoUpdateCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.autoUpdateCB.AutoSize = true;
            this.autoUpdateCB.Location = new System.Drawing.Point(1059, 72);
            this.autoUpdateCB.Name = "autoUpdateCB";
            this.autoUpdateCB.Size = new System.Drawing.Size(80, 17);
            this.autoUpdateCB.TabIndex = 1;
            this.autoUpdateCB.Text = "checkBox1";
            this.autoUpdateCB.UseVisualStyleBackColor = true;
            this.autoUpdateCB.Visible = false;
            // 
            // updateLink
            // 
            this.updateLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.updateLink.AutoSize = true;
            this.updateLink.Location = new System.Drawing.Point(1059, 41);
            this.updateLink.Name = "updateLink";
            this.updateLink.Size = new System.Drawing.Size(55, 13);
            this.updateLink.TabIndex = 2;
            this.updateLink.TabStop = true;
            this.updateLink.Text = "linkLabel1";
            this.updateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.updateLink_LinkClicked);
            // 
            // iconPB
            // 
            this.iconPB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iconPB.Location = new System.Drawing.Point(1037, 40);
            this.iconPB.Name = "iconPB";
            this.iconPB.Size = new System.Drawing.Size(16, 16);
            this.iconPB.TabIndex = 3;
            this.iconPB.TabStop = false;
            // 
            // btmPanel
            // 
            this.btmPanel.BackColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.btmPanel.Controls.Add(this.mileRexPB);
            this.btmPanel.Controls.Add(this.insertBtn);
            this.btmPanel.Controls.Add(this.closeBtn);
            this.btmPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btmPanel.Location = new System.Drawing.Point(0, 571);
            this.btmPanel.Name = "btmPanel";
            this.btmPanel.Size = new System.Drawing.Size(1184, 70);
            this.btmPanel.TabIndex = 2;
            // 
            // mileRexPB
            // 
            this.mileRexPB.Dock = System.Windows.Forms.DockStyle.Left;
            this.mileRexPB.Image = global::Ixberia.Core.Properties.Resources.mileRex;
            this.mileRexPB.Location = new System.Drawing.Point(0, 0);
            this.mileRexPB.Name = "mileRexPB";
            this.mileRexPB.Size = new System.Drawing.Size(199, 70);
            this.mileRexPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mileRexPB.TabIndex = 2;
            this.mileRexPB.TabStop = false;
            // 
            // insertBtn
            // 
            this.insertBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.insertBtn.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.insertBtn.Enabled = false;
            this.insertBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.insertBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.insertBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.insertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.insertBtn.ForeColor = System.Drawing.Color.Gainsboro;
            this.insertBtn.Location = new System.Drawing.Point(1016, 35);
            this.insertBtn.Name = "insertBtn";
            this.insertBtn.Size = new System.Drawing.Size(75, 23);
            this.insertBtn.TabIndex = 1;
            this.insertBtn.Text = "Wstaw";
            this.insertBtn.UseVisualStyleBackColor = false;
            this.insertBtn.Click += new System.EventHandler(this.insertBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.closeBtn.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.closeBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.ForeColor = System.Drawing.Color.Gainsboro;
            this.closeBtn.Location = new System.Drawing.Point(1097, 35);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 23);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = "Zamknij";
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // menuPanel
            // 
            this.menuPanel.BackColor = System.Drawing.Color.FromArgb(0, 75, 145);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuPanel.Location = new System.Drawing.Point(0, 97);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(1184, 27);
            this.menuPanel.TabIndex = 3;
            // 
            // IxberiaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 641);
            this.Controls.Add(this.menuPanel);
            this.Controls.Add(this.btmPanel);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1336, 768);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1120, 630);
            this.Name = "IxberiaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ixberia";
            this.Load += new System.EventHandler(this.IxberiaForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IxberiaForm_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPB)).EndInit();
            this.btmPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mileRexPB)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel btmPanel;
        private System.Windows.Forms.Button insertBtn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox autoUpdateCB;
        private System.Windows.Forms.LinkLabel updateLink;
        private System.Windows.Forms.PictureBox iconPB;
        private System.Windows.Forms.Panel menuPanel;
        private System.Windows.Forms.PictureBox mileRexPB;
    }
}
