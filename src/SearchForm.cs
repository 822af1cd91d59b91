/*
 * Collects a search string and case and whole-word choices in a small fixed dialog centred on its
 * parent. The caller reads SearchString and FindOptions after the dialog closes. FindOptions is
 * rebuilt from the check boxes only when Find is clicked, and pressing Enter triggers the same
 * click through AcceptButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Evmevan.DotTail
{
    public class SearchForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox cbxWholeWord;
        private System.Windows.Forms.CheckBox cbxMatchCase;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBoxFinds findOptions;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose(); 
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.cbxMatchCase = new System.Windows.Forms.CheckBox();
            this.cbxWholeWord = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Find what:";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(12, 30);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(263, 20);
            this.txtFind.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFind.Location = new System.Drawing.Point(200, 81);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.BtnFindClick);
            // 
            // cbxMatchCase
            // 
            this.cbxMatchCase.Location = new System.Drawing.Point(12, 56);
            this.cbxMatchCase.Name = "cbxMatchCase";
            this.cbxMatchCase.Size = new System.Drawing.Size(127, 21);
            this.cbxMatchCase.TabIndex = 1;
            this.cbxMatchCase.Text = "Match case";
            this.cbxMatchCase.UseVisualStyleBackColor = true;
            // 
            // cbxWholeWord
            // 
            this.cbxWholeWord.Location = new System.Drawing.Point(12, 81);
            this.cbxWholeWord.Name = "cbxWholeWord";
            this.cbxWholeWord.Size = new System.Drawing.Size(127, 21);
            this.cbxWholeWord.TabIndex = 2;
            this.cbxWholeWord.Text = "Match whole word";
            this.cbxWholeWord.UseVisualStyleBackColor = true;
            // 
            // SearchForm
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 116);
            this.Controls.Add(this.cbxWholeWord);
            this.Controls.Add(this.cbxMatchCase);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SearchForm()
		{
			this.InitializeComponent();
		}

        public string SearchString
        {
            get
            {
                return this.txtFind.Text;
            }
            set
            {
                this.txtFind.Text = value;
            }
        }

        public RichTextBoxFinds FindOptions
        {
            get
            {
                return this.findOptions;
            }
            set
            {
                this.findOptions = value;
            }
        }

        /// <summary>
        /// The flags are rebuilt from None on each click, so an earlier choice never lingers; with
        /// both boxes ticked the result is MatchCase | WholeWord. Because the button's DialogResult
        /// is OK, closing here gives the dialog a result of OK.
        /// </summary>
        void BtnFindClick(object sender, EventArgs e)
        {
            this.findOptions = RichTextBoxFinds.None;

            if (this.cbxMatchCase.Checked)
            {
                this.findOptions |= RichTextBoxFinds.MatchCase;
            }

            if (this.cbxWholeWord.Checked)
            {
                this.findOptions |= RichTextBoxFinds.WholeWord;
            }

            this.Close();
        }
    }
}
