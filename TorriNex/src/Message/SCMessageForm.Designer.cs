namespace TorriNex.Message
{
	partial class SCMessageForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.lblMessage = new DevExpress.XtraEditors.LabelControl();
			this.pnlButtonArea = new System.Windows.Forms.FlowLayoutPanel();
			this.txtMessage = new DevExpress.XtraEditors.MemoEdit();
			this.xtraScrollableControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Controls.Add(this.lblMessage);
			this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 60);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(380, 135);
			this.xtraScrollableControl1.TabIndex = 3;
			// 
			// lblMessage
			// 
			this.lblMessage.Appearance.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblMessage.Appearance.Options.UseFont = true;
			this.lblMessage.Appearance.Options.UseTextOptions = true;
			this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Location = new System.Drawing.Point(0, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(380, 135);
			this.lblMessage.TabIndex = 3;
			this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);
			// 
			// pnlButtonArea
			// 
			this.pnlButtonArea.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtonArea.Location = new System.Drawing.Point(2, 185);
			this.pnlButtonArea.Name = "pnlButtonArea";
			this.pnlButtonArea.Padding = new System.Windows.Forms.Padding(0, 3, 10, 0);
			this.pnlButtonArea.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.pnlButtonArea.Size = new System.Drawing.Size(380, 40);
			this.pnlButtonArea.TabIndex = 1;
			// 
			// txtMessage
			// 
			this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMessage.Location = new System.Drawing.Point(0, 60);
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Properties.Appearance.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtMessage.Properties.Appearance.Options.UseBorderColor = true;
			this.txtMessage.Properties.Appearance.Options.UseFont = true;
			this.txtMessage.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
			this.txtMessage.Properties.AppearanceFocused.Options.UseBorderColor = true;
			this.txtMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.txtMessage.Size = new System.Drawing.Size(380, 135);
			this.txtMessage.TabIndex = 4;
			// 
			// MessageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(380, 225);
			this.Controls.Add(this.xtraScrollableControl1);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.pnlButtonArea);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MessageForm";
			this.Padding = new System.Windows.Forms.Padding(10, 60, 10, 10);
			this.Load += new System.EventHandler(this.MessageForm_Load);
			this.xtraScrollableControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private DevExpress.XtraEditors.MemoEdit txtMessage;
		private DevExpress.XtraEditors.LabelControl lblMessage;
		private System.Windows.Forms.FlowLayoutPanel pnlButtonArea;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
	}
}
