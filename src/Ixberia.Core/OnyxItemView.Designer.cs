namespace Ixberia.Core
{
    partial class OnyxItemView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.paramsBox = new System.Windows.Forms.GroupBox();
            this.paramsDGV = new System.Windows.Forms.DataGridView();
            this.paramCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameLbl = new System.Windows.Forms.Label();
            this.detailsBox = new System.Windows.Forms.GroupBox();
            this.listDGV = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.listDGV)).BeginInit();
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 551);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // paramsBox
            // 
            this.paramsBox.Controls.Add(this.paramsDGV);
            this.paramsBox.Controls.Add(this.nameLbl);
            this.paramsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsBox.Location = new System.Drawing.Point(3, 3);
            this.paramsBox.Name = "paramsBox";
            this.paramsBox.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.SetRowSpan(this.paramsBox, 4);
            this.paramsBox.Size = new System.Drawing.Size(301, 545);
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
            this.paramsDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.paramsDGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.paramsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paramsDGV.ColumnHeadersVisible = false;
            this.paramsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paramCol,
            this.valueCol});
            this.paramsDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsDGV.Location = new System.Drawing.Point(6, 58);
            this.paramsDGV.Name = "paramsDGV";
            this.paramsDGV.ReadOnly = true;
            this.paramsDGV.RowHeadersVisible = false;
            this.paramsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.paramsDGV.Size = new System.Drawing.Size(289, 481);
            this.paramsDGV.TabIndex = 0;
            this.paramsDGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.paramsDGV_CellClick);
            // 
            // paramCol
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.paramCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.paramCol.HeaderText = "Column1";
            this.paramCol.MinimumWidth = 250;
            this.paramCol.Name = "paramCol";
            this.paramCol.ReadOnly = true;
            this.paramCol.Width = 250;
            // 
            // valueCol
            // 
            this.valueCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.valueCol.DefaultCellStyle = dataGridViewCellStyle3;
            this.valueCol.HeaderText = "Column1";
            this.valueCol.Name = "valueCol";
            this.valueCol.ReadOnly = true;
            this.valueCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // nameLbl
            // 
            this.nameLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.nameLbl.Location = new System.Drawing.Point(6, 19);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(289, 39);
            this.nameLbl.TabIndex = 1;
            this.nameLbl.Text = "label1";
            this.nameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // detailsBox
            // 
            this.detailsBox.Controls.Add(this.listDGV);
            this.detailsBox.Controls.Add(this.dataTC);
            this.detailsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsBox.Location = new System.Drawing.Point(310, 3);
            this.detailsBox.Name = "detailsBox";
            this.detailsBox.Padding = new System.Windows.Forms.Padding(9);
            this.tableLayoutPanel1.SetRowSpan(this.detailsBox, 3);
            this.detailsBox.Size = new System.Drawing.Size(465, 464);
            this.detailsBox.TabIndex = 3;
            this.detailsBox.TabStop = false;
            this.detailsBox.Text = "groupBox2";
            // 
            // listDGV
            // 
            this.listDGV.AllowUserToAddRows = false;
            this.listDGV.AllowUserToDeleteRows = false;
            this.listDGV.AllowUserToResizeColumns = false;
            this.listDGV.AllowUserToResizeRows = false;
            this.listDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.listDGV.BackgroundColor = System.Drawing.Color.White;
            this.listDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.listDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.listDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.listDGV.DefaultCellStyle = dataGridViewCellStyle5;
            this.listDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listDGV.Location = new System.Drawing.Point(9, 22);
            this.listDGV.Name = "listDGV";
            this.listDGV.ReadOnly = true;
            this.listDGV.RowHeadersVisible = false;
            this.listDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listDGV.Size = new System.Drawing.Size(447, 433);
            this.listDGV.TabIndex = 1;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 73;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 73;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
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
            this.dataTC.Size = new System.Drawing.Size(447, 433);
            this.dataTC.TabIndex = 2;
            this.dataTC.Visible = false;
            // 
            // fotoTP
            // 
            this.fotoTP.BackColor = System.Drawing.Color.White;
            this.fotoTP.Controls.Add(this.pictureBox);
            this.fotoTP.Location = new System.Drawing.Point(4, 22);
            this.fotoTP.Name = "fotoTP";
            this.fotoTP.Padding = new System.Windows.Forms.Padding(3);
            this.fotoTP.Size = new System.Drawing.Size(439, 407);
            this.fotoTP.TabIndex = 1;
            this.fotoTP.Text = "tabPage2";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(3, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(433, 401);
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
            this.descrTP.Size = new System.Drawing.Size(439, 407);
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
            this.descrTB.Size = new System.Drawing.Size(433, 401);
            this.descrTB.TabIndex = 0;
            // 
            // yieldTP
            // 
            this.yieldTP.BackColor = System.Drawing.Color.White;
            this.yieldTP.Controls.Add(this.splitContainer1);
            this.yieldTP.Location = new System.Drawing.Point(4, 22);
            this.yieldTP.Name = "yieldTP";
            this.yieldTP.Padding = new System.Windows.Forms.Padding(3);
            this.yieldTP.Size = new System.Drawing.Size(439, 407);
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
            this.splitContainer1.Size = new System.Drawing.Size(433, 401);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.TabIndex = 1;
            // 
            // yieldPB
            // 
            this.yieldPB.BackColor = System.Drawing.Color.White;
            this.yieldPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yieldPB.Location = new System.Drawing.Point(0, 0);
            this.yieldPB.Name = "yieldPB";
            this.yieldPB.Size = new System.Drawing.Size(433, 401);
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
            this.effiTP.Size = new System.Drawing.Size(439, 407);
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
            this.effiPB.Size = new System.Drawing.Size(433, 401);
            this.effiPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.effiPB.TabIndex = 0;
            this.effiPB.TabStop = false;
            // 
            // familyBox
            // 
            this.familyBox.Controls.Add(this.itemTV);
            this.familyBox.Controls.Add(this.toolStrip);
            this.familyBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.familyBox.Location = new System.Drawing.Point(781, 3);
            this.familyBox.Name = "familyBox";
            this.familyBox.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.SetRowSpan(this.familyBox, 4);
            this.familyBox.Size = new System.Drawing.Size(240, 545);
            this.familyBox.TabIndex = 4;
            this.familyBox.TabStop = false;
            this.familyBox.Text = "groupBox1";
            // 
            // itemTV
            // 
            this.itemTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemTV.Location = new System.Drawing.Point(6, 44);
            this.itemTV.Name = "itemTV";
            this.itemTV.Size = new System.Drawing.Size(228, 495);
            this.itemTV.TabIndex = 1;
            this.itemTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.itemTV_AfterSelect);
            this.itemTV.Click += new System.EventHandler(this.itemTV_Click);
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
            this.toolStrip.Size = new System.Drawing.Size(228, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // filterBtn
            // 
            this.filterBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterBtn.Image = global::Ixberia.Core.Properties.Resources.filter;
            this.filterBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterBtn.Name = "filterBtn";
            this.filterBtn.Size = new System.Drawing.Size(180, 22);
            this.filterBtn.Text = "toolStripDropDownButton1";
            this.filterBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // fileLV
            // 
            this.fileLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fileLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileLV.HideSelection = false;
            this.fileLV.Location = new System.Drawing.Point(310, 473);
            this.fileLV.Name = "fileLV";
            this.fileLV.Size = new System.Drawing.Size(465, 75);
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
            ((System.ComponentModel.ISupportInitialize)(this.listDGV)).EndInit();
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

        #endregion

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
        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueCol;
        private System.Windows.Forms.DataGridView listDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
    }
}
