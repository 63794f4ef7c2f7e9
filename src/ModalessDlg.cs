/*
 * A small non-modal window takes X and Y in two text boxes. OK calls form.addNewLine only when
 * both values parse as integers. Cancel and the close box both hide the window instead of
 * disposing it, so the instance and the text typed into it stay available to show again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Drawer
{
    public class ModalessDlg : Form
    {
        private DrawerForm form;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox textY;
        private System.Windows.Forms.TextBox textX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        // constrictor

        public ModalessDlg(DrawerForm form) 
        {
            this.form = form;
            InitializeComponent();
        }

        // add a new line from the entered coordinates

        private void okButton_Click(object sender, EventArgs e)
        {
            // Empty boxes are skipped at once. TryParse then rejects values such as "12a" or
            // "99999999999" with no message and no change.
            if (textX.Text.Length != 0 && textY.Text.Length != 0)
            {
                int x, y;
                if (int.TryParse(textX.Text, out x) && int.TryParse(textY.Text, out y))
                    form.addNewLine(x, y);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void ModalessDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this instance usable for the next show.
            e.Cancel = true;
            Hide();
        }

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
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.textY = new System.Windows.Forms.TextBox();
            this.textX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(103, 104);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(67, 25);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(15, 104);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(67, 25);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // textY
            // 
            this.textY.Location = new System.Drawing.Point(43, 52);
            this.textY.Name = "textY";
            this.textY.Size = new System.Drawing.Size(127, 21);
            this.textY.TabIndex = 9;
            // 
            // textX
            // 
            this.textX.Location = new System.Drawing.Point(43, 16);
            this.textX.Name = "textX";
            this.textX.Size = new System.Drawing.Size(127, 21);
            this.textX.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Y:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "X:";
            // 
            // ModalessDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 152);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.textY);
            this.Controls.Add(this.textX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ModalessDlg";
            this.Text = "ModalessDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModalessDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}  
