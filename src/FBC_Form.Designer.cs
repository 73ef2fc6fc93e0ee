namespace LorviNo
{
    partial class FBC_Form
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBC_Form));
            this.ConnectBtn = new System.Windows.Forms.Button();
            this.StartBtn = new System.Windows.Forms.Button();
            this.FlatNumberNUD = new System.Windows.Forms.NumericUpDown();
            this.ExpositionTimeNUD = new System.Windows.Forms.NumericUpDown();
            this.FlashTimeNUD = new System.Windows.Forms.NumericUpDown();
            this.PauseTimeNUD = new System.Windows.Forms.NumericUpDown();
            this.BrightnessNUD = new System.Windows.Forms.NumericUpDown();
            this.ExpositionLbl = new System.Windows.Forms.Label();
            this.FlashLbl = new System.Windows.Forms.Label();
            this.PauseLbl = new System.Windows.Forms.Label();
            this.FlatNumberLbl = new System.Windows.Forms.Label();
            this.BrightnessLbl = new System.Windows.Forms.Label();
            this.ComPortLbl = new System.Windows.Forms.Label();
            this.MirrorLockupChkB = new System.Windows.Forms.CheckBox();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.ComPortCbx = new System.Windows.Forms.ComboBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.DelayTimeNUD = new System.Windows.Forms.NumericUpDown();
            this.DelayLbl = new System.Windows.Forms.Label();
            this.statusBox = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.FlatNumberNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpositionTimeNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlashTimeNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseTimeNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // ConnectBtn
            // 
            this.ConnectBtn.Location = new System.Drawing.Point(304, 58);
            this.ConnectBtn.Name = "ConnectBtn";
            this.ConnectBtn.Size = new System.Drawing.Size(90, 23);
            this.ConnectBtn.TabIndex = 0;
            this.ConnectBtn.Text = "Connect";
            this.ConnectBtn.UseVisualStyleBackColor = true;
            this.ConnectBtn.Click += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // StartBtn
            // 
            this.StartBtn.Enabled = false;
            this.StartBtn.Location = new System.Drawing.Point(304, 85);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new System.Drawing.Size(90, 23);
            this.StartBtn.TabIndex = 1;
            this.StartBtn.Text = "Start";
            this.StartBtn.UseVisualStyleBackColor = true;
            this.StartBtn.Click += new System.EventHandler(this.StartBtn_Click);
            // 
            // FlatNumberNUD
            // 
            this.FlatNumberNUD.Location = new System.Drawing.Point(109, 61);
            this.FlatNumberNUD.Name = "FlatNumberNUD";
            this.FlatNumberNUD.Size = new System.Drawing.Size(90, 20);
            this.FlatNumberNUD.TabIndex = 2;
            // 
            // ExpositionTimeNUD
            // 
            this.ExpositionTimeNUD.Location = new System.Drawing.Point(10, 23);
            this.ExpositionTimeNUD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ExpositionTimeNUD.Name = "ExpositionTimeNUD";
            this.ExpositionTimeNUD.Size = new System.Drawing.Size(90, 20);
            this.ExpositionTimeNUD.TabIndex = 3;
            // 
            // FlashTimeNUD
            // 
            this.FlashTimeNUD.Location = new System.Drawing.Point(207, 22);
            this.FlashTimeNUD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.FlashTimeNUD.Name = "FlashTimeNUD";
            this.FlashTimeNUD.Size = new System.Drawing.Size(90, 20);
            this.FlashTimeNUD.TabIndex = 4;
            // 
            // PauseTimeNUD
            // 
            this.PauseTimeNUD.Location = new System.Drawing.Point(10, 61);
            this.PauseTimeNUD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.PauseTimeNUD.Name = "PauseTimeNUD";
            this.PauseTimeNUD.Size = new System.Drawing.Size(90, 20);
            this.PauseTimeNUD.TabIndex = 5;
            // 
            // BrightnessNUD
            // 
            this.BrightnessNUD.Location = new System.Drawing.Point(208, 61);
            this.BrightnessNUD.Name = "BrightnessNUD";
            this.BrightnessNUD.Size = new System.Drawing.Size(90, 20);
            this.BrightnessNUD.TabIndex = 6;
            // 
            // ExpositionLbl
            // 
            this.ExpositionLbl.AutoSize = true;
            this.ExpositionLbl.Location = new System.Drawing.Point(7, 6);
            this.ExpositionLbl.Name = "ExpositionLbl";
            this.ExpositionLbl.Size = new System.Drawing.Size(77, 13);
            this.ExpositionLbl.TabIndex = 8;
            this.ExpositionLbl.Text = "Exposition (ms)";
            // 
            // FlashLbl
            // 
            this.FlashLbl.AutoSize = true;
            this.FlashLbl.Location = new System.Drawing.Point(206, 6);
            this.FlashLbl.Name = "FlashLbl";
            this.FlashLbl.Size = new System.Drawing.Size(54, 13);
            this.FlashLbl.TabIndex = 9;
            this.FlashLbl.Text = "Flash (ms)";
            // 
            // PauseLbl
            // 
            this.PauseLbl.AutoSize = true;
            this.PauseLbl.Location = new System.Drawing.Point(7, 46);
            this.PauseLbl.Name = "PauseLbl";
            this.PauseLbl.Size = new System.Drawing.Size(59, 13);
            this.PauseLbl.TabIndex = 10;
            this.PauseLbl.Text = "Pause (ms)";
            // 
            // FlatNumberLbl
            // 
            this.FlatNumberLbl.AutoSize = true;
            this.FlatNumberLbl.Location = new System.Drawing.Point(106, 45);
            this.FlatNumberLbl.Name = "FlatNumberLbl";
            this.FlatNumberLbl.Size = new System.Drawing.Size(64, 13);
            this.FlatNumberLbl.TabIndex = 11;
            this.FlatNumberLbl.Text = "Flat Number";
            // 
            // BrightnessLbl
            // 
            this.BrightnessLbl.AutoSize = true;
            this.BrightnessLbl.Location = new System.Drawing.Point(206, 45);
            this.BrightnessLbl.Name = "BrightnessLbl";
            this.BrightnessLbl.Size = new System.Drawing.Size(76, 13);
            this.BrightnessLbl.TabIndex = 12;
            this.BrightnessLbl.Text = "Brightness. (%)";
            // 
            // ComPortLbl
            // 
            this.ComPortLbl.AutoSize = true;
            this.ComPortLbl.Location = new System.Drawing.Point(301, 6);
            this.ComPortLbl.Name = "ComPortLbl";
            this.ComPortLbl.Size = new System.Drawing.Size(53, 13);
            this.ComPortLbl.TabIndex = 13;
            this.ComPortLbl.Text = "COM Port";
            // 
            // MirrorLockupChkB
            // 
            this.MirrorLockupChkB.AutoSize = true;
            this.MirrorLockupChkB.Location = new System.Drawing.Point(10, 89);
            this.MirrorLockupChkB.Name = "MirrorLockupChkB";
            this.MirrorLockupChkB.Size = new System.Drawing.Size(88, 17);
            this.MirrorLockupChkB.TabIndex = 18;
            this.MirrorLockupChkB.Text = "MirrorLockup";
            this.MirrorLockupChkB.UseVisualStyleBackColor = true;
            this.MirrorLockupChkB.CheckedChanged += new System.EventHandler(this.MirrorLockupChkB_CheckedChanged);
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(109, 85);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(189, 23);
            this.progress.TabIndex = 19;
            // 
            // ComPortCbx
            // 
            this.ComPortCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComPortCbx.FormattingEnabled = true;
            this.ComPortCbx.Location = new System.Drawing.Point(304, 21);
            this.ComPortCbx.Name = "ComPortCbx";
            this.ComPortCbx.Size = new System.Drawing.Size(90, 21);
            this.ComPortCbx.TabIndex = 20;
            this.ComPortCbx.SelectedIndexChanged += new System.EventHandler(this.ComPortCbx_SelectedIndexChanged);
            this.ComPortCbx.MouseEnter += new System.EventHandler(this.ComPortCbx_MouseEnter);
            // 
            // DelayTimeNUD
            // 
            this.DelayTimeNUD.Location = new System.Drawing.Point(109, 22);
            this.DelayTimeNUD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DelayTimeNUD.Name = "DelayTimeNUD";
            this.DelayTimeNUD.Size = new System.Drawing.Size(90, 20);
            this.DelayTimeNUD.TabIndex = 22;
            this.DelayTimeNUD.ValueChanged += new System.EventHandler(this.DelayNUD_ValueChanged);
            // 
            // DelayLbl
            // 
            this.DelayLbl.AutoSize = true;
            this.DelayLbl.Location = new System.Drawing.Point(106, 6);
            this.DelayLbl.Name = "DelayLbl";
            this.DelayLbl.Size = new System.Drawing.Size(56, 13);
            this.DelayLbl.TabIndex = 23;
            this.DelayLbl.Text = "Delay (ms)";
            // 
            // statusBox
            // 
            this.statusBox.BackColor = System.Drawing.SystemColors.MenuBar;
            this.statusBox.Location = new System.Drawing.Point(10, 114);
            this.statusBox.Multiline = true;
            this.statusBox.Name = "statusBox";
            this.statusBox.ReadOnly = true;
            this.statusBox.Size = new System.Drawing.Size(384, 22);
            this.statusBox.TabIndex = 25;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FBC_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 142);
            this.Controls.Add(this.statusBox);
            this.Controls.Add(this.DelayLbl);
            this.Controls.Add(this.DelayTimeNUD);
            this.Controls.Add(this.ComPortCbx);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.MirrorLockupChkB);
            this.Controls.Add(this.ComPortLbl);
            this.Controls.Add(this.BrightnessLbl);
            this.Controls.Add(this.FlatNumberLbl);
            this.Controls.Add(this.PauseLbl);
            this.Controls.Add(this.FlashLbl);
            this.Controls.Add(this.ExpositionLbl);
            this.Controls.Add(this.BrightnessNUD);
            this.Controls.Add(this.PauseTimeNUD);
            this.Controls.Add(this.FlashTimeNUD);
            this.Controls.Add(this.ExpositionTimeNUD);
            this.Controls.Add(this.FlatNumberNUD);
            this.Controls.Add(this.StartBtn);
            this.Controls.Add(this.ConnectBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FBC_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LorviNo PC Controll v0.1.0.5";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FlatNumberNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpositionTimeNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlashTimeNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseTimeNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button ConnectBtn;
        private System.Windows.Forms.Button StartBtn;
        private System.Windows.Forms.NumericUpDown FlatNumberNUD;
        private System.Windows.Forms.NumericUpDown ExpositionTimeNUD;
        private System.Windows.Forms.NumericUpDown FlashTimeNUD;
        private System.Windows.Forms.NumericUpDown PauseTimeNUD;
        private System.Windows.Forms.NumericUpDown BrightnessNUD;
        private System.Windows.Forms.Label ExpositionLbl;
        private System.Windows.Forms.Label FlashLbl;
        private System.Windows.Forms.Label PauseLbl;
        private System.Windows.Forms.Label FlatNumberLbl;
        private System.Windows.Forms.Label BrightnessLbl;
        private System.Windows.Forms.Label ComPortLbl;
        private System.Windows.Forms.CheckBox MirrorLockupChkB;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.ComboBox ComPortCbx;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.NumericUpDown DelayTimeNUD;
        private System.Windows.Forms.Label DelayLbl;
        private System.Windows.Forms.TextBox statusBox;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
