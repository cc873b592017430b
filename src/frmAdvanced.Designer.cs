namespace Mirovia
{
	partial class frmAdvanced
	{
		/// <summary>
		/// Designer variables.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel flpOptions;
		private System.Windows.Forms.CheckBox cbBlocker1;
		private System.Windows.Forms.CheckBox cbBlocker2;
		private System.Windows.Forms.CheckBox cbLight;
		private System.Windows.Forms.CheckBox cbAriva;
		private System.Windows.Forms.CheckBox cbCascade;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.flpOptions = new System.Windows.Forms.FlowLayoutPanel();
			this.cbBlocker1 = new System.Windows.Forms.CheckBox();
			this.cbBlocker2 = new System.Windows.Forms.CheckBox();
			this.cbLight = new System.Windows.Forms.CheckBox();
			this.cbAriva = new System.Windows.Forms.CheckBox();
			this.cbCascade = new System.Windows.Forms.CheckBox();
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.flpOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// flpOptions
			// 
			this.flpOptions.Controls.Add(this.cbBlocker1);
			this.flpOptions.Controls.Add(this.cbBlocker2);
			this.flpOptions.Controls.Add(this.cbLight);
			this.flpOptions.Controls.Add(this.cbAriva);
			this.flpOptions.Controls.Add(this.cbCascade);
			this.flpOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpOptions.Location = new System.Drawing.Point(12, 12);
			this.flpOptions.Name = "flpOptions";
			this.flpOptions.Size = new System.Drawing.Size(370, 150);
			this.flpOptions.TabIndex = 0;
			// 
			// cbBlocker1
			// 
			this.cbBlocker1.AutoSize = true;
			this.cbBlocker1.Name = "cbBlocker1";
			this.cbBlocker1.TabIndex = 0;
			this.cbBlocker1.UseVisualStyleBackColor = true;
			// 
			// cbBlocker2
			// 
			this.cbBlocker2.AutoSize = true;
			this.cbBlocker2.Name = "cbBlocker2";
			this.cbBlocker2.TabIndex = 1;
			this.cbBlocker2.UseVisualStyleBackColor = true;
			// 
			// cbLight
			// 
			this.cbLight.AutoSize = true;
			this.cbLight.Name = "cbLight";
			this.cbLight.TabIndex = 2;
			this.cbLight.UseVisualStyleBackColor = true;
			// 
			// cbAriva
			// 
			this.cbAriva.AutoSize = true;
			this.cbAriva.Name = "cbAriva";
			this.cbAriva.TabIndex = 3;
			this.cbAriva.UseVisualStyleBackColor = true;
			// 
			// cbCascade
			// 
			this.cbCascade.AutoSize = true;
			this.cbCascade.Name = "cbCascade";
			this.cbCascade.TabIndex = 4;
			this.cbCascade.UseVisualStyleBackColor = true;
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(176, 170);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(100, 30);
			this.btnAccept.TabIndex = 1;
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(282, 170);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmAdvanced
			// 
			this.AcceptButton = this.btnAccept;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(394, 212);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.flpOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAdvanced";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.flpOptions.ResumeLayout(false);
			this.flpOptions.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
