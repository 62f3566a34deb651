/*
 * A modal dialog that edits a daily shutdown time, a start/end period and an on/off checkbox,
 * persisted in ShutdownConfig.txt relative to the working directory. The constructor builds the
 * controls first, then LoadSetting fills them, so the pickers exist before values are assigned.
 * Save writes all four values as one pipe-separated line and closes with DialogResult.OK; Cancel
 * closes without writing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Multimedia_Win
{
    //關機與停用設定
    public class FShutdownSettings : Form
    {
        DateTimePicker dtpShutdown;
        DateTimePicker dtpDisableStart;
        DateTimePicker dtpDisableEnd;
        CheckBox chkEnableDisable;
        Button btnSave;
        Button btnCancel;
        string configPath = "ShutdownConfig.txt";
        public FShutdownSettings()
        {
            InitializeComponent();
            LoadSetting();
        }
        private void InitializeComponent()
        {
            this.Text = "關機與停用設定";
            this.Size = new Size(380, 250);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;

            Label lbl1 = new Label { Text = "1. 電腦關機時間:", Location = new Point(20, 20), AutoSize = true };
            this.Controls.Add(lbl1);
            dtpShutdown = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = new Point(130, 16), Width = 80 };
            this.Controls.Add(dtpShutdown);

            Label lbl2 = new Label { Text = "2. 暫停取號期間:", Location = new Point(20, 60), AutoSize = true };
            this.Controls.Add(lbl2);
            dtpDisableStart = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = new Point(130, 56), Width = 80 };
            this.Controls.Add(dtpDisableStart);

            Label lblTo = new Label { Text = "至", Location = new Point(215, 60), AutoSize = true };
            this.Controls.Add(lblTo);
            dtpDisableEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = new Point(240, 56), Width = 80 };
            this.Controls.Add(dtpDisableEnd);

            chkEnableDisable = new CheckBox { Text = "啟用「暫停取號」功能", Location = new Point(130, 90), AutoSize = true };
            this.Controls.Add(chkEnableDisable);

            btnSave = new Button { Text = "完成/儲存", Location = new Point(100, 150), Width = 80 };
            btnSave.Click += BtnSave_Click;
            this.Controls.Add(btnSave);

            btnCancel = new Button { Text = "取消", Location = new Point(200, 150), Width = 80 };
            btnCancel.Click += (s, e) => { this.Close(); };
            this.Controls.Add(btnCancel);
        }
        private void LoadSetting()
        {

            // Defaults of 18:00, 12:00 and 13:30 are set first, so they remain when the file is
            // missing, malformed, or a field fails to parse.
            dtpShutdown.Value = DateTime.Today.AddHours(18);
            dtpDisableStart.Value = DateTime.Today.AddHours(12);
            dtpDisableEnd.Value = DateTime.Today.AddHours(13).AddMinutes(30);
            if (File.Exists(configPath))
            {
                string content = File.ReadAllText(configPath);
                string[] parts = content.Split('|');
                // Anything other than exactly four fields ignores the whole file, leaving the
                // defaults and an unchecked box.
                if (parts.Length == 4)
                {
                    if (DateTime.TryParse(parts[0], out DateTime t1))
                        dtpShutdown.Value = t1;
                    if (DateTime.TryParse(parts[1], out DateTime t2))
                        dtpDisableStart.Value = t2;
                    if (DateTime.TryParse(parts[2], out DateTime t3))
                        dtpDisableEnd.Value = t3;
                    // bool.ToString writes "True" or "False", so only an exact "True" checks the
                    // box.
                    chkEnableDisable.Checked = parts[3] == "True";
                }
            }
        }
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Produces, e.g., "18:00|12:00|13:30|False"; only hours and minutes are kept, and
            // TryParse reads them back as times on the current day.
            var content = $"{dtpShutdown.Value:HH:mm}|{dtpDisableStart.Value:HH:mm}|{dtpDisableEnd.Value:HH:mm}|{chkEnableDisable.Checked}";
            File.WriteAllText(configPath, content);
            MessageBox.Show("關機與停用設定已儲存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
