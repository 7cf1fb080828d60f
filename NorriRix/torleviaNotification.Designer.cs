namespace NorriRix
{
    partial class torleviaNotification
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(torleviaNotification));
            this.timerHide = new System.Windows.Forms.Timer(this.components);
            this.lblTextIncoming = new System.Windows.Forms.Label();
            this.lblCallNumber = new System.Windows.Forms.Label();
            this.btnCloseForm = new LormetecTheme.ImageButton_Lormetec();
            this.pbxIncoming = new System.Windows.Forms.PictureBox();
            this.btnIgnore = new LormetecTheme.ImageButton_Lormetec();
            this.btnAnswer = new LormetecTheme.ImageButton_Lormetec();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIncoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIgnore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnswer)).BeginInit();
            this.SuspendLayout();
            // 
            // timerHide
            // 
            this.timerHide.Interval = 10000;
            this.timerHide.Tick += new System.EventHandler(this.timerHide_Tick);
            // 
            // lblTextIncoming
            // 
            this.lblTextIncoming.AutoSize = true;
            this.lblTextIncoming.BackColor = System.Drawing.Color.Transparent;
            this.lblTextIncoming.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextIncoming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.lblTextIncoming.Location = new System.Drawing.Point(61, 5);
            this.lblTextIncoming.Name = "lblTextIncoming";
            this.lblTextIncoming.Size = new System.Drawing.Size(136, 20);
            this.lblTextIncoming.TabIndex = 2;
            this.lblTextIncoming.Text = "Incoming Call from";
            // 
            // lblCallNumber
            // 
            this.lblCallNumber.AutoSize = true;
            this.lblCallNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblCallNumber.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCallNumber.ForeColor = System.Drawing.Color.White;
            this.lblCallNumber.Location = new System.Drawing.Point(57, 21);
            this.lblCallNumber.Name = "lblCallNumber";
            this.lblCallNumber.Size = new System.Drawing.Size(174, 30);
            this.lblCallNumber.TabIndex = 3;
            this.lblCallNumber.Text = "(000) 000-0000";
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCloseForm.ImageClick = global::NorriRix.resNotification.window_close;
            this.btnCloseForm.ImageHover = global::NorriRix.resNotification.window_close_hover;
            this.btnCloseForm.ImageNormal = global::NorriRix.resNotification.window_close;
            this.btnCloseForm.Location = new System.Drawing.Point(321, 2);
            this.btnCloseForm.Name = "btnCloseForm";
            this.btnCloseForm.Size = new System.Drawing.Size(17, 17);
            this.btnCloseForm.TabIndex = 5;
            this.btnCloseForm.TabStop = false;
            this.btnCloseForm.Click += new System.EventHandler(this.btnCloseForm_Click);
            // 
            // pbxIncoming
            // 
            this.pbxIncoming.Image = global::NorriRix.resNotification.NotificationIncoming;
            this.pbxIncoming.Location = new System.Drawing.Point(1, 1);
            this.pbxIncoming.Name = "pbxIncoming";
            this.pbxIncoming.Size = new System.Drawing.Size(54, 54);
            this.pbxIncoming.TabIndex = 4;
            this.pbxIncoming.TabStop = false;
            // 
            // btnIgnore
            // 
            this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIgnore.ImageClick = ((System.Drawing.Image)(resources.GetObject("btnIgnore.ImageClick")));
            this.btnIgnore.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnIgnore.ImageHover")));
            this.btnIgnore.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnIgnore.ImageNormal")));
            this.btnIgnore.Location = new System.Drawing.Point(1, 59);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(170, 51);
            this.btnIgnore.TabIndex = 1;
            this.btnIgnore.TabStop = false;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnAnswer
            // 
            this.btnAnswer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAnswer.ImageClick = global::NorriRix.resNotification.button_answer_click;
            this.btnAnswer.ImageHover = global::NorriRix.resNotification.button_answer_hover;
            this.btnAnswer.ImageNormal = global::NorriRix.resNotification.button_answer_normal;
            this.btnAnswer.Location = new System.Drawing.Point(171, 59);
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.Size = new System.Drawing.Size(170, 51);
            this.btnAnswer.TabIndex = 0;
            this.btnAnswer.TabStop = false;
            this.btnAnswer.Click += new System.EventHandler(this.btnCallBack_Click);
            // 
            // torleviaNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(341, 111);
            this.Controls.Add(this.lblTextIncoming);
            this.Controls.Add(this.btnCloseForm);
            this.Controls.Add(this.pbxIncoming);
            this.Controls.Add(this.lblCallNumber);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnAnswer);
            this.Name = "torleviaNotification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "torleviaNotification";
            this.Load += new System.EventHandler(this.torleviaNotification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIncoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIgnore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnswer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timerHide;
        private LormetecTheme.ImageButton_Lormetec btnAnswer;
        private LormetecTheme.ImageButton_Lormetec btnIgnore;
        private System.Windows.Forms.Label lblTextIncoming;
        private System.Windows.Forms.Label lblCallNumber;
        private System.Windows.Forms.PictureBox pbxIncoming;
        private LormetecTheme.ImageButton_Lormetec btnCloseForm;
    }
}
