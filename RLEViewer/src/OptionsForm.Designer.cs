namespace RLEViewer
{
    partial class OptionsForm
    {
        private System.Windows.Forms.GroupBox ViewGroupBox;
        private System.Windows.Forms.Label BackColorLabel;
        private System.Windows.Forms.Button BackColorButton;
        private System.Windows.Forms.CheckBox ReplaceTeamColorCheckBox;
        private System.Windows.Forms.Label TeamColorLabel;
        private System.Windows.Forms.Button TeamColorButton;
        private System.Windows.Forms.GroupBox ExportGroupBox;
        private System.Windows.Forms.Label RLETypeLabel;
        private System.Windows.Forms.ComboBox RLETypeComboBox;
        private System.Windows.Forms.CheckBox UseTransparencyCheckBox;
        private System.Windows.Forms.CheckBox UseAlphaCheckBox;
        private System.Windows.Forms.CheckBox UseTeamColorCheckBox;
        private System.Windows.Forms.Label PaletteDepthLabel;
        private System.Windows.Forms.ComboBox PaletteDepthComboBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.ColorDialog ColorDialog;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ViewGroupBox = new System.Windows.Forms.GroupBox();
            this.BackColorLabel = new System.Windows.Forms.Label();
            this.BackColorButton = new System.Windows.Forms.Button();
            this.ReplaceTeamColorCheckBox = new System.Windows.Forms.CheckBox();
            this.TeamColorLabel = new System.Windows.Forms.Label();
            this.TeamColorButton = new System.Windows.Forms.Button();
            this.ExportGroupBox = new System.Windows.Forms.GroupBox();
            this.RLETypeLabel = new System.Windows.Forms.Label();
            this.RLETypeComboBox = new System.Windows.Forms.ComboBox();
            this.UseTransparencyCheckBox = new System.Windows.Forms.CheckBox();
            this.UseAlphaCheckBox = new System.Windows.Forms.CheckBox();
            this.UseTeamColorCheckBox = new System.Windows.Forms.CheckBox();
            this.PaletteDepthLabel = new System.Windows.Forms.Label();
            this.PaletteDepthComboBox = new System.Windows.Forms.ComboBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.ViewGroupBox.SuspendLayout();
            this.ExportGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ViewGroupBox
            // 
            this.ViewGroupBox.Controls.Add(this.BackColorLabel);
            this.ViewGroupBox.Controls.Add(this.BackColorButton);
            this.ViewGroupBox.Controls.Add(this.ReplaceTeamColorCheckBox);
            this.ViewGroupBox.Controls.Add(this.TeamColorLabel);
            this.ViewGroupBox.Controls.Add(this.TeamColorButton);
            this.ViewGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ViewGroupBox.Name = "ViewGroupBox";
            this.ViewGroupBox.Size = new System.Drawing.Size(260, 105);
            this.ViewGroupBox.TabIndex = 0;
            this.ViewGroupBox.TabStop = false;
            this.ViewGroupBox.Text = "View";
            // 
            // BackColorLabel
            // 
            this.BackColorLabel.AutoSize = true;
            this.BackColorLabel.Location = new System.Drawing.Point(6, 24);
            this.BackColorLabel.Name = "BackColorLabel";
            this.BackColorLabel.TabIndex = 0;
            this.BackColorLabel.Text = "Background color:";
            // 
            // BackColorButton
            // 
            this.BackColorButton.Location = new System.Drawing.Point(150, 19);
            this.BackColorButton.Name = "BackColorButton";
            this.BackColorButton.Size = new System.Drawing.Size(100, 23);
            this.BackColorButton.TabIndex = 1;
            this.BackColorButton.Click += new System.EventHandler(this.ColorButtonClick);
            // 
            // ReplaceTeamColorCheckBox
            // 
            this.ReplaceTeamColorCheckBox.AutoSize = true;
            this.ReplaceTeamColorCheckBox.Location = new System.Drawing.Point(9, 49);
            this.ReplaceTeamColorCheckBox.Name = "ReplaceTeamColorCheckBox";
            this.ReplaceTeamColorCheckBox.TabIndex = 2;
            this.ReplaceTeamColorCheckBox.Text = "Replace team color";
            this.ReplaceTeamColorCheckBox.UseVisualStyleBackColor = true;
            // 
            // TeamColorLabel
            // 
            this.TeamColorLabel.AutoSize = true;
            this.TeamColorLabel.Location = new System.Drawing.Point(6, 78);
            this.TeamColorLabel.Name = "TeamColorLabel";
            this.TeamColorLabel.TabIndex = 3;
            this.TeamColorLabel.Text = "Team color:";
            // 
            // TeamColorButton
            // 
            this.TeamColorButton.Location = new System.Drawing.Point(150, 73);
            this.TeamColorButton.Name = "TeamColorButton";
            this.TeamColorButton.Size = new System.Drawing.Size(100, 23);
            this.TeamColorButton.TabIndex = 4;
            this.TeamColorButton.Click += new System.EventHandler(this.ColorButtonClick);
            // 
            // ExportGroupBox
            // 
            this.ExportGroupBox.Controls.Add(this.RLETypeLabel);
            this.ExportGroupBox.Controls.Add(this.RLETypeComboBox);
            this.ExportGroupBox.Controls.Add(this.UseTransparencyCheckBox);
            this.ExportGroupBox.Controls.Add(this.UseAlphaCheckBox);
            this.ExportGroupBox.Controls.Add(this.UseTeamColorCheckBox);
            this.ExportGroupBox.Controls.Add(this.PaletteDepthLabel);
            this.ExportGroupBox.Controls.Add(this.PaletteDepthComboBox);
            this.ExportGroupBox.Location = new System.Drawing.Point(12, 123);
            this.ExportGroupBox.Name = "ExportGroupBox";
            this.ExportGroupBox.Size = new System.Drawing.Size(260, 155);
            this.ExportGroupBox.TabIndex = 1;
            this.ExportGroupBox.TabStop = false;
            this.ExportGroupBox.Text = "RLE Export";
            // 
            // RLETypeLabel
            // 
            this.RLETypeLabel.AutoSize = true;
            this.RLETypeLabel.Location = new System.Drawing.Point(6, 24);
            this.RLETypeLabel.Name = "RLETypeLabel";
            this.RLETypeLabel.TabIndex = 0;
            this.RLETypeLabel.Text = "RLE type:";
            // 
            // RLETypeComboBox
            // 
            this.RLETypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RLETypeComboBox.Items.AddRange(new object[] {
            "Paletted",
            "True color"});
            this.RLETypeComboBox.Location = new System.Drawing.Point(150, 20);
            this.RLETypeComboBox.Name = "RLETypeComboBox";
            this.RLETypeComboBox.Size = new System.Drawing.Size(100, 21);
            this.RLETypeComboBox.TabIndex = 1;
            // 
            // UseTransparencyCheckBox
            // 
            this.UseTransparencyCheckBox.AutoSize = true;
            this.UseTransparencyCheckBox.Location = new System.Drawing.Point(9, 49);
            this.UseTransparencyCheckBox.Name = "UseTransparencyCheckBox";
            this.UseTransparencyCheckBox.TabIndex = 2;
            this.UseTransparencyCheckBox.Text = "Use transparency";
            this.UseTransparencyCheckBox.UseVisualStyleBackColor = true;
            // 
            // UseAlphaCheckBox
            // 
            this.UseAlphaCheckBox.AutoSize = true;
            this.UseAlphaCheckBox.Location = new System.Drawing.Point(9, 72);
            this.UseAlphaCheckBox.Name = "UseAlphaCheckBox";
            this.UseAlphaCheckBox.TabIndex = 3;
            this.UseAlphaCheckBox.Text = "Use alpha";
            this.UseAlphaCheckBox.UseVisualStyleBackColor = true;
            // 
            // UseTeamColorCheckBox
            // 
            this.UseTeamColorCheckBox.AutoSize = true;
            this.UseTeamColorCheckBox.Location = new System.Drawing.Point(9, 95);
            this.UseTeamColorCheckBox.Name = "UseTeamColorCheckBox";
            this.UseTeamColorCheckBox.TabIndex = 4;
            this.UseTeamColorCheckBox.Text = "Use team color";
            this.UseTeamColorCheckBox.UseVisualStyleBackColor = true;
            // 
            // PaletteDepthLabel
            // 
            this.PaletteDepthLabel.AutoSize = true;
            this.PaletteDepthLabel.Location = new System.Drawing.Point(6, 125);
            this.PaletteDepthLabel.Name = "PaletteDepthLabel";
            this.PaletteDepthLabel.TabIndex = 5;
            this.PaletteDepthLabel.Text = "Palette depth:";
            // 
            // PaletteDepthComboBox
            // 
            this.PaletteDepthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaletteDepthComboBox.Items.AddRange(new object[] {
            "16 bit",
            "32 bit"});
            this.PaletteDepthComboBox.Location = new System.Drawing.Point(150, 121);
            this.PaletteDepthComboBox.Name = "PaletteDepthComboBox";
            this.PaletteDepthComboBox.Size = new System.Drawing.Size(100, 21);
            this.PaletteDepthComboBox.TabIndex = 6;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(197, 290);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(284, 325);
            this.Controls.Add(this.ViewGroupBox);
            this.Controls.Add(this.ExportGroupBox);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ViewGroupBox.ResumeLayout(false);
            this.ViewGroupBox.PerformLayout();
            this.ExportGroupBox.ResumeLayout(false);
            this.ExportGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
