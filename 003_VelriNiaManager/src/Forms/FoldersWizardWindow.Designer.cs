namespace VelriNia.Manager.Forms
{
	partial class FoldersWizardWindow
	{
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoldersWizardWindow));
			this.btnSkip = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.checkBoxAddresses = new System.Windows.Forms.CheckBox();
			this.checkBoxScreenshots = new System.Windows.Forms.CheckBox();
			this.checkBoxPhoneNumbers = new System.Windows.Forms.CheckBox();
			this.checkBoxFaqResponses = new System.Windows.Forms.CheckBox();
			this.checkBoxBankAccounts = new System.Windows.Forms.CheckBox();
			this.checkBoxSignatures = new System.Windows.Forms.CheckBox();
			this.checkBoxWebLinks = new System.Windows.Forms.CheckBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.pictureBoxMinimizeWindow = new System.Windows.Forms.PictureBox();
			this.pictureBoxCloseWindow = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.checkBoxNotesAndSnippets = new System.Windows.Forms.CheckBox();
			this.lblAddresses = new System.Windows.Forms.Label();
			this.lblBankAccounts = new System.Windows.Forms.Label();
			this.lblFaqResponses = new System.Windows.Forms.Label();
			this.lblNotesAndSnippets = new System.Windows.Forms.Label();
			this.lblPhoneNumbers = new System.Windows.Forms.Label();
			this.lblScreenshots = new System.Windows.Forms.Label();
			this.lblSignatures = new System.Windows.Forms.Label();
			this.lblWebLinks = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.lblRootFolderPath = new System.Windows.Forms.Label();
			this.linkLabelRootFolderName = new System.Windows.Forms.LinkLabel();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.panelMain = new System.Windows.Forms.Panel();
			this.tableLayoutPanelFolders = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessageText = new System.Windows.Forms.Label();
			this.tableLayoutPanelMainLayout = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeWindow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseWindow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
			this.panelMain.SuspendLayout();
			this.tableLayoutPanelFolders.SuspendLayout();
			this.tableLayoutPanelMainLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSkip
			// 
			this.btnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnSkip.Location = new System.Drawing.Point(16, 459);
			this.btnSkip.Margin = new System.Windows.Forms.Padding(0);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.Size = new System.Drawing.Size(90, 25);
			this.btnSkip.TabIndex = 13;
			this.btnSkip.Text = "Skip";
			this.btnSkip.UseVisualStyleBackColor = true;
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelMainLayout.SetColumnSpan(this.btnApply, 3);
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnApply.Location = new System.Drawing.Point(514, 459);
			this.btnApply.Margin = new System.Windows.Forms.Padding(0);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(90, 25);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// checkBoxAddresses
			// 
			this.checkBoxAddresses.AutoSize = true;
			this.checkBoxAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxAddresses.Location = new System.Drawing.Point(50, 54);
			this.checkBoxAddresses.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxAddresses.Name = "checkBoxAddresses";
			this.checkBoxAddresses.Size = new System.Drawing.Size(518, 20);
			this.checkBoxAddresses.TabIndex = 3;
			this.checkBoxAddresses.Text = "Addresses";
			this.checkBoxAddresses.UseVisualStyleBackColor = false;
			// 
			// checkBoxScreenshots
			// 
			this.checkBoxScreenshots.AutoSize = true;
			this.checkBoxScreenshots.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxScreenshots.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxScreenshots.Location = new System.Drawing.Point(50, 326);
			this.checkBoxScreenshots.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxScreenshots.Name = "checkBoxScreenshots";
			this.checkBoxScreenshots.Size = new System.Drawing.Size(96, 16);
			this.checkBoxScreenshots.TabIndex = 10;
			this.checkBoxScreenshots.Text = "Screenshots";
			this.checkBoxScreenshots.UseVisualStyleBackColor = false;
			// 
			// checkBoxPhoneNumbers
			// 
			this.checkBoxPhoneNumbers.AutoSize = true;
			this.checkBoxPhoneNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxPhoneNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxPhoneNumbers.Location = new System.Drawing.Point(50, 272);
			this.checkBoxPhoneNumbers.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxPhoneNumbers.Name = "checkBoxPhoneNumbers";
			this.checkBoxPhoneNumbers.Size = new System.Drawing.Size(518, 20);
			this.checkBoxPhoneNumbers.TabIndex = 9;
			this.checkBoxPhoneNumbers.Text = "Phone numbers";
			this.checkBoxPhoneNumbers.UseVisualStyleBackColor = false;
			// 
			// checkBoxFaqResponses
			// 
			this.checkBoxFaqResponses.AutoSize = true;
			this.checkBoxFaqResponses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxFaqResponses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxFaqResponses.Location = new System.Drawing.Point(50, 168);
			this.checkBoxFaqResponses.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxFaqResponses.Name = "checkBoxFaqResponses";
			this.checkBoxFaqResponses.Size = new System.Drawing.Size(518, 20);
			this.checkBoxFaqResponses.TabIndex = 6;
			this.checkBoxFaqResponses.Text = "FAQ responses";
			this.checkBoxFaqResponses.UseVisualStyleBackColor = false;
			// 
			// checkBoxBankAccounts
			// 
			this.checkBoxBankAccounts.AutoSize = true;
			this.checkBoxBankAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxBankAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxBankAccounts.Location = new System.Drawing.Point(50, 106);
			this.checkBoxBankAccounts.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxBankAccounts.Name = "checkBoxBankAccounts";
			this.checkBoxBankAccounts.Size = new System.Drawing.Size(518, 20);
			this.checkBoxBankAccounts.TabIndex = 5;
			this.checkBoxBankAccounts.Text = "Bank accounts";
			this.checkBoxBankAccounts.UseVisualStyleBackColor = false;
			// 
			// checkBoxSignatures
			// 
			this.checkBoxSignatures.AutoSize = true;
			this.checkBoxSignatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxSignatures.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxSignatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSignatures.Location = new System.Drawing.Point(52, 378);
			this.checkBoxSignatures.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxSignatures.Name = "checkBoxSignatures";
			this.checkBoxSignatures.Size = new System.Drawing.Size(86, 16);
			this.checkBoxSignatures.TabIndex = 11;
			this.checkBoxSignatures.Text = "Signatures";
			this.checkBoxSignatures.UseVisualStyleBackColor = false;
			// 
			// checkBoxWebLinks
			// 
			this.checkBoxWebLinks.AutoSize = true;
			this.checkBoxWebLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxWebLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxWebLinks.Location = new System.Drawing.Point(52, 430);
			this.checkBoxWebLinks.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxWebLinks.Name = "checkBoxWebLinks";
			this.checkBoxWebLinks.Size = new System.Drawing.Size(82, 16);
			this.checkBoxWebLinks.TabIndex = 12;
			this.checkBoxWebLinks.Text = "Web links";
			this.checkBoxWebLinks.UseVisualStyleBackColor = false;
			// 
			// panelCaption
			// 
			this.tableLayoutPanelMainLayout.SetColumnSpan(this.panelCaption, 3);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCaption.Location = new System.Drawing.Point(6, 6);
			this.panelCaption.Margin = new System.Windows.Forms.Padding(0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(548, 30);
			this.panelCaption.TabIndex = 19;
			this.panelCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCaption_MouseDown);
			this.panelCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelCaption_MouseMove);
			this.panelCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelCaption_MouseUp);
			// 
			// pictureBoxMinimizeWindow
			// 
			this.pictureBoxMinimizeWindow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxMinimizeWindow.Image = global::VelriNia.Manager.Properties.Resources.firstwindow_minimize;
			this.pictureBoxMinimizeWindow.Location = new System.Drawing.Point(554, 6);
			this.pictureBoxMinimizeWindow.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxMinimizeWindow.Name = "pictureBoxMinimizeWindow";
			this.pictureBoxMinimizeWindow.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxMinimizeWindow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxMinimizeWindow.TabIndex = 18;
			this.pictureBoxMinimizeWindow.TabStop = false;
			this.pictureBoxMinimizeWindow.Click += new System.EventHandler(this.pictureBoxMinimizeWindow_Click);
			this.pictureBoxMinimizeWindow.MouseEnter += new System.EventHandler(this.comboBoxFirstWindow_MouseEnter);
			this.pictureBoxMinimizeWindow.MouseLeave += new System.EventHandler(this.comboBoxFirstWindow_MouseLeave);
			// 
			// pictureBoxCloseWindow
			// 
			this.tableLayoutPanelMainLayout.SetColumnSpan(this.pictureBoxCloseWindow, 2);
			this.pictureBoxCloseWindow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxCloseWindow.Image = global::VelriNia.Manager.Properties.Resources.firstwindow_close;
			this.pictureBoxCloseWindow.Location = new System.Drawing.Point(584, 6);
			this.pictureBoxCloseWindow.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxCloseWindow.Name = "pictureBoxCloseWindow";
			this.pictureBoxCloseWindow.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxCloseWindow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxCloseWindow.TabIndex = 17;
			this.pictureBoxCloseWindow.TabStop = false;
			this.pictureBoxCloseWindow.Click += new System.EventHandler(this.pictureBoxCloseWindow_Click);
			this.pictureBoxCloseWindow.MouseEnter += new System.EventHandler(this.comboBoxFirstWindow_MouseEnter);
			this.pictureBoxCloseWindow.MouseLeave += new System.EventHandler(this.comboBoxFirstWindow_MouseLeave);
			// 
			// checkBoxNotesAndSnippets
			// 
			this.checkBoxNotesAndSnippets.AutoSize = true;
			this.checkBoxNotesAndSnippets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxNotesAndSnippets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxNotesAndSnippets.Location = new System.Drawing.Point(50, 220);
			this.checkBoxNotesAndSnippets.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxNotesAndSnippets.Name = "checkBoxNotesAndSnippets";
			this.checkBoxNotesAndSnippets.Size = new System.Drawing.Size(518, 20);
			this.checkBoxNotesAndSnippets.TabIndex = 7;
			this.checkBoxNotesAndSnippets.Text = "Notes and Snippets";
			this.checkBoxNotesAndSnippets.UseVisualStyleBackColor = false;
			// 
			// lblAddresses
			// 
			this.lblAddresses.AutoEllipsis = true;
			this.lblAddresses.AutoSize = true;
			this.lblAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddresses.Location = new System.Drawing.Point(50, 76);
			this.lblAddresses.Margin = new System.Windows.Forms.Padding(0);
			this.lblAddresses.Name = "lblAddresses";
			this.lblAddresses.Size = new System.Drawing.Size(518, 20);
			this.lblAddresses.TabIndex = 21;
			this.lblAddresses.Text = "Addresses";
			// 
			// lblBankAccounts
			// 
			this.lblBankAccounts.AutoEllipsis = true;
			this.lblBankAccounts.AutoSize = true;
			this.lblBankAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBankAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBankAccounts.Location = new System.Drawing.Point(50, 128);
			this.lblBankAccounts.Margin = new System.Windows.Forms.Padding(0);
			this.lblBankAccounts.Name = "lblBankAccounts";
			this.lblBankAccounts.Size = new System.Drawing.Size(518, 30);
			this.lblBankAccounts.TabIndex = 23;
			this.lblBankAccounts.Text = "Bank accounts";
			// 
			// lblFaqResponses
			// 
			this.lblFaqResponses.AutoEllipsis = true;
			this.lblFaqResponses.AutoSize = true;
			this.lblFaqResponses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFaqResponses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFaqResponses.Location = new System.Drawing.Point(50, 190);
			this.lblFaqResponses.Margin = new System.Windows.Forms.Padding(0);
			this.lblFaqResponses.Name = "lblFaqResponses";
			this.lblFaqResponses.Size = new System.Drawing.Size(518, 20);
			this.lblFaqResponses.TabIndex = 24;
			this.lblFaqResponses.Text = "FAQ responses";
			// 
			// lblNotesAndSnippets
			// 
			this.lblNotesAndSnippets.AutoEllipsis = true;
			this.lblNotesAndSnippets.AutoSize = true;
			this.lblNotesAndSnippets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNotesAndSnippets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNotesAndSnippets.Location = new System.Drawing.Point(50, 242);
			this.lblNotesAndSnippets.Margin = new System.Windows.Forms.Padding(0);
			this.lblNotesAndSnippets.Name = "lblNotesAndSnippets";
			this.lblNotesAndSnippets.Size = new System.Drawing.Size(518, 30);
			this.lblNotesAndSnippets.TabIndex = 25;
			this.lblNotesAndSnippets.Text = "Notes and Snippets";
			// 
			// lblPhoneNumbers
			// 
			this.lblPhoneNumbers.AutoEllipsis = true;
			this.lblPhoneNumbers.AutoSize = true;
			this.lblPhoneNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPhoneNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPhoneNumbers.Location = new System.Drawing.Point(50, 294);
			this.lblPhoneNumbers.Margin = new System.Windows.Forms.Padding(0);
			this.lblPhoneNumbers.Name = "lblPhoneNumbers";
			this.lblPhoneNumbers.Size = new System.Drawing.Size(518, 20);
			this.lblPhoneNumbers.TabIndex = 27;
			this.lblPhoneNumbers.Text = "Phone numbers";
			// 
			// lblScreenshots
			// 
			this.lblScreenshots.AutoEllipsis = true;
			this.lblScreenshots.AutoSize = true;
			this.lblScreenshots.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblScreenshots.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScreenshots.Location = new System.Drawing.Point(50, 346);
			this.lblScreenshots.Margin = new System.Windows.Forms.Padding(0);
			this.lblScreenshots.Name = "lblScreenshots";
			this.lblScreenshots.Size = new System.Drawing.Size(518, 30);
			this.lblScreenshots.TabIndex = 28;
			this.lblScreenshots.Text = "Screenshots";
			// 
			// lblSignatures
			// 
			this.lblSignatures.AutoEllipsis = true;
			this.lblSignatures.AutoSize = true;
			this.lblSignatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSignatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSignatures.Location = new System.Drawing.Point(50, 398);
			this.lblSignatures.Margin = new System.Windows.Forms.Padding(0);
			this.lblSignatures.Name = "lblSignatures";
			this.lblSignatures.Size = new System.Drawing.Size(518, 80);
			this.lblSignatures.TabIndex = 29;
			this.lblSignatures.Text = "Signatures";
			// 
			// lblWebLinks
			// 
			this.lblWebLinks.AutoEllipsis = true;
			this.lblWebLinks.AutoSize = true;
			this.lblWebLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWebLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWebLinks.Location = new System.Drawing.Point(50, 450);
			this.lblWebLinks.Margin = new System.Windows.Forms.Padding(0);
			this.lblWebLinks.Name = "lblWebLinks";
			this.lblWebLinks.Size = new System.Drawing.Size(518, 30);
			this.lblWebLinks.TabIndex = 30;
			this.lblWebLinks.Text = "Web links";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox1.Location = new System.Drawing.Point(26, 54);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 31;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox3.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox3.Location = new System.Drawing.Point(26, 106);
			this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(20, 20);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox3.TabIndex = 33;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox4.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox4.Location = new System.Drawing.Point(26, 168);
			this.pictureBox4.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(20, 20);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox4.TabIndex = 34;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox5.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox5.Location = new System.Drawing.Point(26, 220);
			this.pictureBox5.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(20, 20);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox5.TabIndex = 35;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox7.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox7.Location = new System.Drawing.Point(26, 272);
			this.pictureBox7.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(20, 20);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox7.TabIndex = 37;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox8.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox8.Location = new System.Drawing.Point(26, 324);
			this.pictureBox8.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(20, 20);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox8.TabIndex = 38;
			this.pictureBox8.TabStop = false;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox9.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox9.Location = new System.Drawing.Point(26, 376);
			this.pictureBox9.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(20, 20);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox9.TabIndex = 39;
			this.pictureBox9.TabStop = false;
			// 
			// pictureBox10
			// 
			this.pictureBox10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox10.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox10.Location = new System.Drawing.Point(26, 428);
			this.pictureBox10.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new System.Drawing.Size(20, 20);
			this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox10.TabIndex = 40;
			this.pictureBox10.TabStop = false;
			// 
			// lblRootFolderPath
			// 
			this.lblRootFolderPath.AutoEllipsis = true;
			this.lblRootFolderPath.AutoSize = true;
			this.tableLayoutPanelFolders.SetColumnSpan(this.lblRootFolderPath, 3);
			this.lblRootFolderPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblRootFolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRootFolderPath.Location = new System.Drawing.Point(26, 24);
			this.lblRootFolderPath.Margin = new System.Windows.Forms.Padding(0);
			this.lblRootFolderPath.Name = "lblRootFolderPath";
			this.lblRootFolderPath.Size = new System.Drawing.Size(542, 20);
			this.lblRootFolderPath.TabIndex = 43;
			this.lblRootFolderPath.Text = "Root folder path";
			// 
			// linkLabelRootFolderName
			// 
			this.linkLabelRootFolderName.AutoSize = true;
			this.tableLayoutPanelFolders.SetColumnSpan(this.linkLabelRootFolderName, 3);
			this.linkLabelRootFolderName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkLabelRootFolderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelRootFolderName.LinkColor = System.Drawing.SystemColors.HotTrack;
			this.linkLabelRootFolderName.Location = new System.Drawing.Point(26, 2);
			this.linkLabelRootFolderName.Margin = new System.Windows.Forms.Padding(0);
			this.linkLabelRootFolderName.Name = "linkLabelRootFolderName";
			this.linkLabelRootFolderName.Size = new System.Drawing.Size(542, 20);
			this.linkLabelRootFolderName.TabIndex = 2;
			this.linkLabelRootFolderName.TabStop = true;
			this.linkLabelRootFolderName.Text = "Saved Clips";
			this.linkLabelRootFolderName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRootFolderName_LinkClicked);
			// 
			// pictureBox11
			// 
			this.pictureBox11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox11.Image = global::VelriNia.Manager.Properties.Resources.select_folder;
			this.pictureBox11.Location = new System.Drawing.Point(2, 2);
			this.pictureBox11.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new System.Drawing.Size(20, 20);
			this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox11.TabIndex = 45;
			this.pictureBox11.TabStop = false;
			// 
			// panelMain
			// 
			this.panelMain.AutoScroll = true;
			this.panelMain.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanelMainLayout.SetColumnSpan(this.panelMain, 4);
			this.panelMain.Controls.Add(this.tableLayoutPanelFolders);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(16, 98);
			this.panelMain.Margin = new System.Windows.Forms.Padding(0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(588, 336);
			this.panelMain.TabIndex = 46;
			// 
			// tableLayoutPanelFolders
			// 
			this.tableLayoutPanelFolders.ColumnCount = 6;
			this.tableLayoutPanelFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutPanelFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutPanelFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox11, 1, 1);
			this.tableLayoutPanelFolders.Controls.Add(this.lblWebLinks, 5, 35);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxWebLinks, 5, 33);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox10, 3, 33);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxScreenshots, 5, 25);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxSignatures, 5, 29);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox9, 3, 29);
			this.tableLayoutPanelFolders.Controls.Add(this.lblSignatures, 5, 31);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxAddresses, 5, 5);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxPhoneNumbers, 5, 21);
			this.tableLayoutPanelFolders.Controls.Add(this.linkLabelRootFolderName, 3, 1);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox8, 3, 25);
			this.tableLayoutPanelFolders.Controls.Add(this.lblRootFolderPath, 3, 3);
			this.tableLayoutPanelFolders.Controls.Add(this.lblScreenshots, 5, 27);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox1, 3, 5);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxFaqResponses, 5, 13);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox7, 3, 21);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox3, 3, 9);
			this.tableLayoutPanelFolders.Controls.Add(this.lblAddresses, 5, 7);
			this.tableLayoutPanelFolders.Controls.Add(this.lblPhoneNumbers, 5, 23);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox5, 3, 17);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxNotesAndSnippets, 5, 17);
			this.tableLayoutPanelFolders.Controls.Add(this.checkBoxBankAccounts, 5, 9);
			this.tableLayoutPanelFolders.Controls.Add(this.lblNotesAndSnippets, 5, 19);
			this.tableLayoutPanelFolders.Controls.Add(this.lblBankAccounts, 5, 11);
			this.tableLayoutPanelFolders.Controls.Add(this.pictureBox4, 3, 13);
			this.tableLayoutPanelFolders.Controls.Add(this.lblFaqResponses, 5, 15);
			this.tableLayoutPanelFolders.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelFolders.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelFolders.Name = "tableLayoutPanelFolders";
			this.tableLayoutPanelFolders.RowCount = 37;
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelFolders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelFolders.Size = new System.Drawing.Size(552, 680);
			this.tableLayoutPanelFolders.TabIndex = 46;
			// 
			// lblMessageText
			// 
			this.lblMessageText.AutoEllipsis = true;
			this.lblMessageText.AutoSize = true;
			this.tableLayoutPanelMainLayout.SetColumnSpan(this.lblMessageText, 4);
			this.lblMessageText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessageText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessageText.Location = new System.Drawing.Point(16, 42);
			this.lblMessageText.Margin = new System.Windows.Forms.Padding(0);
			this.lblMessageText.Name = "lblMessageText";
			this.lblMessageText.Size = new System.Drawing.Size(588, 50);
			this.lblMessageText.TabIndex = 47;
			this.lblMessageText.Text = "Main text";
			// 
			// tableLayoutPanelMainLayout
			// 
			this.tableLayoutPanelMainLayout.ColumnCount = 8;
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanelMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutPanelMainLayout.Controls.Add(this.panelCaption, 1, 1);
			this.tableLayoutPanelMainLayout.Controls.Add(this.panelMain, 2, 5);
			this.tableLayoutPanelMainLayout.Controls.Add(this.btnSkip, 2, 7);
			this.tableLayoutPanelMainLayout.Controls.Add(this.pictureBoxMinimizeWindow, 4, 1);
			this.tableLayoutPanelMainLayout.Controls.Add(this.pictureBoxCloseWindow, 5, 1);
			this.tableLayoutPanelMainLayout.Controls.Add(this.lblMessageText, 2, 3);
			this.tableLayoutPanelMainLayout.Controls.Add(this.btnApply, 3, 7);
			this.tableLayoutPanelMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMainLayout.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMainLayout.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelMainLayout.Name = "tableLayoutPanelMainLayout";
			this.tableLayoutPanelMainLayout.RowCount = 9;
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tableLayoutPanelMainLayout.Size = new System.Drawing.Size(620, 500);
			this.tableLayoutPanelMainLayout.TabIndex = 48;
			// 
			// FoldersWizardWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(620, 500);
			this.Controls.Add(this.tableLayoutPanelMainLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.Name = "FoldersWizardWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FoldersWizardWindow";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeWindow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseWindow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
			this.panelMain.ResumeLayout(false);
			this.tableLayoutPanelFolders.ResumeLayout(false);
			this.tableLayoutPanelFolders.PerformLayout();
			this.tableLayoutPanelMainLayout.ResumeLayout(false);
			this.tableLayoutPanelMainLayout.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox checkBoxAddresses;
		private System.Windows.Forms.CheckBox checkBoxScreenshots;
		private System.Windows.Forms.CheckBox checkBoxPhoneNumbers;
		private System.Windows.Forms.CheckBox checkBoxFaqResponses;
		private System.Windows.Forms.CheckBox checkBoxBankAccounts;
		private System.Windows.Forms.CheckBox checkBoxSignatures;
		private System.Windows.Forms.CheckBox checkBoxWebLinks;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox pictureBoxMinimizeWindow;
		private System.Windows.Forms.PictureBox pictureBoxCloseWindow;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.CheckBox checkBoxNotesAndSnippets;
		private System.Windows.Forms.Label lblAddresses;
		private System.Windows.Forms.Label lblBankAccounts;
		private System.Windows.Forms.Label lblFaqResponses;
		private System.Windows.Forms.Label lblNotesAndSnippets;
		private System.Windows.Forms.Label lblPhoneNumbers;
		private System.Windows.Forms.Label lblScreenshots;
		private System.Windows.Forms.Label lblSignatures;
		private System.Windows.Forms.Label lblWebLinks;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.Label lblRootFolderPath;
		private System.Windows.Forms.LinkLabel linkLabelRootFolderName;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Label lblMessageText;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMainLayout;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFolders;
	}
}
