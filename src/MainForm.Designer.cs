namespace Multimedia_Win
{
    partial class MainForm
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

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_LastQty2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label_SUPPORT = new System.Windows.Forms.Label();
            this.label_LastQty = new System.Windows.Forms.Label();
            this.labelControl_NAME = new DevExpress.XtraEditors.LabelControl();
            this.button_SUPPORT = new System.Windows.Forms.Button();
            this.labelControl_PANELID = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_APP = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
            this.timer_Date = new System.Windows.Forms.Timer(this.components);
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Info;
            this.groupBox1.Controls.Add(this.label_LastQty2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label_SUPPORT);
            this.groupBox1.Controls.Add(this.label_LastQty);
            this.groupBox1.Controls.Add(this.labelControl_NAME);
            this.groupBox1.Controls.Add(this.button_SUPPORT);
            this.groupBox1.Controls.Add(this.labelControl_PANELID);
            this.groupBox1.Controls.Add(this.labelControl_APP);
            this.groupBox1.Controls.Add(this.simpleButton3);
            this.groupBox1.Controls.Add(this.simpleButton2);
            this.groupBox1.Controls.Add(this.simpleButton1);
            this.groupBox1.Controls.Add(this.labelControl_Status);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("標楷體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "工作站資訊";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label_LastQty2
            // 
            this.label_LastQty2.AutoSize = true;
            this.label_LastQty2.Font = new System.Drawing.Font("標楷體", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_LastQty2.Location = new System.Drawing.Point(173, 20);
            this.label_LastQty2.Name = "label_LastQty2";
            this.label_LastQty2.Size = new System.Drawing.Size(90, 14);
            this.label_LastQty2.TabIndex = 10;
            this.label_LastQty2.Text = "等待人數：0";
            this.label_LastQty2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("標楷體", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox1.Location = new System.Drawing.Point(278, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(86, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "暫停服務";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label_SUPPORT
            // 
            this.label_SUPPORT.AutoSize = true;
            this.label_SUPPORT.Location = new System.Drawing.Point(238, 204);
            this.label_SUPPORT.Name = "label_SUPPORT";
            this.label_SUPPORT.Size = new System.Drawing.Size(49, 14);
            this.label_SUPPORT.TabIndex = 8;
            this.label_SUPPORT.Text = "label1";
            this.label_SUPPORT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LastQty
            // 
            this.label_LastQty.AutoSize = true;
            this.label_LastQty.Font = new System.Drawing.Font("標楷體", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_LastQty.Location = new System.Drawing.Point(173, 20);
            this.label_LastQty.Name = "label_LastQty";
            this.label_LastQty.Size = new System.Drawing.Size(90, 14);
            this.label_LastQty.TabIndex = 9;
            this.label_LastQty.Text = "等待人數：0";
            this.label_LastQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControl_NAME
            // 
            this.labelControl_NAME.Appearance.Font = new System.Drawing.Font("標楷體", 10F);
            this.labelControl_NAME.Appearance.Options.UseFont = true;
            this.labelControl_NAME.Location = new System.Drawing.Point(296, 223);
            this.labelControl_NAME.Name = "labelControl_NAME";
            this.labelControl_NAME.Size = new System.Drawing.Size(91, 13);
            this.labelControl_NAME.TabIndex = 1;
            this.labelControl_NAME.Text = "labelControl2";
            // 
            // button_SUPPORT
            // 
            this.button_SUPPORT.Location = new System.Drawing.Point(89, 12);
            this.button_SUPPORT.Name = "button_SUPPORT";
            this.button_SUPPORT.Size = new System.Drawing.Size(78, 31);
            this.button_SUPPORT.TabIndex = 7;
            this.button_SUPPORT.Text = "支援叫號";
            this.button_SUPPORT.UseVisualStyleBackColor = true;
            this.button_SUPPORT.Click += new System.EventHandler(this.button_SUPPORT_Click);
            // 
            // labelControl_PANELID
            // 
            this.labelControl_PANELID.Appearance.Font = new System.Drawing.Font("標楷體", 10F);
            this.labelControl_PANELID.Appearance.Options.UseFont = true;
            this.labelControl_PANELID.Location = new System.Drawing.Point(296, 204);
            this.labelControl_PANELID.Name = "labelControl_PANELID";
            this.labelControl_PANELID.Size = new System.Drawing.Size(91, 13);
            this.labelControl_PANELID.TabIndex = 0;
            this.labelControl_PANELID.Text = "labelControl1";
            // 
            // labelControl_APP
            // 
            this.labelControl_APP.Appearance.Font = new System.Drawing.Font("標楷體", 10F);
            this.labelControl_APP.Appearance.Options.UseFont = true;
            this.labelControl_APP.Location = new System.Drawing.Point(296, 242);
            this.labelControl_APP.Name = "labelControl_APP";
            this.labelControl_APP.Size = new System.Drawing.Size(91, 13);
            this.labelControl_APP.TabIndex = 2;
            this.labelControl_APP.Text = "labelControl1";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Appearance.Font = new System.Drawing.Font("標楷體", 10F);
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Location = new System.Drawing.Point(447, 106);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(126, 31);
            this.simpleButton3.TabIndex = 6;
            this.simpleButton3.Text = "關閉顯示";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("標楷體", 10F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new System.Drawing.Point(447, 69);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(126, 31);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "開啟顯示";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("標楷體", 10F);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(5, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(78, 31);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "執行叫號";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl_Status
            // 
            this.labelControl_Status.Appearance.Font = new System.Drawing.Font("標楷體", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl_Status.Appearance.Options.UseFont = true;
            this.labelControl_Status.Location = new System.Drawing.Point(377, 30);
            this.labelControl_Status.Name = "labelControl_Status";
            this.labelControl_Status.Size = new System.Drawing.Size(104, 13);
            this.labelControl_Status.TabIndex = 3;
            this.labelControl_Status.Text = "labelControl1";
            // 
            // timer_Date
            // 
            this.timer_Date.Enabled = true;
            this.timer_Date.Interval = 1000;
            this.timer_Date.Tick += new System.EventHandler(this.timer_Date_Tick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 300);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(21, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(636, 531);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowser1_NewWindow);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 47);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("標楷體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MaximumSize = new System.Drawing.Size(380, 86);
            this.Name = "MainForm";
            this.Text = "多媒體號碼系統(MainStation)";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl_PANELID;
        private DevExpress.XtraEditors.LabelControl labelControl_NAME;
        private DevExpress.XtraEditors.LabelControl labelControl_APP;
        private DevExpress.XtraEditors.LabelControl labelControl_Status;
        private System.Windows.Forms.Timer timer_Date;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.Button button_SUPPORT;
        private System.Windows.Forms.Label label_SUPPORT;
        private System.Windows.Forms.Label label_LastQty;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label_LastQty2;
    }
}
