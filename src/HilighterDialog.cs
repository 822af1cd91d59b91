/*
 * Edits one hilighter: its name, expression, expression and hilight types, case, colours by
 * known-colour name, and whether it is enabled and applied to existing text. The controls are
 * filled from Hilighter when it is set, and written back into that same object only on OK, so
 * Cancel changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evmevan.DotTail
{
    public class HilighterDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblExpression;
        private System.Windows.Forms.TextBox txtExpression;
        private System.Windows.Forms.Label lblExpressionType;
        private System.Windows.Forms.ComboBox cbxExpressionType;
        private System.Windows.Forms.Label lblHilightType;
        private System.Windows.Forms.ComboBox cbxHilightType;
        private System.Windows.Forms.Label lblTextColor;
        private System.Windows.Forms.ComboBox cbxTextColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.ComboBox cbxBackColor;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.CheckBox chkApplyToExisting;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The object the setter last received; BtnOKClick writes the control values into it.
        /// </summary>
        private Hilighter hilighter;

        /// <summary>
        /// The type and colour lists are loaded with enum names, so the setter selects by name and
        /// BtnOKClick turns the chosen name back into a value.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblExpression = new System.Windows.Forms.Label();
            this.txtExpression = new System.Windows.Forms.TextBox();
            this.lblExpressionType = new System.Windows.Forms.Label();
            this.cbxExpressionType = new System.Windows.Forms.ComboBox();
            this.lblHilightType = new System.Windows.Forms.Label();
            this.cbxHilightType = new System.Windows.Forms.ComboBox();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.cbxTextColor = new System.Windows.Forms.ComboBox();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.cbxBackColor = new System.Windows.Forms.ComboBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.chkApplyToExisting = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(90, 18);
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(108, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblExpression
            // 
            this.lblExpression.Location = new System.Drawing.Point(12, 42);
            this.lblExpression.Size = new System.Drawing.Size(90, 18);
            this.lblExpression.Text = "Expression:";
            // 
            // txtExpression
            // 
            this.txtExpression.Location = new System.Drawing.Point(108, 39);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new System.Drawing.Size(200, 20);
            this.txtExpression.TabIndex = 1;
            // 
            // lblExpressionType
            // 
            this.lblExpressionType.Location = new System.Drawing.Point(12, 69);
            this.lblExpressionType.Size = new System.Drawing.Size(90, 18);
            this.lblExpressionType.Text = "Expression type:";
            // 
            // cbxExpressionType
            // 
            this.cbxExpressionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExpressionType.Items.AddRange(Enum.GetNames(typeof(Hilighter.ExpressionTypes)));
            this.cbxExpressionType.Location = new System.Drawing.Point(108, 66);
            this.cbxExpressionType.Name = "cbxExpressionType";
            this.cbxExpressionType.Size = new System.Drawing.Size(200, 21);
            this.cbxExpressionType.TabIndex = 2;
            // 
            // lblHilightType
            // 
            this.lblHilightType.Location = new System.Drawing.Point(12, 96);
            this.lblHilightType.Size = new System.Drawing.Size(90, 18);
            this.lblHilightType.Text = "Hilight:";
            // 
            // cbxHilightType
            // 
            this.cbxHilightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHilightType.Items.AddRange(Enum.GetNames(typeof(Hilighter.HilightTypes)));
            this.cbxHilightType.Location = new System.Drawing.Point(108, 93);
            this.cbxHilightType.Name = "cbxHilightType";
            this.cbxHilightType.Size = new System.Drawing.Size(200, 21);
            this.cbxHilightType.TabIndex = 3;
            // 
            // lblTextColor
            // 
            this.lblTextColor.Location = new System.Drawing.Point(12, 123);
            this.lblTextColor.Size = new System.Drawing.Size(90, 18);
            this.lblTextColor.Text = "Text colour:";
            // 
            // cbxTextColor
            // 
            this.cbxTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTextColor.Items.AddRange(Enum.GetNames(typeof(KnownColor)));
            this.cbxTextColor.Location = new System.Drawing.Point(108, 120);
            this.cbxTextColor.Name = "cbxTextColor";
            this.cbxTextColor.Size = new System.Drawing.Size(200, 21);
            this.cbxTextColor.TabIndex = 4;
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(12, 150);
            this.lblBackColor.Size = new System.Drawing.Size(90, 18);
            this.lblBackColor.Text = "Back colour:";
            // 
            // cbxBackColor
            // 
            this.cbxBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBackColor.Items.AddRange(Enum.GetNames(typeof(KnownColor)));
            this.cbxBackColor.Location = new System.Drawing.Point(108, 147);
            this.cbxBackColor.Name = "cbxBackColor";
            this.cbxBackColor.Size = new System.Drawing.Size(200, 21);
            this.cbxBackColor.TabIndex = 5;
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.Location = new System.Drawing.Point(12, 176);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(296, 21);
            this.chkIgnoreCase.TabIndex = 6;
            this.chkIgnoreCase.Text = "Ignore case";
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(12, 200);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(296, 21);
            this.chkEnabled.TabIndex = 7;
            this.chkEnabled.Text = "Enabled";
            // 
            // chkApplyToExisting
            // 
            this.chkApplyToExisting.Location = new System.Drawing.Point(12, 224);
            this.chkApplyToExisting.Name = "chkApplyToExisting";
            this.chkApplyToExisting.Size = new System.Drawing.Size(296, 21);
            this.chkApplyToExisting.TabIndex = 8;
            this.chkApplyToExisting.Text = "Apply to existing text";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(152, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(233, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // HilighterDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 290);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblName, this.txtName, this.lblExpression, this.txtExpression,
                this.lblExpressionType, this.cbxExpressionType, this.lblHilightType, this.cbxHilightType,
                this.lblTextColor, this.cbxTextColor, this.lblBackColor, this.cbxBackColor,
                this.chkIgnoreCase, this.chkEnabled, this.chkApplyToExisting, this.btnOK, this.btnCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HilighterDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Hilighter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public HilighterDialog()
        {
            this.InitializeComponent();
            // Starting from a default Hilighter fills every control and gives OK an object to
            // write into, even if the caller never sets one.
            this.Hilighter = new Hilighter();
        }

        public Hilighter Hilighter
        {
            get
            {
                return this.hilighter;
            }
            set
            {
                // The field is stored first, so later edits go to the object assigned here.
                this.hilighter = value;
                this.txtName.Text = value.Name;
                this.txtExpression.Text = value.Expression;
                // ToString gives an enum name, one of the strings the list was loaded with, so it
                // matches one entry.
                this.cbxExpressionType.SelectedItem = value.ExpressionType.ToString();
                this.cbxHilightType.SelectedItem = value.HilightType.ToString();
                // Colours are kept as KnownColor names, matching the entries in both colour lists.
                this.cbxTextColor.SelectedItem = value.TextColorName;
                this.cbxBackColor.SelectedItem = value.BackColorName;
                this.chkIgnoreCase.Checked = value.IgnoreCase;
                this.chkEnabled.Checked = value.Enabled;
                this.chkApplyToExisting.Checked = value.ApplyToExisting;
            }
        }

        /// <summary>
        /// Click handler for btnOK, run before its DialogResult of OK closes the modal dialog;
        /// btnCancel has no handler.
        /// </summary>
        void BtnOKClick(object sender, EventArgs e)
        {
            this.hilighter.Name = this.txtName.Text;
            this.hilighter.Expression = this.txtExpression.Text;
            // Enum.Parse maps the selected name back to the enum member of that name.
            this.hilighter.ExpressionType = (Hilighter.ExpressionTypes)Enum.Parse(typeof(Hilighter.ExpressionTypes), (string)this.cbxExpressionType.SelectedItem);
            this.hilighter.HilightType = (Hilighter.HilightTypes)Enum.Parse(typeof(Hilighter.HilightTypes), (string)this.cbxHilightType.SelectedItem);
            // The colour is stored as the selected KnownColor name string, not as a Color.
            this.hilighter.TextColorName = (string)this.cbxTextColor.SelectedItem;
            this.hilighter.BackColorName = (string)this.cbxBackColor.SelectedItem;
            this.hilighter.IgnoreCase = this.chkIgnoreCase.Checked;
            this.hilighter.Enabled = this.chkEnabled.Checked;
            this.hilighter.ApplyToExisting = this.chkApplyToExisting.Checked;
        }
    }
}
