using System.Drawing;
using System.Windows.Forms;

namespace Ixberia.Core
{
    partial class ImageView
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            nextBtn = new Button();
            prevBtn = new Button();
            panel = new Panel();
            pictureBox = new PictureBox();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // nextBtn
            // 
            nextBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nextBtn.FlatStyle = FlatStyle.Flat;
            nextBtn.Location = new Point(386, 5);
            nextBtn.Name = "nextBtn";
            nextBtn.Size = new Size(23, 23);
            nextBtn.TabIndex = 0;
            nextBtn.Text = ">";
            nextBtn.UseVisualStyleBackColor = true;
            nextBtn.Click += nextBtn_Click;
            // 
            // prevBtn
            // 
            prevBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            prevBtn.FlatStyle = FlatStyle.Flat;
            prevBtn.Location = new Point(357, 5);
            prevBtn.Name = "prevBtn";
            prevBtn.Size = new Size(23, 23);
            prevBtn.TabIndex = 1;
            prevBtn.Text = "<";
            prevBtn.UseVisualStyleBackColor = true;
            prevBtn.Click += prevBtn_Click;
            // 
            // panel
            // 
            panel.Controls.Add(prevBtn);
            panel.Controls.Add(nextBtn);
            panel.Dock = DockStyle.Bottom;
            panel.Location = new Point(0, 300);
            panel.Name = "panel";
            panel.Size = new Size(412, 31);
            panel.TabIndex = 2;
            // 
            // pictureBox
            // 
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.Location = new Point(0, 0);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(412, 300);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.TabIndex = 3;
            pictureBox.TabStop = false;
            // 
            // ImageView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(pictureBox);
            Controls.Add(panel);
            Name = "ImageView";
            Size = new Size(412, 331);
            panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Button nextBtn;
        private Button prevBtn;
        private Panel panel;
        private PictureBox pictureBox;
    }
}
