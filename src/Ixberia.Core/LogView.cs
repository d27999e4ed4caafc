/*
 * Shows the event log as coloured lines in a read-only black text box. The form subscribes to
 * EventLog in its constructor and appends every message with a timestamp, colouring errors red,
 * warnings orange and everything else sky blue. The user's close only hides the form, so the same
 * instance keeps collecting messages and can be shown again; disposing it stops the collecting.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public class LogView : Form
    {
        private System.ComponentModel.IContainer components = null;
        private RichTextBox textBox;

        public LogView()
        {
            InitializeComponent();
            // The handle is made on the creating thread, so that messages from other threads are
            // marshalled to it from the start.
            CreateHandle();
            EventLog.MessageEvent += new EventHandler<MessageEventArgs>(HandleMessageEvent);
        }

        private delegate void SetTextCallback(string text, RichTextBox box, Color cl);

        private Color errorCl = Color.Red;
        private Color warningCl = Color.DarkOrange;
        private Color defaultCl = Color.SkyBlue;

        private void AppendMessage(MessageEventArgs e)
        {
            Color cl;
            switch (e.MessageType)
                {
                case MessageType.Warning: cl = warningCl; break;
                case MessageType.Error: cl = errorCl; break;
                default: cl = defaultCl; break;
            }
            string message = $"{e.Timestamp:HH:mm:ss} : {e.Message}";
            SetText(message, textBox, cl);
        }

        private void HandleMessageEvent(object sender, MessageEventArgs e)
        {
            AppendMessage(e);
        }

        private void SetText(string text, RichTextBox box, Color cl)
        {
            // Messages raised on another thread are marshalled to the UI thread. Once the form's
            // handle is gone, the message is dropped.
            if (box.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                if (this.IsHandleCreated)
                    this.Invoke(d, new object[] { text, box, cl });
            }
            else
            {
                // Colours just the appended text: it selects from the old end to the new end, sets
                // the colour, then clears the selection.
                int start = box.TextLength;
                box.AppendText($"{text}{Environment.NewLine}");
                box.SelectionStart = start;
                box.SelectionLength = box.TextLength - start;
                box.SelectionColor = cl;
                box.DeselectAll();
            }
        }

        private void LogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close keeps the form and its event handler alive; an
            // application exit, a shutdown or an owner's close goes ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) EventLog.MessageEvent -= HandleMessageEvent;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox = new RichTextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = Color.Black;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.DetectUrls = false;
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.textBox.Location = new Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.Size = new Size(741, 377);
            this.textBox.TabIndex = 0;
            this.textBox.Text = "";
            // 
            // LogView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(741, 377);
            this.Controls.Add(this.textBox);
            this.Name = "LogView";
            this.FormClosing += new FormClosingEventHandler(this.LogView_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
