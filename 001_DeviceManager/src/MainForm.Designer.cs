namespace DeviceManager {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.labelPortname = new System.Windows.Forms.Label();
            this.textBoxPortname = new System.Windows.Forms.TextBox();
            this.labelBaudrate = new System.Windows.Forms.Label();
            this.textBoxBaudrate = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelKeepalive = new System.Windows.Forms.Label();
            this.textBoxKeepalive = new System.Windows.Forms.TextBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonRequest = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.pollTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelPortname
            // 
            this.labelPortname.AutoSize = true;
            this.labelPortname.Location = new System.Drawing.Point(12, 15);
            this.labelPortname.Name = "labelPortname";
            this.labelPortname.TabIndex = 0;
            this.labelPortname.Text = "Port name";
            // 
            // textBoxPortname
            // 
            this.textBoxPortname.Location = new System.Drawing.Point(120, 12);
            this.textBoxPortname.Name = "textBoxPortname";
            this.textBoxPortname.Size = new System.Drawing.Size(150, 20);
            this.textBoxPortname.TabIndex = 1;
            // 
            // labelBaudrate
            // 
            this.labelBaudrate.AutoSize = true;
            this.labelBaudrate.Location = new System.Drawing.Point(12, 41);
            this.labelBaudrate.Name = "labelBaudrate";
            this.labelBaudrate.TabIndex = 2;
            this.labelBaudrate.Text = "Baudrate";
            // 
            // textBoxBaudrate
            // 
            this.textBoxBaudrate.Location = new System.Drawing.Point(120, 38);
            this.textBoxBaudrate.Name = "textBoxBaudrate";
            this.textBoxBaudrate.Size = new System.Drawing.Size(150, 20);
            this.textBoxBaudrate.TabIndex = 3;
            this.textBoxBaudrate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericField_KeyDown);
            // 
            // labelTimeout
            // 
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(12, 67);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.TabIndex = 4;
            this.labelTimeout.Text = "Timeout (s)";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(120, 64);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(150, 20);
            this.textBoxTimeout.TabIndex = 5;
            this.textBoxTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericField_KeyDown);
            // 
            // labelKeepalive
            // 
            this.labelKeepalive.AutoSize = true;
            this.labelKeepalive.Location = new System.Drawing.Point(12, 93);
            this.labelKeepalive.Name = "labelKeepalive";
            this.labelKeepalive.TabIndex = 6;
            this.labelKeepalive.Text = "Keepalive (s)";
            // 
            // textBoxKeepalive
            // 
            this.textBoxKeepalive.Location = new System.Drawing.Point(120, 90);
            this.textBoxKeepalive.Name = "textBoxKeepalive";
            this.textBoxKeepalive.Size = new System.Drawing.Size(150, 20);
            this.textBoxKeepalive.TabIndex = 7;
            this.textBoxKeepalive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericField_KeyDown);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(12, 116);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(120, 23);
            this.buttonConnect.TabIndex = 8;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonRequest
            // 
            this.buttonRequest.Location = new System.Drawing.Point(138, 116);
            this.buttonRequest.Name = "buttonRequest";
            this.buttonRequest.Size = new System.Drawing.Size(160, 23);
            this.buttonRequest.TabIndex = 9;
            this.buttonRequest.Text = "Request hardware info";
            this.buttonRequest.Click += new System.EventHandler(this.buttonRequest_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Location = new System.Drawing.Point(12, 145);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(460, 200);
            this.textBoxLog.TabIndex = 10;
            // 
            // pollTimer
            // 
            this.pollTimer.Tick += new System.EventHandler(this.pollTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.Controls.Add(this.labelPortname);
            this.Controls.Add(this.textBoxPortname);
            this.Controls.Add(this.labelBaudrate);
            this.Controls.Add(this.textBoxBaudrate);
            this.Controls.Add(this.labelTimeout);
            this.Controls.Add(this.textBoxTimeout);
            this.Controls.Add(this.labelKeepalive);
            this.Controls.Add(this.textBoxKeepalive);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonRequest);
            this.Controls.Add(this.textBoxLog);
            this.Name = "MainForm";
            this.Text = "DeviceManager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPortname;
        private System.Windows.Forms.TextBox textBoxPortname;
        private System.Windows.Forms.Label labelBaudrate;
        private System.Windows.Forms.TextBox textBoxBaudrate;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.TextBox textBoxTimeout;
        private System.Windows.Forms.Label labelKeepalive;
        private System.Windows.Forms.TextBox textBoxKeepalive;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonRequest;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Timer pollTimer;
    }
}
