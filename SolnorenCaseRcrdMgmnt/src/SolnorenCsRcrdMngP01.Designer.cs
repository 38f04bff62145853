namespace SolnorenCaseRcrdMgmnt
{
	partial class SolnorenCsRcrdMngP01
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolnorenCsRcrdMngP01));
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.btnTest = new DevExpress.XtraEditors.SimpleButton();
			this.chkPassword = new DevExpress.XtraEditors.CheckEdit();
			this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.gdMain = new DevExpress.XtraGrid.GridControl();
			this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCourtNm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCaseNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCaseNm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFileNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProgressPercent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.colProgressStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.btnPath = new DevExpress.XtraEditors.SimpleButton();
			this.axPapyrusPlugIn1 = new AxnppapyrusLib.AxPapyrusPlugIn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axPapyrusPlugIn1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl4
			// 
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.btnTest);
			this.panelControl4.Controls.Add(this.chkPassword);
			this.panelControl4.Controls.Add(this.btnUpdate);
			this.panelControl4.Controls.Add(this.btnNext);
			this.panelControl4.Controls.Add(this.btnClose);
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl4.Location = new System.Drawing.Point(0, 443);
			this.panelControl4.Margin = new System.Windows.Forms.Padding(17, 20, 17, 20);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(840, 56);
			this.panelControl4.TabIndex = 11;
			// 
			// btnTest
			// 
			this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTest.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 109, 220);
			this.btnTest.Appearance.Options.UseBackColor = true;
			this.btnTest.Location = new System.Drawing.Point(454, 10);
			this.btnTest.Margin = new System.Windows.Forms.Padding(11);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(88, 35);
			this.btnTest.TabIndex = 12;
			this.btnTest.Text = "테스트";
			this.btnTest.Visible = false;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// chkPassword
			// 
			this.chkPassword.EditValue = true;
			this.chkPassword.Location = new System.Drawing.Point(23, 10);
			this.chkPassword.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.chkPassword.Name = "chkPassword";
			this.chkPassword.Properties.Caption = "암호설정";
			this.chkPassword.Size = new System.Drawing.Size(127, 24);
			this.chkPassword.TabIndex = 11;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 109, 220);
			this.btnUpdate.Appearance.Options.UseBackColor = true;
			this.btnUpdate.Location = new System.Drawing.Point(647, 10);
			this.btnUpdate.Margin = new System.Windows.Forms.Padding(11);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(88, 35);
			this.btnUpdate.TabIndex = 3;
			this.btnUpdate.Text = "업데이트";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 109, 220);
			this.btnNext.Appearance.Options.UseBackColor = true;
			this.btnNext.Location = new System.Drawing.Point(551, 10);
			this.btnNext.Margin = new System.Windows.Forms.Padding(11);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(88, 35);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "다음";
			this.btnNext.Visible = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(743, 10);
			this.btnClose.Margin = new System.Windows.Forms.Padding(11);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 35);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "닫기";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.panelControl3);
			this.panelControl1.Controls.Add(this.panelControl2);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(17, 14, 17, 14);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(840, 443);
			this.panelControl1.TabIndex = 12;
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.progressPanel1);
			this.panelControl3.Controls.Add(this.gdMain);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl3.Location = new System.Drawing.Point(0, 49);
			this.panelControl3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.panelControl3.Size = new System.Drawing.Size(840, 394);
			this.panelControl3.TabIndex = 1;
			// 
			// progressPanel1
			// 
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Location = new System.Drawing.Point(23, 305);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(246, 66);
			this.progressPanel1.TabIndex = 20;
			this.progressPanel1.Text = "로딩중...";
			// 
			// gdMain
			// 
			this.gdMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdMain.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(11);
			this.gdMain.Location = new System.Drawing.Point(8, 0);
			this.gdMain.MainView = this.gvMain;
			this.gdMain.Margin = new System.Windows.Forms.Padding(11);
			this.gdMain.Name = "gdMain";
			this.gdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemProgressBar1,
			this.repositoryItemCheckEdit1});
			this.gdMain.Size = new System.Drawing.Size(824, 394);
			this.gdMain.TabIndex = 3;
			this.gdMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvMain});
			// 
			// gvMain
			// 
			this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colCourtNm,
			this.colCaseNo,
			this.colCaseNm,
			this.colFileNumber,
			this.colProgressPercent,
			this.colProgressStatus});
			this.gvMain.DetailHeight = 1207;
			this.gvMain.GridControl = this.gdMain;
			this.gvMain.Name = "gvMain";
			this.gvMain.OptionsBehavior.ReadOnly = true;
			this.gvMain.OptionsPrint.PrintSelectedRowsOnly = true;
			this.gvMain.OptionsSelection.CheckBoxSelectorColumnWidth = 50;
			this.gvMain.OptionsSelection.CheckBoxSelectorField = "IsSelected";
			this.gvMain.OptionsSelection.MultiSelect = true;
			this.gvMain.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gvMain.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
			this.gvMain.OptionsView.ShowGroupPanel = false;
			this.gvMain.OptionsView.ShowIndicator = false;
			this.gvMain.RowHeight = 26;
			// 
			// colCourtNm
			// 
			this.colCourtNm.AccessibleName = "법원명";
			this.colCourtNm.AppearanceCell.Options.UseTextOptions = true;
			this.colCourtNm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colCourtNm.AppearanceHeader.Options.UseTextOptions = true;
			this.colCourtNm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCourtNm.Caption = "법원명";
			this.colCourtNm.FieldName = "CourtName";
			this.colCourtNm.MinWidth = 120;
			this.colCourtNm.Name = "colCourtNm";
			this.colCourtNm.Visible = true;
			this.colCourtNm.VisibleIndex = 1;
			this.colCourtNm.Width = 120;
			// 
			// colCaseNo
			// 
			this.colCaseNo.AccessibleName = "사건번호";
			this.colCaseNo.AppearanceCell.Options.UseTextOptions = true;
			this.colCaseNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colCaseNo.AppearanceHeader.Options.UseTextOptions = true;
			this.colCaseNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCaseNo.Caption = "사건번호";
			this.colCaseNo.FieldName = "CaseNumber";
			this.colCaseNo.MinWidth = 120;
			this.colCaseNo.Name = "colCaseNo";
			this.colCaseNo.Visible = true;
			this.colCaseNo.VisibleIndex = 2;
			this.colCaseNo.Width = 130;
			// 
			// colCaseNm
			// 
			this.colCaseNm.AccessibleName = "사건명";
			this.colCaseNm.AppearanceCell.Options.UseTextOptions = true;
			this.colCaseNm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colCaseNm.AppearanceHeader.Options.UseTextOptions = true;
			this.colCaseNm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCaseNm.Caption = "사건명";
			this.colCaseNm.FieldName = "CaseName";
			this.colCaseNm.MinWidth = 120;
			this.colCaseNm.Name = "colCaseNm";
			this.colCaseNm.Visible = true;
			this.colCaseNm.VisibleIndex = 3;
			this.colCaseNm.Width = 241;
			// 
			// colFileNumber
			// 
			this.colFileNumber.AppearanceCell.Options.UseTextOptions = true;
			this.colFileNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colFileNumber.Caption = "번호";
			this.colFileNumber.FieldName = "FileNumber";
			this.colFileNumber.MinWidth = 25;
			this.colFileNumber.Name = "colFileNumber";
			this.colFileNumber.Width = 70;
			// 
			// colProgressPercent
			// 
			this.colProgressPercent.AppearanceCell.Options.UseTextOptions = true;
			this.colProgressPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colProgressPercent.AppearanceHeader.Options.UseTextOptions = true;
			this.colProgressPercent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colProgressPercent.Caption = "진행율";
			this.colProgressPercent.ColumnEdit = this.repositoryItemProgressBar1;
			this.colProgressPercent.FieldName = "ProgressPercent";
			this.colProgressPercent.MinWidth = 120;
			this.colProgressPercent.Name = "colProgressPercent";
			this.colProgressPercent.Visible = true;
			this.colProgressPercent.VisibleIndex = 4;
			this.colProgressPercent.Width = 120;
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			// 
			// colProgressStatus
			// 
			this.colProgressStatus.AppearanceCell.Options.UseTextOptions = true;
			this.colProgressStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colProgressStatus.AppearanceHeader.Options.UseTextOptions = true;
			this.colProgressStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colProgressStatus.Caption = "진행상태";
			this.colProgressStatus.FieldName = "ProgressStatus";
			this.colProgressStatus.MinWidth = 54;
			this.colProgressStatus.Name = "colProgressStatus";
			this.colProgressStatus.Visible = true;
			this.colProgressStatus.VisibleIndex = 5;
			this.colProgressStatus.Width = 73;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.DisplayValueChecked = "true";
			this.repositoryItemCheckEdit1.DisplayValueUnchecked = "false";
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.btnRefresh);
			this.panelControl2.Controls.Add(this.txtPath);
			this.panelControl2.Controls.Add(this.labelControl3);
			this.panelControl2.Controls.Add(this.btnPath);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl2.Location = new System.Drawing.Point(0, 0);
			this.panelControl2.Margin = new System.Windows.Forms.Padding(11);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(840, 49);
			this.panelControl2.TabIndex = 0;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 109, 220);
			this.btnRefresh.Appearance.Options.UseBackColor = true;
			this.btnRefresh.Location = new System.Drawing.Point(741, 7);
			this.btnRefresh.Margin = new System.Windows.Forms.Padding(11);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(88, 35);
			this.btnRefresh.TabIndex = 18;
			this.btnRefresh.Text = "새로고침";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(129, 11);
			this.txtPath.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(472, 25);
			this.txtPath.TabIndex = 9;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(23, 18);
			this.labelControl3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(100, 15);
			this.labelControl3.TabIndex = 8;
			this.labelControl3.Text = "파일 저장 경로";
			// 
			// btnPath
			// 
			this.btnPath.Appearance.Options.UseTextOptions = true;
			this.btnPath.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.btnPath.Location = new System.Drawing.Point(608, 10);
			this.btnPath.Margin = new System.Windows.Forms.Padding(11);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(127, 29);
			this.btnPath.TabIndex = 7;
			this.btnPath.Text = "변경";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// axPapyrusPlugIn1
			// 
			this.axPapyrusPlugIn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.axPapyrusPlugIn1.Enabled = true;
			this.axPapyrusPlugIn1.Location = new System.Drawing.Point(118, 86);
			this.axPapyrusPlugIn1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.axPapyrusPlugIn1.Name = "axPapyrusPlugIn1";
			this.axPapyrusPlugIn1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPapyrusPlugIn1.OcxState")));
			this.axPapyrusPlugIn1.Size = new System.Drawing.Size(100, 101);
			this.axPapyrusPlugIn1.TabIndex = 9;
			this.axPapyrusPlugIn1.Visible = false;
			// 
			// SolnorenCsRcrdMngP01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(840, 499);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.panelControl4);
			this.Controls.Add(this.axPapyrusPlugIn1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SolnorenCsRcrdMngP01.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "SolnorenCsRcrdMngP01";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "사건기록관리";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolnorenCsRcrdMngP01_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SolnorenCsRcrdMngP01_FormClosed);
			this.Load += new System.EventHandler(this.SolnorenCsRcrdMngP01_Load);
			this.SizeChanged += new System.EventHandler(this.SolnorenCsRcrdMngP01_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gdMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.axPapyrusPlugIn1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.SimpleButton btnUpdate;
		private DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraGrid.GridControl gdMain;
		private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
		private DevExpress.XtraGrid.Columns.GridColumn colCourtNm;
		private DevExpress.XtraGrid.Columns.GridColumn colCaseNo;
		private DevExpress.XtraGrid.Columns.GridColumn colProgressPercent;
		private DevExpress.XtraGrid.Columns.GridColumn colCaseNm;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private System.Windows.Forms.TextBox txtPath;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SimpleButton btnPath;
		private DevExpress.XtraEditors.CheckEdit chkPassword;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		private DevExpress.XtraGrid.Columns.GridColumn colProgressStatus;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private AxnppapyrusLib.AxPapyrusPlugIn axPapyrusPlugIn1;
		private DevExpress.XtraGrid.Columns.GridColumn colFileNumber;
		private DevExpress.XtraEditors.SimpleButton btnTest;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
	}
}
