using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalbevio {
    public class frmLogin : Form {
        common com;
        public TextBox txtId;
        public TextBox txtPwd;
        public Button btnLogin;
        public Button btnCancel;

        public frmLogin(common com) {
            this.com = com;
            InitializeComponent();
        }

        // 관리자 확인 : 맞으면 Program.userid 설정
        public bool checkLogin() {
            if (com.checkAdmin(txtId.Text.Trim(), txtPwd.Text, Environment.MachineName, "login") > 0) {
                Program.userid = txtId.Text.Trim();
                return true;
            }
            return false;
        }

        private void btnLogin_Click(object sender, EventArgs e) {
            if (checkLogin()) {
                DialogResult = DialogResult.OK;
            } else {
                MessageBox.Show("아이디 또는 비밀번호가 맞지 않습니다.", "로그인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPwd.Text = "";
                txtId.Focus();
            }
        }

        private void InitializeComponent() {
            Label lblId = new Label();
            Label lblPwd = new Label();
            this.txtId = new TextBox();
            this.txtPwd = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            lblId.Text = "아이디";
            lblId.SetBounds(20, 23, 70, 20);
            lblPwd.Text = "비밀번호";
            lblPwd.SetBounds(20, 53, 70, 20);
            this.txtId.SetBounds(95, 20, 160, 21);
            this.txtPwd.SetBounds(95, 50, 160, 21);
            this.txtPwd.PasswordChar = '*';
            this.btnLogin.Text = "로그인";
            this.btnLogin.SetBounds(95, 85, 75, 25);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.Text = "취소";
            this.btnCancel.SetBounds(180, 85, 75, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(280, 125);
            this.Controls.AddRange(new Control[] { lblId, lblPwd, this.txtId, this.txtPwd, this.btnLogin, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AMI시공관리 로그인 :: " + Program.Database;
        }
    }
}
