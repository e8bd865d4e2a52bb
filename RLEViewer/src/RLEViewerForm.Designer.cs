namespace RLEViewer
{
    partial class RLEViewerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.OpenFileDialog ImportRLEDialog;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        private System.Windows.Forms.TextBox FilenameTextBox;
        private System.Windows.Forms.PictureBox ViewBox;
        private System.Windows.Forms.Button ImportRLEButton;
        private System.Windows.Forms.Button PreviousRLEButton;
        private System.Windows.Forms.Button NextRLEButton;
        private System.Windows.Forms.Label IndexLabel;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Button SaveImageButton;
        private System.Windows.Forms.Button OpenImageButton;
        private System.Windows.Forms.Button ExportRLEButton;
        private System.Windows.Forms.SaveFileDialog ExportRLEDialog;
        private System.Windows.Forms.SaveFileDialog SaveImageDialog;
        private System.Windows.Forms.OpenFileDialog OpenImageDialog;
        private System.Windows.Forms.Panel ViewPanel;
        private System.Windows.Forms.Button AboutButton;
        private System.Windows.Forms.Button OptionsButton;
        private System.Windows.Forms.Button SaveMaskButton;
        private System.Windows.Forms.Button OpenMaskButton;
        private System.Windows.Forms.ToolTip FormToolTip;
        private System.Windows.Forms.Label MaskInfoLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeAllBitmaps();
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImportRLEDialog = new System.Windows.Forms.OpenFileDialog();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FilenameTextBox = new System.Windows.Forms.TextBox();
            this.ViewPanel = new System.Windows.Forms.Panel();
            this.ViewBox = new System.Windows.Forms.PictureBox();
            this.NextRLEButton = new System.Windows.Forms.Button();
            this.IndexLabel = new System.Windows.Forms.Label();
            this.PreviousRLEButton = new System.Windows.Forms.Button();
            this.ExportRLEButton = new System.Windows.Forms.Button();
            this.OpenImageButton = new System.Windows.Forms.Button();
            this.ImportRLEButton = new System.Windows.Forms.Button();
            this.SaveImageButton = new System.Windows.Forms.Button();
            this.SaveMaskButton = new System.Windows.Forms.Button();
            this.OpenMaskButton = new System.Windows.Forms.Button();
            this.InfoLabel = new System.Windows.Forms.Label();
            this.AboutButton = new System.Windows.Forms.Button();
            this.OptionsButton = new System.Windows.Forms.Button();
            this.MaskInfoLabel = new System.Windows.Forms.Label();
            this.ExportRLEDialog = new System.Windows.Forms.SaveFileDialog();
            this.SaveImageDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.FormToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TableLayoutPanel.SuspendLayout();
            this.ViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ImportRLEDialog
            // 
            this.ImportRLEDialog.Filter = "RLE Images (*.rle)|*.rle";
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.TableLayoutPanel.ColumnCount = 5;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.TableLayoutPanel.Controls.Add(this.FilenameTextBox, 1, 2);
            this.TableLayoutPanel.Controls.Add(this.ViewPanel, 0, 0);
            this.TableLayoutPanel.Controls.Add(this.NextRLEButton, 3, 1);
            this.TableLayoutPanel.Controls.Add(this.IndexLabel, 2, 1);
            this.TableLayoutPanel.Controls.Add(this.PreviousRLEButton, 1, 1);
            this.TableLayoutPanel.Controls.Add(this.ExportRLEButton, 4, 2);
            this.TableLayoutPanel.Controls.Add(this.OpenImageButton, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.ImportRLEButton, 4, 1);
            this.TableLayoutPanel.Controls.Add(this.SaveImageButton, 0, 2);
            this.TableLayoutPanel.Controls.Add(this.SaveMaskButton, 0, 5);
            this.TableLayoutPanel.Controls.Add(this.OpenMaskButton, 0, 4);
            this.TableLayoutPanel.Controls.Add(this.InfoLabel, 1, 4);
            this.TableLayoutPanel.Controls.Add(this.AboutButton, 4, 5);
            this.TableLayoutPanel.Controls.Add(this.OptionsButton, 4, 4);
            this.TableLayoutPanel.Controls.Add(this.MaskInfoLabel, 1, 5);
            this.TableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.RowCount = 6;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanel.Size = new System.Drawing.Size(446, 427);
            this.TableLayoutPanel.TabIndex = 0;
            // 
            // FilenameTextBox
            // 
            this.FilenameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel.SetColumnSpan(this.FilenameTextBox, 3);
            this.FilenameTextBox.Location = new System.Drawing.Point(111, 342);
            this.FilenameTextBox.Name = "FilenameTextBox";
            this.FilenameTextBox.ReadOnly = true;
            this.FilenameTextBox.Size = new System.Drawing.Size(224, 20);
            this.FilenameTextBox.TabIndex = 4;
            this.FilenameTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            // 
            // ViewPanel
            // 
            this.ViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewPanel.AutoScroll = true;
            this.ViewPanel.BackColor = System.Drawing.Color.Transparent;
            this.TableLayoutPanel.SetColumnSpan(this.ViewPanel, 5);
            this.ViewPanel.Controls.Add(this.ViewBox);
            this.ViewPanel.Location = new System.Drawing.Point(3, 3);
            this.ViewPanel.Name = "ViewPanel";
            this.ViewPanel.Size = new System.Drawing.Size(440, 304);
            this.ViewPanel.TabIndex = 9;
            // 
            // ViewBox
            // 
            this.ViewBox.BackColor = System.Drawing.Color.Black;
            this.ViewBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ViewBox.Location = new System.Drawing.Point(0, 0);
            this.ViewBox.Name = "ViewBox";
            this.ViewBox.Size = new System.Drawing.Size(0, 0);
            this.ViewBox.TabIndex = 1;
            this.ViewBox.TabStop = false;
            // 
            // NextRLEButton
            // 
            this.NextRLEButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.NextRLEButton.FlatAppearance.BorderSize = 0;
            this.NextRLEButton.Location = new System.Drawing.Point(313, 313);
            this.NextRLEButton.Name = "NextRLEButton";
            this.NextRLEButton.Size = new System.Drawing.Size(22, 22);
            this.NextRLEButton.TabIndex = 2;
            this.NextRLEButton.Text = ">";
            this.FormToolTip.SetToolTip(this.NextRLEButton, "Load the next RLE in the directory.");
            this.NextRLEButton.UseVisualStyleBackColor = true;
            this.NextRLEButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            this.NextRLEButton.Click += new System.EventHandler(this.NextButtonClick);
            // 
            // IndexLabel
            // 
            this.IndexLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.IndexLabel.AutoSize = true;
            this.IndexLabel.Location = new System.Drawing.Point(223, 317);
            this.IndexLabel.Name = "IndexLabel";
            this.IndexLabel.Size = new System.Drawing.Size(0, 13);
            this.IndexLabel.TabIndex = 1;
            // 
            // PreviousRLEButton
            // 
            this.PreviousRLEButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PreviousRLEButton.FlatAppearance.BorderSize = 0;
            this.PreviousRLEButton.Location = new System.Drawing.Point(111, 313);
            this.PreviousRLEButton.Name = "PreviousRLEButton";
            this.PreviousRLEButton.Size = new System.Drawing.Size(22, 22);
            this.PreviousRLEButton.TabIndex = 0;
            this.PreviousRLEButton.Text = "<";
            this.FormToolTip.SetToolTip(this.PreviousRLEButton, "Load the previous RLE in the directory.");
            this.PreviousRLEButton.UseVisualStyleBackColor = true;
            this.PreviousRLEButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            this.PreviousRLEButton.Click += new System.EventHandler(this.PreviousButtonClick);
            // 
            // ExportRLEButton
            // 
            this.ExportRLEButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ExportRLEButton.FlatAppearance.BorderSize = 0;
            this.ExportRLEButton.Location = new System.Drawing.Point(342, 341);
            this.ExportRLEButton.Name = "ExportRLEButton";
            this.ExportRLEButton.Size = new System.Drawing.Size(100, 22);
            this.ExportRLEButton.TabIndex = 5;
            this.ExportRLEButton.Text = "&Export RLE...";
            this.FormToolTip.SetToolTip(this.ExportRLEButton, "Save the currently displayed image as RLE.");
            this.ExportRLEButton.UseVisualStyleBackColor = true;
            this.ExportRLEButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            this.ExportRLEButton.Click += new System.EventHandler(this.ExportRLEButtonClick);
            // 
            // OpenImageButton
            // 
            this.OpenImageButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OpenImageButton.FlatAppearance.BorderSize = 0;
            this.OpenImageButton.Location = new System.Drawing.Point(4, 313);
            this.OpenImageButton.Name = "OpenImageButton";
            this.OpenImageButton.Size = new System.Drawing.Size(100, 22);
            this.OpenImageButton.TabIndex = 6;
            this.OpenImageButton.Text = "Open Image...";
            this.FormToolTip.SetToolTip(this.OpenImageButton, "Open an image for exporting as RLE.");
            this.OpenImageButton.UseVisualStyleBackColor = true;
            this.OpenImageButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            this.OpenImageButton.Click += new System.EventHandler(this.OpenImageButtonClick);
            // 
            // ImportRLEButton
            // 
            this.ImportRLEButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ImportRLEButton.FlatAppearance.BorderSize = 0;
            this.ImportRLEButton.Location = new System.Drawing.Point(342, 313);
            this.ImportRLEButton.Name = "ImportRLEButton";
            this.ImportRLEButton.Size = new System.Drawing.Size(100, 22);
            this.ImportRLEButton.TabIndex = 3;
            this.ImportRLEButton.Text = "&Import RLE...";
            this.FormToolTip.SetToolTip(this.ImportRLEButton, "Open a RLE image.");
            this.ImportRLEButton.UseVisualStyleBackColor = true;
            this.ImportRLEButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            this.ImportRLEButton.Click += new System.EventHandler(this.ImportRLEButtonClick);
            // 
            // SaveImageButton
            // 
            this.SaveImageButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SaveImageButton.FlatAppearance.BorderSize = 0;
            this.SaveImageButton.Location = new System.Drawing.Point(4, 341);
            this.SaveImageButton.Name = "SaveImageButton";
            this.SaveImageButton.Size = new System.Drawing.Size(100, 22);
            this.SaveImageButton.TabIndex = 8;
            this.SaveImageButton.Text = "Save Image...";
            this.FormToolTip.SetToolTip(this.SaveImageButton, "Save the currently displayed image.");
            this.SaveImageButton.UseVisualStyleBackColor = true;
            this.SaveImageButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ControlPreviewKeyDown);
            this.SaveImageButton.Click += new System.EventHandler(this.SaveImageButtonClick);
            // 
            // SaveMaskButton
            // 
            this.SaveMaskButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SaveMaskButton.FlatAppearance.BorderSize = 0;
            this.SaveMaskButton.Location = new System.Drawing.Point(4, 402);
            this.SaveMaskButton.Name = "SaveMaskButton";
            this.SaveMaskButton.Size = new System.Drawing.Size(100, 22);
            this.SaveMaskButton.TabIndex = 13;
            this.SaveMaskButton.Text = "Save Mask...";
            this.FormToolTip.SetToolTip(this.SaveMaskButton, "Save the team color mask of the currently displayed image (if any).");
            this.SaveMaskButton.UseVisualStyleBackColor = true;
            this.SaveMaskButton.Click += new System.EventHandler(this.SaveMaskButtonClick);
            // 
            // OpenMaskButton
            // 
            this.OpenMaskButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OpenMaskButton.FlatAppearance.BorderSize = 0;
            this.OpenMaskButton.Location = new System.Drawing.Point(4, 374);
            this.OpenMaskButton.Name = "OpenMaskButton";
            this.OpenMaskButton.Size = new System.Drawing.Size(100, 22);
            this.OpenMaskButton.TabIndex = 12;
            this.OpenMaskButton.Text = "Open Mask...";
            this.FormToolTip.SetToolTip(this.OpenMaskButton, "Open an image to use as team color mask when exporting as RLE.");
            this.OpenMaskButton.UseVisualStyleBackColor = true;
            this.OpenMaskButton.Click += new System.EventHandler(this.OpenMaskButtonClick);
            // 
            // InfoLabel
            // 
            this.InfoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.InfoLabel.AutoSize = true;
            this.TableLayoutPanel.SetColumnSpan(this.InfoLabel, 3);
            this.InfoLabel.Location = new System.Drawing.Point(185, 378);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(75, 13);
            this.InfoLabel.TabIndex = 7;
            this.InfoLabel.Text = "No file loaded.";
            // 
            // AboutButton
            // 
            this.AboutButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AboutButton.FlatAppearance.BorderSize = 0;
            this.AboutButton.Location = new System.Drawing.Point(342, 402);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(100, 22);
            this.AboutButton.TabIndex = 11;
            this.AboutButton.Text = "About...";
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButtonClick);
            // 
            // OptionsButton
            // 
            this.OptionsButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OptionsButton.FlatAppearance.BorderSize = 0;
            this.OptionsButton.Location = new System.Drawing.Point(342, 374);
            this.OptionsButton.Name = "OptionsButton";
            this.OptionsButton.Size = new System.Drawing.Size(100, 22);
            this.OptionsButton.TabIndex = 10;
            this.OptionsButton.Text = "Options...";
            this.FormToolTip.SetToolTip(this.OptionsButton, "Choose view and export options.");
            this.OptionsButton.UseVisualStyleBackColor = true;
            this.OptionsButton.Click += new System.EventHandler(this.OptionsButtonClick);
            // 
            // MaskInfoLabel
            // 
            this.MaskInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.MaskInfoLabel.AutoSize = true;
            this.TableLayoutPanel.SetColumnSpan(this.MaskInfoLabel, 3);
            this.MaskInfoLabel.Location = new System.Drawing.Point(223, 406);
            this.MaskInfoLabel.Name = "MaskInfoLabel";
            this.MaskInfoLabel.Size = new System.Drawing.Size(0, 13);
            this.MaskInfoLabel.TabIndex = 14;
            // 
            // ExportRLEDialog
            // 
            this.ExportRLEDialog.Filter = "RLE Image (*.rle)|*.rle";
            // 
            // SaveImageDialog
            // 
            this.SaveImageDialog.Filter = "Bitmap Image (*.bmp)|*.bmp|GIF Image (*.gif)|*.gif|JPG Image (*.jpg)|*.jpg|PNG Ima" +
                "ge (*.png)|*.png|TIFF Image (*.tif)|*.tif";
            // 
            // OpenImageDialog
            // 
            this.OpenImageDialog.Filter = "All Supported Images|*.bmp;*.gif;*.jpg;*.png;*.tif|Bitmap Images (*.bmp)|*.bmp|GI" +
                "F Images (*.gif)|*.gif|JPG Images (*.jpg)|*.jpg|PNG Images (*.png)|*.png|TIFF I" +
                "mages (*.tif)|*.tif";
            // 
            // RLEViewerForm
            // 
            this.ClientSize = new System.Drawing.Size(470, 451);
            this.Controls.Add(this.TableLayoutPanel);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(400, 360);
            this.Name = "RLEViewerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "RLE Viewer v0.1";
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FormMouseWheel);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
            this.TableLayoutPanel.ResumeLayout(false);
            this.TableLayoutPanel.PerformLayout();
            this.ViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
