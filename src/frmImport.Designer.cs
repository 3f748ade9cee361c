namespace jalbevio
{
    partial class frmImport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImport));
            this.pnl_progress = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImportDisable = new System.Windows.Forms.Button();
            this.btnImportIndoor = new System.Windows.Forms.Button();
            this.btnImportCollect = new System.Windows.Forms.Button();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.btnImportDcu = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl_progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_progress
            // 
            this.pnl_progress.Controls.Add(this.btnStop);
            this.pnl_progress.Controls.Add(this.lblMsg);
            this.pnl_progress.Controls.Add(this.progressBar1);
            this.pnl_progress.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.pnl_progress.Location = new System.Drawing.Point(12, 120);
            this.pnl_progress.Name = "pnl_progress";
            this.pnl_progress.Size = new System.Drawing.Size(345, 75);
            this.pnl_progress.TabIndex = 0;
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnStop.Image = global::jalbevio.Properties.Resources.Delete1;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStop.Location = new System.Drawing.Point(274, 30);
            this.btnStop.Name = "btnStop";
            this.btnStop.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnStop.Size = new System.Drawing.Size(69, 24);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "중지";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsg.Location = new System.Drawing.Point(3, 35);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(48, 17);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "lblMsg";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 58);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(339, 10);
            this.progressBar1.TabIndex = 0;
            // 
            // txtFileName
            // 
            this.txtFileName.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtFileName.Location = new System.Drawing.Point(104, 59);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(175, 25);
            this.txtFileName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(38, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "자료선택";
            // 
            // btnImportDisable
            // 
            this.btnImportDisable.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnImportDisable.Image = global::jalbevio.Properties.Resources.database_delete1;
            this.btnImportDisable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportDisable.Location = new System.Drawing.Point(379, 108);
            this.btnImportDisable.Name = "btnImportDisable";
            this.btnImportDisable.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnImportDisable.Size = new System.Drawing.Size(158, 42);
            this.btnImportDisable.TabIndex = 5;
            this.btnImportDisable.Text = "설치불가 가져오기";
            this.btnImportDisable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportDisable.UseVisualStyleBackColor = true;
            this.btnImportDisable.Click += new System.EventHandler(this.btnImportDisable_Click);
            // 
            // btnImportIndoor
            // 
            this.btnImportIndoor.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnImportIndoor.Image = global::jalbevio.Properties.Resources.database_link;
            this.btnImportIndoor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportIndoor.Location = new System.Drawing.Point(379, 60);
            this.btnImportIndoor.Name = "btnImportIndoor";
            this.btnImportIndoor.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnImportIndoor.Size = new System.Drawing.Size(158, 42);
            this.btnImportIndoor.TabIndex = 4;
            this.btnImportIndoor.Text = "창고자료 가져오기";
            this.btnImportIndoor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportIndoor.UseVisualStyleBackColor = true;
            this.btnImportIndoor.Click += new System.EventHandler(this.btnImportIndoor_Click);
            // 
            // btnImportCollect
            // 
            this.btnImportCollect.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnImportCollect.Image = global::jalbevio.Properties.Resources.database_go2;
            this.btnImportCollect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportCollect.Location = new System.Drawing.Point(379, 12);
            this.btnImportCollect.Name = "btnImportCollect";
            this.btnImportCollect.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnImportCollect.Size = new System.Drawing.Size(158, 42);
            this.btnImportCollect.TabIndex = 3;
            this.btnImportCollect.Text = "수집자료 가져오기";
            this.btnImportCollect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportCollect.UseVisualStyleBackColor = true;
            this.btnImportCollect.Click += new System.EventHandler(this.btnImportCollect_Click);
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSelectFile.Image = global::jalbevio.Properties.Resources._491;
            this.btnSelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectFile.Location = new System.Drawing.Point(283, 58);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnSelectFile.Size = new System.Drawing.Size(35, 27);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnImportDcu
            // 
            this.btnImportDcu.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnImportDcu.Image = global::jalbevio.Properties.Resources.database_gear;
            this.btnImportDcu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportDcu.Location = new System.Drawing.Point(379, 156);
            this.btnImportDcu.Name = "btnImportDcu";
            this.btnImportDcu.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnImportDcu.Size = new System.Drawing.Size(158, 42);
            this.btnImportDcu.TabIndex = 6;
            this.btnImportDcu.Text = "DCU자료 가져오기";
            this.btnImportDcu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportDcu.UseVisualStyleBackColor = true;
            this.btnImportDcu.Click += new System.EventHandler(this.btnImportDcu_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(7, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(363, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "※ 엑셀자료에 수집일자가 없으면 자료가 등록되지 않습니다.";
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(551, 207);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnImportDcu);
            this.Controls.Add(this.btnImportDisable);
            this.Controls.Add(this.btnImportIndoor);
            this.Controls.Add(this.btnImportCollect);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.pnl_progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmImport";
            this.Text = "수집자료 엑셀 가져오기";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImport_FormClosing);
            this.Load += new System.EventHandler(this.frmImport_Load);
            this.pnl_progress.ResumeLayout(false);
            this.pnl_progress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnl_progress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnImportCollect;
        private System.Windows.Forms.Button btnImportIndoor;
        private System.Windows.Forms.Button btnImportDisable;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnImportDcu;
        private System.Windows.Forms.Label label2;
    }
}
