namespace WELTETIX.SignalAmplifier
{
	partial class Form1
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.labelInformation = new global::System.Windows.Forms.Label();
			this.checkBoxAmplifier = new global::System.Windows.Forms.CheckBox();
			this.buttonCancel = new global::System.Windows.Forms.Button();
			this.buttonOK = new global::System.Windows.Forms.Button();
			this.pictureBoxAmplifier = new global::System.Windows.Forms.PictureBox();
			this.labelAntennaRoof = new global::System.Windows.Forms.Label();
			this.labelAntennaSmall = new global::System.Windows.Forms.Label();
			this.groupBoxInformation = new global::System.Windows.Forms.GroupBox();
			this.panelCaption = new global::System.Windows.Forms.Panel();
			this.pictureBoxCaption = new global::System.Windows.Forms.PictureBox();
			this.labelCaption2 = new global::System.Windows.Forms.Label();
			this.labelCaption = new global::System.Windows.Forms.Label();
			this.pictureBoxAntennaSmall = new global::WELTETIX.SignalAmplifier.MyPictureBox();
			this.pictureBoxAntennaRoof = new global::WELTETIX.SignalAmplifier.MyPictureBox();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxAmplifier)).BeginInit();
			this.groupBoxInformation.SuspendLayout();
			this.panelCaption.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxCaption)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxAntennaSmall)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxAntennaRoof)).BeginInit();
			this.SuspendLayout();
			// 
			// labelInformation
			// 
			this.labelInformation.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.labelInformation.Location = new global::System.Drawing.Point(6, 20);
			this.labelInformation.Name = "labelInformation";
			this.labelInformation.Size = new global::System.Drawing.Size(760, 70);
			this.labelInformation.TabIndex = 0;
			this.labelInformation.Text = "Information";
			// 
			// checkBoxAmplifier
			// 
			this.checkBoxAmplifier.AutoSize = true;
			this.checkBoxAmplifier.Location = new global::System.Drawing.Point(16, 348);
			this.checkBoxAmplifier.Name = "checkBoxAmplifier";
			this.checkBoxAmplifier.Size = new global::System.Drawing.Size(130, 17);
			this.checkBoxAmplifier.TabIndex = 3;
			this.checkBoxAmplifier.Text = "Enable signal amplifier";
			this.checkBoxAmplifier.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new global::System.Drawing.Point(713, 565);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new global::System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new global::System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new global::System.Drawing.Point(632, 565);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new global::System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
			// 
			// pictureBoxAmplifier
			// 
			this.pictureBoxAmplifier.Location = new global::System.Drawing.Point(16, 242);
			this.pictureBoxAmplifier.Name = "pictureBoxAmplifier";
			this.pictureBoxAmplifier.Size = new global::System.Drawing.Size(188, 100);
			this.pictureBoxAmplifier.TabIndex = 6;
			this.pictureBoxAmplifier.TabStop = false;
			// 
			// labelAntennaRoof
			// 
			this.labelAntennaRoof.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.labelAntennaRoof.Location = new global::System.Drawing.Point(416, 246);
			this.labelAntennaRoof.Name = "labelAntennaRoof";
			this.labelAntennaRoof.Size = new global::System.Drawing.Size(366, 68);
			this.labelAntennaRoof.TabIndex = 9;
			this.labelAntennaRoof.Text = "Roof Antenna";
			// 
			// labelAntennaSmall
			// 
			this.labelAntennaSmall.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.labelAntennaSmall.Location = new global::System.Drawing.Point(247, 393);
			this.labelAntennaSmall.Name = "labelAntennaSmall";
			this.labelAntennaSmall.Size = new global::System.Drawing.Size(369, 68);
			this.labelAntennaSmall.TabIndex = 10;
			this.labelAntennaSmall.Text = "Small Antenna";
			// 
			// groupBoxInformation
			// 
			this.groupBoxInformation.Controls.Add(this.labelInformation);
			this.groupBoxInformation.Location = new global::System.Drawing.Point(16, 460);
			this.groupBoxInformation.Name = "groupBoxInformation";
			this.groupBoxInformation.Size = new global::System.Drawing.Size(772, 100);
			this.groupBoxInformation.TabIndex = 11;
			this.groupBoxInformation.TabStop = false;
			this.groupBoxInformation.Text = "Information";
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = global::System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.pictureBoxCaption);
			this.panelCaption.Controls.Add(this.labelCaption2);
			this.panelCaption.Controls.Add(this.labelCaption);
			this.panelCaption.Location = new global::System.Drawing.Point(16, 16);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new global::System.Drawing.Size(768, 56);
			this.panelCaption.TabIndex = 12;
			// 
			// pictureBoxCaption
			// 
			this.pictureBoxCaption.Location = new global::System.Drawing.Point(9, 8);
			this.pictureBoxCaption.Name = "pictureBoxCaption";
			this.pictureBoxCaption.Size = new global::System.Drawing.Size(40, 40);
			this.pictureBoxCaption.TabIndex = 13;
			this.pictureBoxCaption.TabStop = false;
			// 
			// labelCaption2
			// 
			this.labelCaption2.AutoSize = true;
			this.labelCaption2.Location = new global::System.Drawing.Point(102, 32);
			this.labelCaption2.Name = "labelCaption2";
			this.labelCaption2.Size = new global::System.Drawing.Size(132, 13);
			this.labelCaption2.TabIndex = 1;
			this.labelCaption2.Text = "for Windows Media Center";
			// 
			// labelCaption
			// 
			this.labelCaption.AutoSize = true;
			this.labelCaption.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCaption.Location = new global::System.Drawing.Point(100, 8);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new global::System.Drawing.Size(187, 20);
			this.labelCaption.TabIndex = 0;
			this.labelCaption.Text = "Signal Booster setting";
			// 
			// pictureBoxAntennaSmall
			// 
			this.pictureBoxAntennaSmall.Location = new global::System.Drawing.Point(250, 140);
			this.pictureBoxAntennaSmall.Name = "pictureBoxAntennaSmall";
			this.pictureBoxAntennaSmall.Size = new global::System.Drawing.Size(156, 250);
			this.pictureBoxAntennaSmall.TabIndex = 8;
			this.pictureBoxAntennaSmall.TabStop = false;
			// 
			// pictureBoxAntennaRoof
			// 
			this.pictureBoxAntennaRoof.Location = new global::System.Drawing.Point(416, 82);
			this.pictureBoxAntennaRoof.Name = "pictureBoxAntennaRoof";
			this.pictureBoxAntennaRoof.Size = new global::System.Drawing.Size(200, 161);
			this.pictureBoxAntennaRoof.TabIndex = 7;
			this.pictureBoxAntennaRoof.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(202)))), ((int)(((byte)(204)))));
			this.ClientSize = new global::System.Drawing.Size(800, 600);
			this.Controls.Add(this.panelCaption);
			this.Controls.Add(this.groupBoxInformation);
			this.Controls.Add(this.labelAntennaSmall);
			this.Controls.Add(this.labelAntennaRoof);
			this.Controls.Add(this.pictureBoxAntennaSmall);
			this.Controls.Add(this.pictureBoxAntennaRoof);
			this.Controls.Add(this.pictureBoxAmplifier);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.checkBoxAmplifier);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "WELTETIX Signal Amplifier Tool";
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxAmplifier)).EndInit();
			this.groupBoxInformation.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			this.panelCaption.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxCaption)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxAntennaSmall)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxAntennaRoof)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private global::System.Windows.Forms.Label labelInformation;
		private global::System.Windows.Forms.CheckBox checkBoxAmplifier;
		private global::System.Windows.Forms.Button buttonCancel;
		private global::System.Windows.Forms.Button buttonOK;
		private global::System.Windows.Forms.PictureBox pictureBoxAmplifier;
		private global::WELTETIX.SignalAmplifier.MyPictureBox pictureBoxAntennaRoof;
		private global::WELTETIX.SignalAmplifier.MyPictureBox pictureBoxAntennaSmall;
		private global::System.Windows.Forms.Label labelAntennaRoof;
		private global::System.Windows.Forms.Label labelAntennaSmall;
		private global::System.Windows.Forms.GroupBox groupBoxInformation;
		private global::System.Windows.Forms.Panel panelCaption;
		private global::System.Windows.Forms.Label labelCaption2;
		private global::System.Windows.Forms.Label labelCaption;
		private global::System.Windows.Forms.PictureBox pictureBoxCaption;
	}
}
