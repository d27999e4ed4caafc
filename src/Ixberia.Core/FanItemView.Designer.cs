namespace Ixberia.Core
{
	partial class FanItemView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FanItemView));
			this.familyBox = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.itemTV = new System.Windows.Forms.TreeView();
			this.subpackageCB = new System.Windows.Forms.ComboBox();
			this.addItemBtn = new System.Windows.Forms.Button();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.filterBtn = new System.Windows.Forms.ToolStripDropDownButton();
			this.paramsBox = new System.Windows.Forms.GroupBox();
			this.paramsDGV = new System.Windows.Forms.DataGridView();
			this.paramCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameLbl = new System.Windows.Forms.Label();
			this.detailsBox = new System.Windows.Forms.GroupBox();
			this.dataTC = new System.Windows.Forms.TabControl();
			this.descrTP = new System.Windows.Forms.TabPage();
			this.descrTB = new System.Windows.Forms.TextBox();
			this.fotoTP = new System.Windows.Forms.TabPage();
			this.photoPB = new System.Windows.Forms.PictureBox();
			this.assemblyTP = new System.Windows.Forms.TabPage();
			this.assemblyIV = new ImageView();
			this.dropTP = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.fileLV = new System.Windows.Forms.ListView();
			this.dropIV = new ImageView();
			this.familyBox.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.paramsBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paramsDGV)).BeginInit();
			this.detailsBox.SuspendLayout();
			this.dataTC.SuspendLayout();
			this.descrTP.SuspendLayout();
			this.fotoTP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.photoPB)).BeginInit();
			this.assemblyTP.SuspendLayout();
			this.dropTP.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// familyBox
			// 
			this.familyBox.Controls.Add(this.tableLayoutPanel2);
			this.familyBox.Controls.Add(this.toolStrip);
			this.familyBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.familyBox.Location = new System.Drawing.Point(804, 3);
			this.familyBox.Name = "familyBox";
			this.familyBox.Padding = new System.Windows.Forms.Padding(6);
			this.tableLayoutPanel1.SetRowSpan(this.familyBox, 4);
			this.familyBox.Size = new System.Drawing.Size(261, 474);
			this.familyBox.TabIndex = 0;
			this.familyBox.TabStop = false;
			this.familyBox.Text = "Families";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.itemTV, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.subpackageCB, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.addItemBtn, 0, 4);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 44);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 5;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(249, 424);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// itemTV
			// 
			this.itemTV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemTV.Location = new System.Drawing.Point(3, 33);
			this.itemTV.Name = "itemTV";
			this.itemTV.Size = new System.Drawing.Size(243, 356);
			this.itemTV.TabIndex = 1;
			this.itemTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.itemTV_AfterSelect);
			// 
			// subpackageCB
			// 
			this.subpackageCB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.subpackageCB.FormattingEnabled = true;
			this.subpackageCB.Location = new System.Drawing.Point(3, 3);
			this.subpackageCB.Name = "subpackageCB";
			this.subpackageCB.Size = new System.Drawing.Size(243, 21);
			this.subpackageCB.TabIndex = 5;
			this.subpackageCB.SelectedIndexChanged += new System.EventHandler(this.subpackageCB_SelectedIndexChanged);
			// 
			// addItemBtn
			// 
			this.addItemBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addItemBtn.AutoSize = true;
			this.addItemBtn.Enabled = false;
			this.addItemBtn.Location = new System.Drawing.Point(171, 395);
			this.addItemBtn.Name = "addItemBtn";
			this.addItemBtn.Size = new System.Drawing.Size(75, 23);
			this.addItemBtn.TabIndex = 6;
			this.addItemBtn.Text = "button1";
			this.addItemBtn.UseVisualStyleBackColor = true;
			this.addItemBtn.Click += new System.EventHandler(this.addItemBtn_Click);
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
			this.toolStrip.Size = new System.Drawing.Size(249, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip1";
			// 
			// filterBtn
			// 
			this.filterBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.filterBtn.BackColor = System.Drawing.Color.White;
			this.filterBtn.Image = global::Ixberia.Core.Properties.Resources.filter;
			this.filterBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.filterBtn.Name = "filterBtn";
			this.filterBtn.Size = new System.Drawing.Size(180, 22);
			this.filterBtn.Text = "toolStripDropDownButton1";
			this.filterBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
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
			this.paramsBox.Size = new System.Drawing.Size(261, 474);
			this.paramsBox.TabIndex = 0;
			this.paramsBox.TabStop = false;
			this.paramsBox.Text = "Parameters";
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
			this.paramsDGV.Location = new System.Drawing.Point(6, 55);
			this.paramsDGV.MultiSelect = false;
			this.paramsDGV.Name = "paramsDGV";
			this.paramsDGV.ReadOnly = true;
			this.paramsDGV.RowHeadersVisible = false;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.paramsDGV.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.paramsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.paramsDGV.Size = new System.Drawing.Size(249, 413);
			this.paramsDGV.TabIndex = 0;
			// 
			// paramCol
			// 
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.paramCol.DefaultCellStyle = dataGridViewCellStyle3;
			this.paramCol.HeaderText = "Column1";
			this.paramCol.MinimumWidth = 150;
			this.paramCol.Name = "paramCol";
			this.paramCol.ReadOnly = true;
			this.paramCol.Width = 200;
			// 
			// valueCol
			// 
			this.valueCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.valueCol.DefaultCellStyle = dataGridViewCellStyle4;
			this.valueCol.HeaderText = "Column1";
			this.valueCol.Name = "valueCol";
			this.valueCol.ReadOnly = true;
			// 
			// nameLbl
			// 
			this.nameLbl.Dock = System.Windows.Forms.DockStyle.Top;
			this.nameLbl.Location = new System.Drawing.Point(6, 19);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.nameLbl.Size = new System.Drawing.Size(249, 36);
			this.nameLbl.TabIndex = 1;
			this.nameLbl.Text = "label1";
			this.nameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// detailsBox
			// 
			this.detailsBox.Controls.Add(this.dataTC);
			this.detailsBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailsBox.Location = new System.Drawing.Point(270, 3);
			this.detailsBox.Name = "detailsBox";
			this.detailsBox.Padding = new System.Windows.Forms.Padding(9);
			this.tableLayoutPanel1.SetRowSpan(this.detailsBox, 2);
			this.detailsBox.Size = new System.Drawing.Size(528, 393);
			this.detailsBox.TabIndex = 0;
			this.detailsBox.TabStop = false;
			this.detailsBox.Text = "Details";
			// 
			// dataTC
			// 
			this.dataTC.Controls.Add(this.descrTP);
			this.dataTC.Controls.Add(this.fotoTP);
			this.dataTC.Controls.Add(this.assemblyTP);
			this.dataTC.Controls.Add(this.dropTP);
			this.dataTC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataTC.Location = new System.Drawing.Point(9, 22);
			this.dataTC.Name = "dataTC";
			this.dataTC.SelectedIndex = 0;
			this.dataTC.Size = new System.Drawing.Size(510, 362);
			this.dataTC.TabIndex = 0;
			// 
			// descrTP
			// 
			this.descrTP.Controls.Add(this.descrTB);
			this.descrTP.Location = new System.Drawing.Point(4, 22);
			this.descrTP.Name = "descrTP";
			this.descrTP.Padding = new System.Windows.Forms.Padding(3);
			this.descrTP.Size = new System.Drawing.Size(502, 336);
			this.descrTP.TabIndex = 5;
			this.descrTP.Text = "tabPage1";
			this.descrTP.UseVisualStyleBackColor = true;
			// 
			// descrTB
			// 
			this.descrTB.BackColor = System.Drawing.Color.White;
			this.descrTB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.descrTB.Location = new System.Drawing.Point(3, 3);
			this.descrTB.Multiline = true;
			this.descrTB.Name = "descrTB";
			this.descrTB.ReadOnly = true;
			this.descrTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.descrTB.Size = new System.Drawing.Size(496, 330);
			this.descrTB.TabIndex = 0;
			// 
			// fotoTP
			// 
			this.fotoTP.Controls.Add(this.photoPB);
			this.fotoTP.Location = new System.Drawing.Point(4, 22);
			this.fotoTP.Name = "fotoTP";
			this.fotoTP.Size = new System.Drawing.Size(502, 336);
			this.fotoTP.TabIndex = 4;
			this.fotoTP.Text = "tabPage1";
			this.fotoTP.UseVisualStyleBackColor = true;
			// 
			// photoPB
			// 
			this.photoPB.BackColor = System.Drawing.Color.White;
			this.photoPB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.photoPB.Location = new System.Drawing.Point(0, 0);
			this.photoPB.Name = "photoPB";
			this.photoPB.Size = new System.Drawing.Size(502, 336);
			this.photoPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.photoPB.TabIndex = 0;
			this.photoPB.TabStop = false;
			// 
			// assemblyTP
			// 
			this.assemblyTP.Controls.Add(this.assemblyIV);
			this.assemblyTP.Location = new System.Drawing.Point(4, 22);
			this.assemblyTP.Name = "assemblyTP";
			this.assemblyTP.Size = new System.Drawing.Size(502, 336);
			this.assemblyTP.TabIndex = 1;
			this.assemblyTP.Text = "Wymiary";
			this.assemblyTP.UseVisualStyleBackColor = true;
			// 
			// assemblyIV
			// 
			this.assemblyIV.BackColor = System.Drawing.Color.White;
			this.assemblyIV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.assemblyIV.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("assemblyIV.Images")));
			this.assemblyIV.Location = new System.Drawing.Point(0, 0);
			this.assemblyIV.Name = "assemblyIV";
			this.assemblyIV.Size = new System.Drawing.Size(502, 336);
			this.assemblyIV.TabIndex = 0;
			// 
			// dropTP
			// 
			this.dropTP.Controls.Add(this.dropIV);
			this.dropTP.Location = new System.Drawing.Point(4, 22);
			this.dropTP.Name = "dropTP";
			this.dropTP.Size = new System.Drawing.Size(502, 336);
			this.dropTP.TabIndex = 6;
			this.dropTP.Text = "tabPage1";
			this.dropTP.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.Controls.Add(this.paramsBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.familyBox, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.detailsBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.fileLV, 1, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.49466F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.50534F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1068, 480);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// fileLV
			// 
			this.fileLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fileLV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileLV.HideSelection = false;
			this.fileLV.Location = new System.Drawing.Point(270, 402);
			this.fileLV.Name = "fileLV";
			this.tableLayoutPanel1.SetRowSpan(this.fileLV, 2);
			this.fileLV.ShowGroups = false;
			this.fileLV.Size = new System.Drawing.Size(528, 75);
			this.fileLV.TabIndex = 3;
			this.fileLV.UseCompatibleStateImageBehavior = false;
			this.fileLV.SelectedIndexChanged += new System.EventHandler(this.fileLV_SelectedIndexChanged);
			this.fileLV.DoubleClick += new System.EventHandler(this.fileLV_DoubleClick);
			// 
			// dropIV
			// 
			this.dropIV.BackColor = System.Drawing.Color.White;
			this.dropIV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dropIV.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("dropIV.Images")));
			this.dropIV.Location = new System.Drawing.Point(0, 0);
			this.dropIV.Name = "dropIV";
			this.dropIV.Size = new System.Drawing.Size(502, 336);
			this.dropIV.TabIndex = 0;
			// 
			// FanItemView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FanItemView";
			this.Size = new System.Drawing.Size(1068, 480);
			this.familyBox.ResumeLayout(false);
			this.familyBox.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.paramsBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paramsDGV)).EndInit();
			this.detailsBox.ResumeLayout(false);
			this.dataTC.ResumeLayout(false);
			this.descrTP.ResumeLayout(false);
			this.descrTP.PerformLayout();
			this.fotoTP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.photoPB)).EndInit();
			this.assemblyTP.ResumeLayout(false);
			this.dropTP.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox detailsBox;
		private System.Windows.Forms.GroupBox familyBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TreeView itemTV;
		private System.Windows.Forms.GroupBox paramsBox;
		private System.Windows.Forms.DataGridView paramsDGV;
		private System.Windows.Forms.PictureBox photoPB;
		private System.Windows.Forms.ComboBox subpackageCB;
		private System.Windows.Forms.TabControl dataTC;
		private System.Windows.Forms.TextBox descrTB;
		private System.Windows.Forms.TabPage assemblyTP;
		private System.Windows.Forms.TabPage fotoTP;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ListView fileLV;
		private System.Windows.Forms.TabPage descrTP;
		private System.Windows.Forms.Button addItemBtn;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripDropDownButton filterBtn;
		private ImageView assemblyIV;
		private System.Windows.Forms.TabPage dropTP;
		private System.Windows.Forms.DataGridViewTextBoxColumn paramCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueCol;
		private System.Windows.Forms.Label nameLbl;
		private ImageView dropIV;
	}
}
