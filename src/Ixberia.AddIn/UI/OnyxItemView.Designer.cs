namespace Ixberia.AddIn.UI
{
    partial class OnyxItemView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.paramsBox = new System.Windows.Forms.GroupBox();
            this.paramsDGV = new System.Windows.Forms.DataGridView();
            this.paramCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsBox = new System.Windows.Forms.GroupBox();
            this.dataTC = new System.Windows.Forms.TabControl();
            this.fotoTP = new System.Windows.Forms.TabPage();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.descrTP = new System.Windows.Forms.TabPage();
            this.descrTB = new System.Windows.Forms.TextBox();
            this.yieldTP = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.yieldPB = new System.Windows.Forms.PictureBox();
            this.effiTP = new System.Windows.Forms.TabPage();
            this.effiPB = new System.Windows.Forms.PictureBox();
            this.familyBox = new System.Windows.Forms.GroupBox();
            this.itemTV = new System.Windows.Forms.TreeView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.filterBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.fileLV = new System.Windows.Forms.ListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.paramsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paramsDGV)).BeginInit();
            this.detailsBox.SuspendLayout();
            this.dataTC.SuspendLayout();
            this.fotoTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.descrTP.SuspendLayout();
            this.yieldTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yieldPB)).BeginInit();
            this.effiTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.effiPB)).BeginInit();
            this.familyBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tableLayoutPanel1.Controls.Add(this.paramsBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.detailsBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.familyBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileLV, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 551);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // paramsBox
            // 
            this.paramsBox.Controls.Add(this.paramsDGV);
            this.paramsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsBox.Location = new System.Drawing.Point(3, 3);
            this.paramsBox.Name = "paramsBox";
            this.paramsBox.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.SetRowSpan(this.paramsBox, 4);
            this.paramsBox.Size = new System.Drawing.Size(331, 545);
            this.paramsBox.TabIndex = 0;
            this.paramsBox.TabStop = false;
            this.paramsBox.Text = "groupBox1";
            // 
            // paramsDGV
            // 
            this.paramsDGV.AllowUserToAddRows = false;
            this.paramsDGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.paramsDGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.paramsDGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.paramsDGV.BackgroundColor = System.Drawing.Color.White;
            this.paramsDGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.paramsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paramsDGV.ColumnHeadersVisible = false;
            this.paramsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paramCol,
            this.valueCol});
            this.paramsDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsDGV.Location = new System.Drawing.Point(6, 19);
            this.paramsDGV.Name = "paramsDGV";
            this.paramsDGV.ReadOnly = true;
            this.paramsDGV.RowHeadersVisible = false;
            this.paramsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.paramsDGV.Size = new System.Drawing.Size(319, 520);
            this.paramsDGV.TabIndex = 0;
            this.paramsDGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.paramsDGV_CellClick);
            // 
            // paramCol
            // 
            this.paramCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.paramCol.HeaderText = "Column1";
            this.paramCol.MinimumWidth = 250;
            this.paramCol.Name = "paramCol";
            this.paramCol.ReadOnly = true;
            this.paramCol.Width = 250;
            // 
            // valueCol
            // 
            this.valueCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueCol.HeaderText = "Column1";
            this.valueCol.Name = "valueCol";
            this.valueCol.ReadOnly = true;
            this.valueCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // detailsBox
            // 
            this.detailsBox.Controls.Add(this.dataTC);
            this.detailsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsBox.Location = new System.Drawing.Point(340, 3);
            this.detailsBox.Name = "detailsBox";
            this.detailsBox.Padding = new System.Windows.Forms.Padding(9);
            this.tableLayoutPanel1.SetRowSpan(this.detailsBox, 3);
            this.detailsBox.Size = new System.Drawing.Size(403, 480);
            this.detailsBox.TabIndex = 3;
            this.detailsBox.TabStop = false;
            this.detailsBox.Text = "groupBox2";
            // 
            // dataTC
            // 
            this.dataTC.Controls.Add(this.fotoTP);
            this.dataTC.Controls.Add(this.descrTP);
            this.dataTC.Controls.Add(this.yieldTP);
            this.dataTC.Controls.Add(this.effiTP);
            this.dataTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTC.Location = new System.Drawing.Point(9, 22);
            this.dataTC.Name = "dataTC";
            this.dataTC.SelectedIndex = 0;
            this.dataTC.Size = new System.Drawing.Size(385, 449);
            this.dataTC.TabIndex = 2;
            // 
            // fotoTP
            // 
            this.fotoTP.BackColor = System.Drawing.Color.White;
            this.fotoTP.Controls.Add(this.pictureBox);
            this.fotoTP.Location = new System.Drawing.Point(4, 22);
            this.fotoTP.Name = "fotoTP";
            this.fotoTP.Padding = new System.Windows.Forms.Padding(3);
            this.fotoTP.Size = new System.Drawing.Size(377, 423);
            this.fotoTP.TabIndex = 1;
            this.fotoTP.Text = "tabPage2";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(3, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(371, 417);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // descrTP
            // 
            this.descrTP.BackColor = System.Drawing.Color.White;
            this.descrTP.Controls.Add(this.descrTB);
            this.descrTP.Location = new System.Drawing.Point(4, 22);
            this.descrTP.Name = "descrTP";
            this.descrTP.Padding = new System.Windows.Forms.Padding(3);
            this.descrTP.Size = new System.Drawing.Size(377, 423);
            this.descrTP.TabIndex = 2;
            this.descrTP.Text = "tabPage1";
            // 
            // descrTB
            // 
            this.descrTB.BackColor = System.Drawing.Color.White;
            this.descrTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descrTB.Location = new System.Drawing.Point(3, 3);
            this.descrTB.Multiline = true;
            this.descrTB.Name = "descrTB";
            this.descrTB.ReadOnly = true;
            this.descrTB.Size = new System.Drawing.Size(371, 417);
            this.descrTB.TabIndex = 0;
            // 
            // yieldTP
            // 
            this.yieldTP.BackColor = System.Drawing.Color.White;
            this.yieldTP.Controls.Add(this.splitContainer1);
            this.yieldTP.Location = new System.Drawing.Point(4, 22);
            this.yieldTP.Name = "yieldTP";
            this.yieldTP.Padding = new System.Windows.Forms.Padding(3);
            this.yieldTP.Size = new System.Drawing.Size(377, 423);
            this.yieldTP.TabIndex = 0;
            this.yieldTP.Text = "tabPage1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.yieldPB);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(371, 417);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.TabIndex = 1;
            // 
            // yieldPB
            // 
            this.yieldPB.BackColor = System.Drawing.Color.White;
            this.yieldPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yieldPB.Location = new System.Drawing.Point(0, 0);
            this.yieldPB.Name = "yieldPB";
            this.yieldPB.Size = new System.Drawing.Size(371, 417);
            this.yieldPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.yieldPB.TabIndex = 0;
            this.yieldPB.TabStop = false;
            // 
            // effiTP
            // 
            this.effiTP.Controls.Add(this.effiPB);
            this.effiTP.Location = new System.Drawing.Point(4, 22);
            this.effiTP.Name = "effiTP";
            this.effiTP.Padding = new System.Windows.Forms.Padding(3);
            this.effiTP.Size = new System.Drawing.Size(377, 423);
            this.effiTP.TabIndex = 3;
            this.effiTP.Text = "tabPage1";
            this.effiTP.UseVisualStyleBackColor = true;
            // 
            // effiPB
            // 
            this.effiPB.BackColor = System.Drawing.Color.White;
            this.effiPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effiPB.Location = new System.Drawing.Point(3, 3);
            this.effiPB.Name = "effiPB";
            this.effiPB.Size = new System.Drawing.Size(371, 417);
            this.effiPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.effiPB.TabIndex = 0;
            this.effiPB.TabStop = false;
            // 
            // familyBox
            // 
            this.familyBox.Controls.Add(this.itemTV);
            this.familyBox.Controls.Add(this.toolStrip);
            this.familyBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.familyBox.Location = new System.Drawing.Point(749, 3);
            this.familyBox.Name = "familyBox";
            this.familyBox.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.SetRowSpan(this.familyBox, 4);
            this.familyBox.Size = new System.Drawing.Size(272, 545);
            this.familyBox.TabIndex = 4;
            this.familyBox.TabStop = false;
            this.familyBox.Text = "groupBox1";
            // 
            // itemTV
            // 
            this.itemTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemTV.Location = new System.Drawing.Point(6, 44);
            this.itemTV.Name = "itemTV";
            this.itemTV.Size = new System.Drawing.Size(260, 495);
            this.itemTV.TabIndex = 1;
            this.itemTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.itemTV_AfterSelect);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterBtn});
            this.toolStrip.Location = new System.Drawing.Point(6, 19);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(260, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // filterBtn
            // 
            this.filterBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterBtn.Image = global::Ixberia.AddIn.Properties.Resources.filter;
            this.filterBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterBtn.Name = "filterBtn";
            this.filterBtn.Size = new System.Drawing.Size(180, 22);
            this.filterBtn.Text = "toolStripDropDownButton1";
            this.filterBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // fileLV
            // 
            this.fileLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileLV.Location = new System.Drawing.Point(340, 489);
            this.fileLV.Name = "fileLV";
            this.fileLV.Size = new System.Drawing.Size(403, 59);
            this.fileLV.TabIndex = 5;
            this.fileLV.UseCompatibleStateImageBehavior = false;
            this.fileLV.DoubleClick += new System.EventHandler(this.fileLV_DoubleClick);
            // 
            // OnyxItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OnyxItemView";
            this.Size = new System.Drawing.Size(1024, 551);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.paramsBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paramsDGV)).EndInit();
            this.detailsBox.ResumeLayout(false);
            this.dataTC.ResumeLayout(false);
            this.fotoTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.descrTP.ResumeLayout(false);
            this.descrTP.PerformLayout();
            this.yieldTP.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yieldPB)).EndInit();
            this.effiTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.effiPB)).EndInit();
            this.familyBox.ResumeLayout(false);
            this.familyBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox paramsBox;
        private System.Windows.Forms.TabControl dataTC;
        private System.Windows.Forms.TabPage yieldTP;
        private System.Windows.Forms.TabPage fotoTP;
        private System.Windows.Forms.GroupBox detailsBox;
        private System.Windows.Forms.GroupBox familyBox;
        private System.Windows.Forms.DataGridView paramsDGV;
        private System.Windows.Forms.TreeView itemTV;
        private System.Windows.Forms.ListView fileLV;
        private System.Windows.Forms.TabPage descrTP;
        private System.Windows.Forms.TextBox descrTB;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.PictureBox yieldPB;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox effiPB;
        private System.Windows.Forms.TabPage effiTP;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripDropDownButton filterBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueCol;
    }
}
