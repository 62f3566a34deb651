/*
 * A modal dialog for choosing a speech rate from -10 to 10 (default -2), stored as plain integer
 * text in SpeechRate.txt. The Test button speaks a sample at the slider's current rate without
 * saving, and Save writes the value and closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace Multimedia_Win
{
    //語速設定
    public class FSpeechRateSet : Form
    {
        TrackBar tbRate;
        Button btnTest;
        Button btnSave;
        Button btnCancel;
        Label lblValue;
        string configPath = "SpeechRate.txt";
        public FSpeechRateSet()
        {
            InitializeComponent();
            LoadSetting();
        }
        private void InitializeComponent()
        {
            this.Text = "語速調整";
            this.Size = new Size(350, 200);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;

            Label lbl = new Label { Text = "調整語音播報速度 (慢 -> 快):", Location = new Point(20, 20), AutoSize = true };
            this.Controls.Add(lbl);

            tbRate = new TrackBar { Minimum = -10, Maximum = 10, Value = -2, Location = new Point(20, 50), Width = 250, TickFrequency = 1 };
            tbRate.Scroll += (s, e) => { lblValue.Text = tbRate.Value.ToString(); };
            this.Controls.Add(tbRate);

            lblValue = new Label { Text = tbRate.Value.ToString(), Location = new Point(280, 50), AutoSize = true };
            this.Controls.Add(lblValue);

            btnTest = new Button { Text = "測試語音", Location = new Point(20, 110), Width = 80 };
            btnTest.Click += BtnTest_Click;
            this.Controls.Add(btnTest);

            btnSave = new Button { Text = "完成/儲存", Location = new Point(120, 110), Width = 80 };
            btnSave.Click += BtnSave_Click;
            this.Controls.Add(btnSave);

            btnCancel = new Button { Text = "取消", Location = new Point(220, 110), Width = 80 };
            btnCancel.Click += (s, e) => { this.Close(); };
            this.Controls.Add(btnCancel);
        }
        private void LoadSetting()
        {
            if (File.Exists(configPath))
            {
                string content = File.ReadAllText(configPath);
                if (int.TryParse(content, out int rate))
                {
                    // Assigning a TrackBar value outside Minimum..Maximum throws, so out-of-range
                    // or non-numeric content is ignored and -2 stays.
                    if (rate >= -10 && rate <= 10)
                    {
                        tbRate.Value = rate;
                        lblValue.Text = rate.ToString();
                    }
                }
            }
        }
        private void BtnTest_Click(object sender, EventArgs e)
        {
            // SpeakAsync returns immediately, so the dialog stays responsive while the sample
            // plays.
            SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer();
            speechSynthesizer.Volume = 100;
            speechSynthesizer.Rate = tbRate.Value;
            speechSynthesizer.SpeakAsync("語音測試，請來賓一號至，一號櫃檯");
        }
        private void BtnSave_Click(object sender, EventArgs e)
        {
            File.WriteAllText(configPath, tbRate.Value.ToString());
            MessageBox.Show("語速設定已儲存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
