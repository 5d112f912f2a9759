namespace Prime.Client.Controls
{
    partial class CustomerControl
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControlCommon = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.ultraOptionSetCustomerType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.groupBoxContact = new System.Windows.Forms.GroupBox();
            this.ultraLabelPlace = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorPlace = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelStreet = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelFax = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelTelephone = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorTelephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelZip = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorZip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelEmail = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.ultraLabelSurName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorSurName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelCompany = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorCompany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.buttonApplyIsAccountableDefault = new System.Windows.Forms.Button();
            this.ultraCheckEditorIsAccountableDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pictureBoxNumberWarning = new System.Windows.Forms.PictureBox();
            this.ultraLabelNumber = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelShortcut = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCategory = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelDescription = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorShortcut = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControlMore = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxNote = new System.Windows.Forms.GroupBox();
            this.ultraTextEditorNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBoxCosts = new System.Windows.Forms.GroupBox();
            this.ultraLabelDelayProperties = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelMoneyFlowToDescription = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboMoneyFlowStartsAt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraComboMoneyFlowCountType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraNumericEditorMoneyFlowCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraCheckEditorDeaktivateBookings = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelMoneyFlowDescription = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelFreePersonHours = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorFreePersonHours = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelFreePersonDays = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorFreePersonDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelPricePerMonth = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorPricePerMonth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelPricePerDay = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorPricePerDay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelPricePerHour = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorPricePerHour = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDebitorNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCustomerNumber = new System.Windows.Forms.TextBox();
            this.ultraTabControlCustomer = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.groupBoxLogin = new System.Windows.Forms.GroupBox();
            this.ultraLabelChangedBy = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCreatedBy = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelChangedAt = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCreatedAt = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelChanged = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCreated = new Infragistics.Win.Misc.UltraLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxCustomerCategories1 = new Prime.Client.Controls.ComboBox.ComboBoxCustomerCategories();
            this.budgetElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.delayPropertiesControl = new DelayPropertiesControl();
            this.ultraTabPageControlCommon.SuspendLayout();
            this.groupBoxType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetCustomerType)).BeginInit();
            this.groupBoxContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTelephone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorEmail)).BeginInit();
            this.groupBoxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorSurName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCompany)).BeginInit();
            this.groupBoxName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIsAccountableDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNumberWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorShortcut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorDescription)).BeginInit();
            this.ultraTabPageControlMore.SuspendLayout();
            this.groupBoxNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNote)).BeginInit();
            this.groupBoxCosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboMoneyFlowStartsAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboMoneyFlowCountType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorMoneyFlowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDeaktivateBookings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFreePersonHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFreePersonDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPricePerMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPricePerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPricePerHour)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlCustomer)).BeginInit();
            this.ultraTabControlCustomer.SuspendLayout();
            this.groupBoxLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControlCommon
            // 
            this.ultraTabPageControlCommon.Controls.Add(this.groupBoxType);
            this.ultraTabPageControlCommon.Controls.Add(this.groupBoxContact);
            this.ultraTabPageControlCommon.Controls.Add(this.groupBoxDetails);
            this.ultraTabPageControlCommon.Controls.Add(this.groupBoxName);
            this.ultraTabPageControlCommon.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlCommon.Name = "ultraTabPageControlCommon";
            this.ultraTabPageControlCommon.Size = new System.Drawing.Size(398, 486);
            // 
            // groupBoxType
            // 
            this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxType.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxType.Controls.Add(this.ultraOptionSetCustomerType);
            this.groupBoxType.Location = new System.Drawing.Point(1, 443);
            this.groupBoxType.MinimumSize = new System.Drawing.Size(200, 30);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(396, 53);
            this.groupBoxType.TabIndex = 14;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "Typ";
            // 
            // ultraOptionSetCustomerType
            // 
            this.ultraOptionSetCustomerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraOptionSetCustomerType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetCustomerType.CheckedIndex = 0;
            valueListItem1.DataValue = "customer";
            valueListItem1.DisplayText = "Kunde";
            valueListItem2.DataValue = "product";
            valueListItem2.DisplayText = "Produkt";
            this.ultraOptionSetCustomerType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSetCustomerType.Location = new System.Drawing.Point(14, 22);
            this.ultraOptionSetCustomerType.Name = "ultraOptionSetCustomerType";
            this.ultraOptionSetCustomerType.Size = new System.Drawing.Size(369, 19);
            this.ultraOptionSetCustomerType.TabIndex = 14;
            this.ultraOptionSetCustomerType.Text = "Kunde";
            this.ultraOptionSetCustomerType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // groupBoxContact
            // 
            this.groupBoxContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxContact.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxContact.Controls.Add(this.ultraLabelPlace);
            this.groupBoxContact.Controls.Add(this.ultraTextEditorPlace);
            this.groupBoxContact.Controls.Add(this.ultraLabelStreet);
            this.groupBoxContact.Controls.Add(this.ultraLabelFax);
            this.groupBoxContact.Controls.Add(this.ultraTextEditorFax);
            this.groupBoxContact.Controls.Add(this.ultraLabelTelephone);
            this.groupBoxContact.Controls.Add(this.ultraTextEditorTelephone);
            this.groupBoxContact.Controls.Add(this.ultraLabelZip);
            this.groupBoxContact.Controls.Add(this.ultraTextEditorZip);
            this.groupBoxContact.Controls.Add(this.ultraTextEditorStreet);
            this.groupBoxContact.Controls.Add(this.ultraLabelEmail);
            this.groupBoxContact.Controls.Add(this.ultraTextEditorEmail);
            this.groupBoxContact.Location = new System.Drawing.Point(1, 289);
            this.groupBoxContact.MinimumSize = new System.Drawing.Size(200, 70);
            this.groupBoxContact.Name = "groupBoxContact";
            this.groupBoxContact.Size = new System.Drawing.Size(396, 173);
            this.groupBoxContact.TabIndex = 8;
            this.groupBoxContact.TabStop = false;
            this.groupBoxContact.Text = "Kontakt";
            // 
            // ultraLabelPlace
            // 
            this.ultraLabelPlace.Location = new System.Drawing.Point(171, 76);
            this.ultraLabelPlace.Name = "ultraLabelPlace";
            this.ultraLabelPlace.Size = new System.Drawing.Size(24, 17);
            this.ultraLabelPlace.TabIndex = 16;
            this.ultraLabelPlace.Text = "Ort:";
            // 
            // ultraTextEditorPlace
            // 
            this.ultraTextEditorPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorPlace.Location = new System.Drawing.Point(201, 73);
            this.ultraTextEditorPlace.Name = "ultraTextEditorPlace";
            this.ultraTextEditorPlace.Size = new System.Drawing.Size(189, 21);
            this.ultraTextEditorPlace.TabIndex = 11;
            // 
            // ultraLabelStreet
            // 
            this.ultraLabelStreet.Location = new System.Drawing.Point(11, 49);
            this.ultraLabelStreet.Name = "ultraLabelStreet";
            this.ultraLabelStreet.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelStreet.TabIndex = 14;
            this.ultraLabelStreet.Text = "Strasse:";
            // 
            // ultraLabelFax
            // 
            this.ultraLabelFax.Location = new System.Drawing.Point(11, 130);
            this.ultraLabelFax.Name = "ultraLabelFax";
            this.ultraLabelFax.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelFax.TabIndex = 13;
            this.ultraLabelFax.Text = "Fax:";
            // 
            // ultraTextEditorFax
            // 
            this.ultraTextEditorFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorFax.Location = new System.Drawing.Point(85, 127);
            this.ultraTextEditorFax.Name = "ultraTextEditorFax";
            this.ultraTextEditorFax.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorFax.TabIndex = 13;
            // 
            // ultraLabelTelephone
            // 
            this.ultraLabelTelephone.Location = new System.Drawing.Point(11, 103);
            this.ultraLabelTelephone.Name = "ultraLabelTelephone";
            this.ultraLabelTelephone.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelTelephone.TabIndex = 11;
            this.ultraLabelTelephone.Text = "Telefon:";
            // 
            // ultraTextEditorTelephone
            // 
            this.ultraTextEditorTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorTelephone.Location = new System.Drawing.Point(85, 100);
            this.ultraTextEditorTelephone.Name = "ultraTextEditorTelephone";
            this.ultraTextEditorTelephone.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorTelephone.TabIndex = 12;
            // 
            // ultraLabelZip
            // 
            this.ultraLabelZip.Location = new System.Drawing.Point(11, 76);
            this.ultraLabelZip.Name = "ultraLabelZip";
            this.ultraLabelZip.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelZip.TabIndex = 17;
            this.ultraLabelZip.Text = "PLZ:";
            // 
            // ultraTextEditorZip
            // 
            this.ultraTextEditorZip.Location = new System.Drawing.Point(85, 73);
            this.ultraTextEditorZip.Name = "ultraTextEditorZip";
            this.ultraTextEditorZip.Size = new System.Drawing.Size(80, 21);
            this.ultraTextEditorZip.TabIndex = 9;
            // 
            // ultraTextEditorStreet
            // 
            this.ultraTextEditorStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorStreet.Location = new System.Drawing.Point(85, 46);
            this.ultraTextEditorStreet.Name = "ultraTextEditorStreet";
            this.ultraTextEditorStreet.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorStreet.TabIndex = 9;
            // 
            // ultraLabelEmail
            // 
            this.ultraLabelEmail.Location = new System.Drawing.Point(11, 22);
            this.ultraLabelEmail.Name = "ultraLabelEmail";
            this.ultraLabelEmail.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelEmail.TabIndex = 5;
            this.ultraLabelEmail.Text = "Email:";
            // 
            // ultraTextEditorEmail
            // 
            this.ultraTextEditorEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorEmail.Location = new System.Drawing.Point(85, 19);
            this.ultraTextEditorEmail.Name = "ultraTextEditorEmail";
            this.ultraTextEditorEmail.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorEmail.TabIndex = 8;
            // 
            // groupBoxDetails
            // 
            this.groupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDetails.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxDetails.Controls.Add(this.ultraLabelSurName);
            this.groupBoxDetails.Controls.Add(this.ultraTextEditorSurName);
            this.groupBoxDetails.Controls.Add(this.ultraLabelName);
            this.groupBoxDetails.Controls.Add(this.ultraTextEditorName);
            this.groupBoxDetails.Controls.Add(this.ultraLabelTitle);
            this.groupBoxDetails.Controls.Add(this.ultraTextEditorTitle);
            this.groupBoxDetails.Controls.Add(this.ultraLabelCompany);
            this.groupBoxDetails.Controls.Add(this.ultraTextEditorCompany);
            this.groupBoxDetails.Location = new System.Drawing.Point(1, 156);
            this.groupBoxDetails.MinimumSize = new System.Drawing.Size(200, 70);
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.Size = new System.Drawing.Size(396, 135);
            this.groupBoxDetails.TabIndex = 6;
            this.groupBoxDetails.TabStop = false;
            this.groupBoxDetails.Text = "Details";
            // 
            // ultraLabelSurName
            // 
            this.ultraLabelSurName.Location = new System.Drawing.Point(11, 103);
            this.ultraLabelSurName.Name = "ultraLabelSurName";
            this.ultraLabelSurName.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelSurName.TabIndex = 11;
            this.ultraLabelSurName.Text = "Nachname:";
            // 
            // ultraTextEditorSurName
            // 
            this.ultraTextEditorSurName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorSurName.Location = new System.Drawing.Point(85, 100);
            this.ultraTextEditorSurName.Name = "ultraTextEditorSurName";
            this.ultraTextEditorSurName.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorSurName.TabIndex = 7;
            // 
            // ultraLabelName
            // 
            this.ultraLabelName.Location = new System.Drawing.Point(11, 76);
            this.ultraLabelName.Name = "ultraLabelName";
            this.ultraLabelName.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelName.TabIndex = 9;
            this.ultraLabelName.Text = "Vorname:";
            // 
            // ultraTextEditorName
            // 
            this.ultraTextEditorName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorName.Location = new System.Drawing.Point(85, 73);
            this.ultraTextEditorName.Name = "ultraTextEditorName";
            this.ultraTextEditorName.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorName.TabIndex = 6;
            // 
            // ultraLabelTitle
            // 
            this.ultraLabelTitle.Location = new System.Drawing.Point(11, 49);
            this.ultraLabelTitle.Name = "ultraLabelTitle";
            this.ultraLabelTitle.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelTitle.TabIndex = 7;
            this.ultraLabelTitle.Text = "Anrede:";
            // 
            // ultraTextEditorTitle
            // 
            this.ultraTextEditorTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorTitle.Location = new System.Drawing.Point(85, 46);
            this.ultraTextEditorTitle.Name = "ultraTextEditorTitle";
            this.ultraTextEditorTitle.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorTitle.TabIndex = 5;
            // 
            // ultraLabelCompany
            // 
            this.ultraLabelCompany.Location = new System.Drawing.Point(11, 22);
            this.ultraLabelCompany.Name = "ultraLabelCompany";
            this.ultraLabelCompany.Size = new System.Drawing.Size(66, 17);
            this.ultraLabelCompany.TabIndex = 5;
            this.ultraLabelCompany.Text = "Firma:";
            // 
            // ultraTextEditorCompany
            // 
            this.ultraTextEditorCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorCompany.Location = new System.Drawing.Point(85, 19);
            this.ultraTextEditorCompany.Name = "ultraTextEditorCompany";
            this.ultraTextEditorCompany.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorCompany.TabIndex = 4;
            // 
            // groupBoxName
            // 
            this.groupBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxName.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxName.Controls.Add(this.buttonApplyIsAccountableDefault);
            this.groupBoxName.Controls.Add(this.ultraCheckEditorIsAccountableDefault);
            this.groupBoxName.Controls.Add(this.pictureBoxNumberWarning);
            this.groupBoxName.Controls.Add(this.comboBoxCustomerCategories1);
            this.groupBoxName.Controls.Add(this.ultraLabelNumber);
            this.groupBoxName.Controls.Add(this.ultraLabelShortcut);
            this.groupBoxName.Controls.Add(this.ultraLabelCategory);
            this.groupBoxName.Controls.Add(this.ultraLabelDescription);
            this.groupBoxName.Controls.Add(this.ultraTextEditorNumber);
            this.groupBoxName.Controls.Add(this.ultraTextEditorShortcut);
            this.groupBoxName.Controls.Add(this.ultraTextEditorDescription);
            this.groupBoxName.Location = new System.Drawing.Point(1, 1);
            this.groupBoxName.MinimumSize = new System.Drawing.Size(200, 70);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(396, 158);
            this.groupBoxName.TabIndex = 5;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name und Kategorie";
            // 
            // buttonApplyIsAccountableDefault
            // 
            this.buttonApplyIsAccountableDefault.AutoSize = true;
            this.buttonApplyIsAccountableDefault.Location = new System.Drawing.Point(227, 127);
            this.buttonApplyIsAccountableDefault.Name = "buttonApplyIsAccountableDefault";
            this.buttonApplyIsAccountableDefault.Size = new System.Drawing.Size(69, 23);
            this.buttonApplyIsAccountableDefault.TabIndex = 20;
            this.buttonApplyIsAccountableDefault.Text = "Anwenden";
            this.buttonApplyIsAccountableDefault.UseVisualStyleBackColor = true;
            // 
            // ultraCheckEditorIsAccountableDefault
            // 
            this.ultraCheckEditorIsAccountableDefault.AutoSize = true;
            this.ultraCheckEditorIsAccountableDefault.Location = new System.Drawing.Point(85, 131);
            this.ultraCheckEditorIsAccountableDefault.Name = "ultraCheckEditorIsAccountableDefault";
            this.ultraCheckEditorIsAccountableDefault.Size = new System.Drawing.Size(139, 17);
            this.ultraCheckEditorIsAccountableDefault.TabIndex = 19;
            this.ultraCheckEditorIsAccountableDefault.Text = "Abrechenbar (Vorgabe)";
            // 
            // pictureBoxNumberWarning
            // 
            this.pictureBoxNumberWarning.Location = new System.Drawing.Point(63, 100);
            this.pictureBoxNumberWarning.Name = "pictureBoxNumberWarning";
            this.pictureBoxNumberWarning.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxNumberWarning.TabIndex = 18;
            this.pictureBoxNumberWarning.TabStop = false;
            this.pictureBoxNumberWarning.Visible = false;
            // 
            // ultraLabelNumber
            // 
            this.ultraLabelNumber.Location = new System.Drawing.Point(11, 103);
            this.ultraLabelNumber.Name = "ultraLabelNumber";
            this.ultraLabelNumber.Size = new System.Drawing.Size(73, 14);
            this.ultraLabelNumber.TabIndex = 5;
            this.ultraLabelNumber.Text = "Nummer:";
            // 
            // ultraLabelShortcut
            // 
            this.ultraLabelShortcut.Location = new System.Drawing.Point(11, 76);
            this.ultraLabelShortcut.Name = "ultraLabelShortcut";
            this.ultraLabelShortcut.Size = new System.Drawing.Size(73, 14);
            this.ultraLabelShortcut.TabIndex = 5;
            this.ultraLabelShortcut.Text = "Kürzel:";
            // 
            // ultraLabelCategory
            // 
            this.ultraLabelCategory.Location = new System.Drawing.Point(11, 48);
            this.ultraLabelCategory.Name = "ultraLabelCategory";
            this.ultraLabelCategory.Size = new System.Drawing.Size(73, 16);
            this.ultraLabelCategory.TabIndex = 4;
            this.ultraLabelCategory.Text = "Kategorie:";
            // 
            // ultraLabelDescription
            // 
            this.ultraLabelDescription.Location = new System.Drawing.Point(11, 22);
            this.ultraLabelDescription.Name = "ultraLabelDescription";
            this.ultraLabelDescription.Size = new System.Drawing.Size(73, 17);
            this.ultraLabelDescription.TabIndex = 3;
            this.ultraLabelDescription.Text = "Bezeichnung:";
            // 
            // ultraTextEditorNumber
            // 
            this.ultraTextEditorNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorNumber.Location = new System.Drawing.Point(85, 100);
            this.ultraTextEditorNumber.MaxLength = 6;
            this.ultraTextEditorNumber.Name = "ultraTextEditorNumber";
            this.ultraTextEditorNumber.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorNumber.TabIndex = 3;
            // 
            // ultraTextEditorShortcut
            // 
            this.ultraTextEditorShortcut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorShortcut.Location = new System.Drawing.Point(85, 73);
            this.ultraTextEditorShortcut.Name = "ultraTextEditorShortcut";
            this.ultraTextEditorShortcut.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorShortcut.TabIndex = 2;
            // 
            // ultraTextEditorDescription
            // 
            this.ultraTextEditorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorDescription.Location = new System.Drawing.Point(85, 20);
            this.ultraTextEditorDescription.Name = "ultraTextEditorDescription";
            this.ultraTextEditorDescription.Size = new System.Drawing.Size(305, 21);
            this.ultraTextEditorDescription.TabIndex = 0;
            // 
            // ultraTabPageControlMore
            // 
            this.ultraTabPageControlMore.Controls.Add(this.groupBoxNote);
            this.ultraTabPageControlMore.Controls.Add(this.groupBoxCosts);
            this.ultraTabPageControlMore.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControlMore.Name = "ultraTabPageControlMore";
            this.ultraTabPageControlMore.Size = new System.Drawing.Size(398, 486);
            // 
            // groupBoxNote
            // 
            this.groupBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNote.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxNote.Controls.Add(this.ultraTextEditorNote);
            this.groupBoxNote.Location = new System.Drawing.Point(1, 183);
            this.groupBoxNote.MinimumSize = new System.Drawing.Size(300, 30);
            this.groupBoxNote.Name = "groupBoxNote";
            this.groupBoxNote.Size = new System.Drawing.Size(396, 253);
            this.groupBoxNote.TabIndex = 1;
            this.groupBoxNote.TabStop = false;
            this.groupBoxNote.Text = "Notiz";
            // 
            // ultraTextEditorNote
            // 
            this.ultraTextEditorNote.AcceptsReturn = true;
            this.ultraTextEditorNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorNote.Location = new System.Drawing.Point(6, 19);
            this.ultraTextEditorNote.Multiline = true;
            this.ultraTextEditorNote.Name = "ultraTextEditorNote";
            this.ultraTextEditorNote.Size = new System.Drawing.Size(384, 228);
            this.ultraTextEditorNote.TabIndex = 0;
            // 
            // groupBoxCosts
            // 
            this.groupBoxCosts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCosts.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxCosts.Controls.Add(this.ultraLabelDelayProperties);
            this.groupBoxCosts.Controls.Add(this.budgetElementHost);
            this.groupBoxCosts.Controls.Add(this.ultraLabelMoneyFlowToDescription);
            this.groupBoxCosts.Controls.Add(this.ultraComboMoneyFlowStartsAt);
            this.groupBoxCosts.Controls.Add(this.ultraComboMoneyFlowCountType);
            this.groupBoxCosts.Controls.Add(this.ultraNumericEditorMoneyFlowCount);
            this.groupBoxCosts.Controls.Add(this.ultraCheckEditorDeaktivateBookings);
            this.groupBoxCosts.Controls.Add(this.ultraLabelMoneyFlowDescription);
            this.groupBoxCosts.Controls.Add(this.ultraLabelFreePersonHours);
            this.groupBoxCosts.Controls.Add(this.ultraNumericEditorFreePersonHours);
            this.groupBoxCosts.Controls.Add(this.ultraLabelFreePersonDays);
            this.groupBoxCosts.Controls.Add(this.ultraNumericEditorFreePersonDays);
            this.groupBoxCosts.Controls.Add(this.ultraLabelPricePerMonth);
            this.groupBoxCosts.Controls.Add(this.ultraNumericEditorPricePerMonth);
            this.groupBoxCosts.Controls.Add(this.ultraLabelPricePerDay);
            this.groupBoxCosts.Controls.Add(this.ultraNumericEditorPricePerDay);
            this.groupBoxCosts.Controls.Add(this.ultraLabelPricePerHour);
            this.groupBoxCosts.Controls.Add(this.ultraNumericEditorPricePerHour);
            this.groupBoxCosts.Location = new System.Drawing.Point(1, 1);
            this.groupBoxCosts.MinimumSize = new System.Drawing.Size(300, 30);
            this.groupBoxCosts.Name = "groupBoxCosts";
            this.groupBoxCosts.Size = new System.Drawing.Size(396, 176);
            this.groupBoxCosts.TabIndex = 15;
            this.groupBoxCosts.TabStop = false;
            this.groupBoxCosts.Text = "Kosten";
            // 
            // ultraLabelDelayProperties
            // 
            this.ultraLabelDelayProperties.Location = new System.Drawing.Point(11, 98);
            this.ultraLabelDelayProperties.Name = "ultraLabelDelayProperties";
            this.ultraLabelDelayProperties.Size = new System.Drawing.Size(362, 17);
            this.ultraLabelDelayProperties.TabIndex = 20;
            this.ultraLabelDelayProperties.Text = "Erwarteter Liquiditätsfluss nach Rechnungsstellung";
            // 
            // ultraLabelMoneyFlowToDescription
            // 
            this.ultraLabelMoneyFlowToDescription.Enabled = false;
            this.ultraLabelMoneyFlowToDescription.Location = new System.Drawing.Point(633, 49);
            this.ultraLabelMoneyFlowToDescription.Name = "ultraLabelMoneyFlowToDescription";
            this.ultraLabelMoneyFlowToDescription.Size = new System.Drawing.Size(29, 13);
            this.ultraLabelMoneyFlowToDescription.TabIndex = 18;
            this.ultraLabelMoneyFlowToDescription.Text = "vom";
            this.ultraLabelMoneyFlowToDescription.Visible = false;
            // 
            // ultraComboMoneyFlowStartsAt
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Appearance = appearance1;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboMoneyFlowStartsAt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboMoneyFlowStartsAt.Enabled = false;
            this.ultraComboMoneyFlowStartsAt.Location = new System.Drawing.Point(668, 46);
            this.ultraComboMoneyFlowStartsAt.Name = "ultraComboMoneyFlowStartsAt";
            this.ultraComboMoneyFlowStartsAt.Size = new System.Drawing.Size(152, 22);
            this.ultraComboMoneyFlowStartsAt.TabIndex = 7;
            this.ultraComboMoneyFlowStartsAt.Visible = false;
            // 
            // ultraComboMoneyFlowCountType
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Appearance = appearance13;
            this.ultraComboMoneyFlowCountType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboMoneyFlowCountType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboMoneyFlowCountType.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboMoneyFlowCountType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ultraComboMoneyFlowCountType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboMoneyFlowCountType.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ultraComboMoneyFlowCountType.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboMoneyFlowCountType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.CellAppearance = appearance20;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.RowAppearance = appearance23;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboMoneyFlowCountType.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ultraComboMoneyFlowCountType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboMoneyFlowCountType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboMoneyFlowCountType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboMoneyFlowCountType.Enabled = false;
            this.ultraComboMoneyFlowCountType.Location = new System.Drawing.Point(528, 46);
            this.ultraComboMoneyFlowCountType.Name = "ultraComboMoneyFlowCountType";
            this.ultraComboMoneyFlowCountType.Size = new System.Drawing.Size(100, 22);
            this.ultraComboMoneyFlowCountType.TabIndex = 6;
            this.ultraComboMoneyFlowCountType.Visible = false;
            // 
            // ultraNumericEditorMoneyFlowCount
            // 
            this.ultraNumericEditorMoneyFlowCount.Enabled = false;
            this.ultraNumericEditorMoneyFlowCount.Location = new System.Drawing.Point(453, 46);
            this.ultraNumericEditorMoneyFlowCount.MaskInput = "nnnnn";
            this.ultraNumericEditorMoneyFlowCount.MaxValue = 99999;
            this.ultraNumericEditorMoneyFlowCount.MinValue = 0;
            this.ultraNumericEditorMoneyFlowCount.Name = "ultraNumericEditorMoneyFlowCount";
            this.ultraNumericEditorMoneyFlowCount.Nullable = true;
            this.ultraNumericEditorMoneyFlowCount.NullText = "0";
            this.ultraNumericEditorMoneyFlowCount.PromptChar = ' ';
            this.ultraNumericEditorMoneyFlowCount.Size = new System.Drawing.Size(72, 21);
            this.ultraNumericEditorMoneyFlowCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorMoneyFlowCount.TabIndex = 5;
            this.ultraNumericEditorMoneyFlowCount.Visible = false;
            // 
            // ultraCheckEditorDeaktivateBookings
            // 
            this.ultraCheckEditorDeaktivateBookings.Location = new System.Drawing.Point(11, 153);
            this.ultraCheckEditorDeaktivateBookings.Name = "ultraCheckEditorDeaktivateBookings";
            this.ultraCheckEditorDeaktivateBookings.Size = new System.Drawing.Size(362, 20);
            this.ultraCheckEditorDeaktivateBookings.TabIndex = 10;
            this.ultraCheckEditorDeaktivateBookings.Text = "Kunde/Produkt und sämtliche Projekte für Buchungen deaktivieren";
            // 
            // ultraLabelMoneyFlowDescription
            // 
            this.ultraLabelMoneyFlowDescription.Enabled = false;
            this.ultraLabelMoneyFlowDescription.Location = new System.Drawing.Point(453, 21);
            this.ultraLabelMoneyFlowDescription.Name = "ultraLabelMoneyFlowDescription";
            this.ultraLabelMoneyFlowDescription.Size = new System.Drawing.Size(268, 19);
            this.ultraLabelMoneyFlowDescription.TabIndex = 13;
            this.ultraLabelMoneyFlowDescription.Text = "Erwarteter Liquiditätsfluss nach Rechnungsstellung:";
            this.ultraLabelMoneyFlowDescription.Visible = false;
            // 
            // ultraLabelFreePersonHours
            // 
            this.ultraLabelFreePersonHours.Location = new System.Drawing.Point(186, 47);
            this.ultraLabelFreePersonHours.Name = "ultraLabelFreePersonHours";
            this.ultraLabelFreePersonHours.Size = new System.Drawing.Size(127, 16);
            this.ultraLabelFreePersonHours.TabIndex = 6;
            this.ultraLabelFreePersonHours.Text = "Freie Personenstunden:";
            // 
            // ultraNumericEditorFreePersonHours
            // 
            this.ultraNumericEditorFreePersonHours.Location = new System.Drawing.Point(315, 43);
            this.ultraNumericEditorFreePersonHours.MaskInput = "nnnnn";
            this.ultraNumericEditorFreePersonHours.MaxValue = 99999;
            this.ultraNumericEditorFreePersonHours.MinValue = -99999;
            this.ultraNumericEditorFreePersonHours.Name = "ultraNumericEditorFreePersonHours";
            this.ultraNumericEditorFreePersonHours.Nullable = true;
            this.ultraNumericEditorFreePersonHours.NullText = "0";
            this.ultraNumericEditorFreePersonHours.PromptChar = ' ';
            this.ultraNumericEditorFreePersonHours.Size = new System.Drawing.Size(75, 21);
            this.ultraNumericEditorFreePersonHours.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorFreePersonHours.TabIndex = 7;
            // 
            // ultraLabelFreePersonDays
            // 
            this.ultraLabelFreePersonDays.Location = new System.Drawing.Point(186, 20);
            this.ultraLabelFreePersonDays.Name = "ultraLabelFreePersonDays";
            this.ultraLabelFreePersonDays.Size = new System.Drawing.Size(127, 16);
            this.ultraLabelFreePersonDays.TabIndex = 2;
            this.ultraLabelFreePersonDays.Text = "Freie Personentage:";
            // 
            // ultraNumericEditorFreePersonDays
            // 
            this.ultraNumericEditorFreePersonDays.Location = new System.Drawing.Point(315, 16);
            this.ultraNumericEditorFreePersonDays.MaskInput = "nnnnn";
            this.ultraNumericEditorFreePersonDays.MaxValue = 99999;
            this.ultraNumericEditorFreePersonDays.MinValue = -99999;
            this.ultraNumericEditorFreePersonDays.Name = "ultraNumericEditorFreePersonDays";
            this.ultraNumericEditorFreePersonDays.Nullable = true;
            this.ultraNumericEditorFreePersonDays.NullText = "0";
            this.ultraNumericEditorFreePersonDays.PromptChar = ' ';
            this.ultraNumericEditorFreePersonDays.Size = new System.Drawing.Size(75, 21);
            this.ultraNumericEditorFreePersonDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorFreePersonDays.TabIndex = 3;
            // 
            // ultraLabelPricePerMonth
            // 
            this.ultraLabelPricePerMonth.Location = new System.Drawing.Point(11, 75);
            this.ultraLabelPricePerMonth.Name = "ultraLabelPricePerMonth";
            this.ultraLabelPricePerMonth.Size = new System.Drawing.Size(74, 16);
            this.ultraLabelPricePerMonth.TabIndex = 8;
            this.ultraLabelPricePerMonth.Text = "Montatssatz:";
            // 
            // ultraNumericEditorPricePerMonth
            // 
            this.ultraNumericEditorPricePerMonth.Location = new System.Drawing.Point(86, 71);
            this.ultraNumericEditorPricePerMonth.MaskInput = "nnnnn.nn";
            this.ultraNumericEditorPricePerMonth.MaxValue = 99999.99D;
            this.ultraNumericEditorPricePerMonth.MinValue = -99999.99D;
            this.ultraNumericEditorPricePerMonth.Name = "ultraNumericEditorPricePerMonth";
            this.ultraNumericEditorPricePerMonth.Nullable = true;
            this.ultraNumericEditorPricePerMonth.NullText = "0";
            this.ultraNumericEditorPricePerMonth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditorPricePerMonth.PromptChar = ' ';
            this.ultraNumericEditorPricePerMonth.Size = new System.Drawing.Size(74, 21);
            this.ultraNumericEditorPricePerMonth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorPricePerMonth.TabIndex = 9;
            // 
            // ultraLabelPricePerDay
            // 
            this.ultraLabelPricePerDay.Location = new System.Drawing.Point(11, 48);
            this.ultraLabelPricePerDay.Name = "ultraLabelPricePerDay";
            this.ultraLabelPricePerDay.Size = new System.Drawing.Size(74, 16);
            this.ultraLabelPricePerDay.TabIndex = 4;
            this.ultraLabelPricePerDay.Text = "Tagessatz:";
            // 
            // ultraNumericEditorPricePerDay
            // 
            this.ultraNumericEditorPricePerDay.Location = new System.Drawing.Point(86, 44);
            this.ultraNumericEditorPricePerDay.MaskInput = "nnnnn.nn";
            this.ultraNumericEditorPricePerDay.MaxValue = 99999.99D;
            this.ultraNumericEditorPricePerDay.MinValue = -99999.99D;
            this.ultraNumericEditorPricePerDay.Name = "ultraNumericEditorPricePerDay";
            this.ultraNumericEditorPricePerDay.Nullable = true;
            this.ultraNumericEditorPricePerDay.NullText = "0";
            this.ultraNumericEditorPricePerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditorPricePerDay.PromptChar = ' ';
            this.ultraNumericEditorPricePerDay.Size = new System.Drawing.Size(74, 21);
            this.ultraNumericEditorPricePerDay.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorPricePerDay.TabIndex = 5;
            // 
            // ultraLabelPricePerHour
            // 
            this.ultraLabelPricePerHour.Location = new System.Drawing.Point(11, 21);
            this.ultraLabelPricePerHour.Name = "ultraLabelPricePerHour";
            this.ultraLabelPricePerHour.Size = new System.Drawing.Size(74, 16);
            this.ultraLabelPricePerHour.TabIndex = 0;
            this.ultraLabelPricePerHour.Text = "Stundensatz:";
            // 
            // ultraNumericEditorPricePerHour
            // 
            this.ultraNumericEditorPricePerHour.Location = new System.Drawing.Point(86, 17);
            this.ultraNumericEditorPricePerHour.MaskInput = "nnnnn.nn";
            this.ultraNumericEditorPricePerHour.MaxValue = 99999.99D;
            this.ultraNumericEditorPricePerHour.MinValue = -99999.99D;
            this.ultraNumericEditorPricePerHour.Name = "ultraNumericEditorPricePerHour";
            this.ultraNumericEditorPricePerHour.Nullable = true;
            this.ultraNumericEditorPricePerHour.NullText = "0";
            this.ultraNumericEditorPricePerHour.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditorPricePerHour.PromptChar = ' ';
            this.ultraNumericEditorPricePerHour.Size = new System.Drawing.Size(74, 21);
            this.ultraNumericEditorPricePerHour.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorPricePerHour.TabIndex = 1;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.label2);
            this.ultraTabPageControl1.Controls.Add(this.textBoxDebitorNumber);
            this.ultraTabPageControl1.Controls.Add(this.label1);
            this.ultraTabPageControl1.Controls.Add(this.textBoxCustomerNumber);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(398, 486);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Debitornummer";
            // 
            // textBoxDebitorNumber
            // 
            this.textBoxDebitorNumber.Location = new System.Drawing.Point(6, 81);
            this.textBoxDebitorNumber.MaxLength = 50;
            this.textBoxDebitorNumber.Name = "textBoxDebitorNumber";
            this.textBoxDebitorNumber.Size = new System.Drawing.Size(313, 20);
            this.textBoxDebitorNumber.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Kundennummer";
            // 
            // textBoxCustomerNumber
            // 
            this.textBoxCustomerNumber.Location = new System.Drawing.Point(6, 25);
            this.textBoxCustomerNumber.MaxLength = 50;
            this.textBoxCustomerNumber.Name = "textBoxCustomerNumber";
            this.textBoxCustomerNumber.Size = new System.Drawing.Size(313, 20);
            this.textBoxCustomerNumber.TabIndex = 1;
            // 
            // ultraTabControlCustomer
            // 
            this.ultraTabControlCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControlCustomer.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlCustomer.Controls.Add(this.ultraTabPageControlCommon);
            this.ultraTabControlCustomer.Controls.Add(this.ultraTabPageControlMore);
            this.ultraTabControlCustomer.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControlCustomer.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControlCustomer.Name = "ultraTabControlCustomer";
            this.ultraTabControlCustomer.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlCustomer.Size = new System.Drawing.Size(402, 512);
            this.ultraTabControlCustomer.TabIndex = 0;
            ultraTab1.Key = "common";
            ultraTab1.TabPage = this.ultraTabPageControlCommon;
            ultraTab1.Text = "Allgemein";
            ultraTab2.Key = "moe";
            ultraTab2.TabPage = this.ultraTabPageControlMore;
            ultraTab2.Text = "Weitere";
            ultraTab3.Key = "actum";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Treorbis";
            ultraTab3.Visible = false;
            this.ultraTabControlCustomer.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(398, 486);
            // 
            // groupBoxLogin
            // 
            this.groupBoxLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLogin.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxLogin.Controls.Add(this.ultraLabelChangedBy);
            this.groupBoxLogin.Controls.Add(this.ultraLabelCreatedBy);
            this.groupBoxLogin.Controls.Add(this.ultraLabelChangedAt);
            this.groupBoxLogin.Controls.Add(this.ultraLabelCreatedAt);
            this.groupBoxLogin.Controls.Add(this.ultraLabelChanged);
            this.groupBoxLogin.Controls.Add(this.ultraLabelCreated);
            this.groupBoxLogin.Location = new System.Drawing.Point(0, 511);
            this.groupBoxLogin.MinimumSize = new System.Drawing.Size(200, 30);
            this.groupBoxLogin.Name = "groupBoxLogin";
            this.groupBoxLogin.Size = new System.Drawing.Size(399, 61);
            this.groupBoxLogin.TabIndex = 4;
            this.groupBoxLogin.TabStop = false;
            this.groupBoxLogin.Text = "Status";
            // 
            // ultraLabelChangedBy
            // 
            this.ultraLabelChangedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelChangedBy.Location = new System.Drawing.Point(195, 40);
            this.ultraLabelChangedBy.Name = "ultraLabelChangedBy";
            this.ultraLabelChangedBy.Size = new System.Drawing.Size(195, 15);
            this.ultraLabelChangedBy.TabIndex = 5;
            this.ultraLabelChangedBy.Text = "<kA>";
            // 
            // ultraLabelCreatedBy
            // 
            this.ultraLabelCreatedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelCreatedBy.Location = new System.Drawing.Point(195, 19);
            this.ultraLabelCreatedBy.Name = "ultraLabelCreatedBy";
            this.ultraLabelCreatedBy.Size = new System.Drawing.Size(195, 15);
            this.ultraLabelCreatedBy.TabIndex = 4;
            this.ultraLabelCreatedBy.Text = "<kA>";
            // 
            // ultraLabelChangedAt
            // 
            this.ultraLabelChangedAt.Location = new System.Drawing.Point(94, 40);
            this.ultraLabelChangedAt.Name = "ultraLabelChangedAt";
            this.ultraLabelChangedAt.Size = new System.Drawing.Size(95, 15);
            this.ultraLabelChangedAt.TabIndex = 3;
            this.ultraLabelChangedAt.Text = "<kA>";
            // 
            // ultraLabelCreatedAt
            // 
            this.ultraLabelCreatedAt.Location = new System.Drawing.Point(94, 19);
            this.ultraLabelCreatedAt.Name = "ultraLabelCreatedAt";
            this.ultraLabelCreatedAt.Size = new System.Drawing.Size(95, 15);
            this.ultraLabelCreatedAt.TabIndex = 2;
            this.ultraLabelCreatedAt.Text = "<kA>";
            // 
            // ultraLabelChanged
            // 
            this.ultraLabelChanged.Location = new System.Drawing.Point(11, 40);
            this.ultraLabelChanged.Name = "ultraLabelChanged";
            this.ultraLabelChanged.Size = new System.Drawing.Size(100, 15);
            this.ultraLabelChanged.TabIndex = 1;
            this.ultraLabelChanged.Text = "Zuletzt geändert:";
            // 
            // ultraLabelCreated
            // 
            this.ultraLabelCreated.Location = new System.Drawing.Point(11, 19);
            this.ultraLabelCreated.Name = "ultraLabelCreated";
            this.ultraLabelCreated.Size = new System.Drawing.Size(75, 15);
            this.ultraLabelCreated.TabIndex = 0;
            this.ultraLabelCreated.Text = "Angelegt:";
            // 
            // comboBoxCustomerCategories1
            // 
            this.comboBoxCustomerCategories1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCustomerCategories1.Filter = Prime.Common.CustomerCategoryFilter.Customer;
            this.comboBoxCustomerCategories1.Location = new System.Drawing.Point(85, 46);
            this.comboBoxCustomerCategories1.Name = "comboBoxCustomerCategories1";
            this.comboBoxCustomerCategories1.SelectedCategory = null;
            this.comboBoxCustomerCategories1.SelectedCategoryId = null;
            this.comboBoxCustomerCategories1.SelectedIndex = -1;
            this.comboBoxCustomerCategories1.Size = new System.Drawing.Size(305, 21);
            this.comboBoxCustomerCategories1.TabIndex = 1;
            // 
            // budgetElementHost
            // 
            this.budgetElementHost.Location = new System.Drawing.Point(11, 117);
            this.budgetElementHost.Name = "budgetElementHost";
            this.budgetElementHost.Size = new System.Drawing.Size(379, 32);
            this.budgetElementHost.TabIndex = 19;
            this.budgetElementHost.Text = "elementHost1";
            this.budgetElementHost.Child = this.delayPropertiesControl;
            // 
            // CustomerControl
            // 
            this.Controls.Add(this.groupBoxLogin);
            this.Controls.Add(this.ultraTabControlCustomer);
            this.Name = "CustomerControl";
            this.Size = new System.Drawing.Size(402, 572);
            this.ultraTabPageControlCommon.ResumeLayout(false);
            this.groupBoxType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetCustomerType)).EndInit();
            this.groupBoxContact.ResumeLayout(false);
            this.groupBoxContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTelephone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorEmail)).EndInit();
            this.groupBoxDetails.ResumeLayout(false);
            this.groupBoxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorSurName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCompany)).EndInit();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIsAccountableDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNumberWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorShortcut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorDescription)).EndInit();
            this.ultraTabPageControlMore.ResumeLayout(false);
            this.groupBoxNote.ResumeLayout(false);
            this.groupBoxNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNote)).EndInit();
            this.groupBoxCosts.ResumeLayout(false);
            this.groupBoxCosts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboMoneyFlowStartsAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboMoneyFlowCountType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorMoneyFlowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDeaktivateBookings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFreePersonHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFreePersonDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPricePerMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPricePerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPricePerHour)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlCustomer)).EndInit();
            this.ultraTabControlCustomer.ResumeLayout(false);
            this.groupBoxLogin.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlCustomer;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.GroupBox groupBoxLogin;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlMore;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlCommon;
        private System.Windows.Forms.GroupBox groupBoxContact;
        private System.Windows.Forms.GroupBox groupBoxType;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorFax;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTelephone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTelephone;
        private Infragistics.Win.Misc.UltraLabel ultraLabelZip;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorZip;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorStreet;
        private Infragistics.Win.Misc.UltraLabel ultraLabelEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorEmail;
        private System.Windows.Forms.GroupBox groupBoxDetails;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSurName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorSurName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTitle;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCompany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorCompany;
        private System.Windows.Forms.GroupBox groupBoxName;
        private Prime.Client.Controls.ComboBox.ComboBoxCustomerCategories comboBoxCustomerCategories1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelShortcut;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCategory;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorShortcut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorDescription;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetCustomerType;
        private Infragistics.Win.Misc.UltraLabel ultraLabelStreet;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPlace;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorPlace;
        private System.Windows.Forms.GroupBox groupBoxCosts;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPricePerHour;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPricePerHour;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFreePersonHours;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorFreePersonHours;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFreePersonDays;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorFreePersonDays;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPricePerMonth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPricePerMonth;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPricePerDay;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPricePerDay;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorMoneyFlowCount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDeaktivateBookings;
        private Infragistics.Win.Misc.UltraLabel ultraLabelMoneyFlowDescription;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraComboMoneyFlowStartsAt;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraComboMoneyFlowCountType;
        private System.Windows.Forms.GroupBox groupBoxNote;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorNote;
        private Infragistics.Win.Misc.UltraLabel ultraLabelMoneyFlowToDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabelChanged;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCreated;
        private Infragistics.Win.Misc.UltraLabel ultraLabelChangedBy;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCreatedBy;
        private Infragistics.Win.Misc.UltraLabel ultraLabelChangedAt;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCreatedAt;
        private System.Windows.Forms.Integration.ElementHost budgetElementHost;
        private DelayPropertiesControl delayPropertiesControl;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDelayProperties;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDebitorNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCustomerNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabelNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorNumber;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBoxNumberWarning;
        private System.Windows.Forms.Button buttonApplyIsAccountableDefault;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIsAccountableDefault;
    }
}
