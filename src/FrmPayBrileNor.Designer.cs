namespace MILELOR.Clound.VALVOZO
{
    partial class FrmPayBrileNor
    {
        // components, Dispose and the fields of the other controls are in FrmPayBrileNor.cs and FrmPayBrileNor.OpenClose.cs.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlTitle = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.label66 = new System.Windows.Forms.Label();
            this.btnClose = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.uTotalAmt = new MILELOR.Cloud.POS.ControlEx.UserAmt();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblYiShou = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDais = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblZhaol = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRoundAmt = new System.Windows.Forms.Label();
            this.pnlDis = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.dgvPayDetail = new System.Windows.Forms.DataGridView();
            this.pnlNoControl = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.uPayAmt = new MILELOR.Cloud.POS.ControlEx.UserAmt();
            this.txtPay = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelLine1 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.bntex1 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panelLine2 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.bntex2 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panelLine3 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.bntex3 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panelLine4 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.bntex4 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.pnlControl = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.btnnum7 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum8 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum9 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum4 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum5 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum6 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum1 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum2 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum3 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnum0 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnnumDot = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnDel = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnPay = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.pnlPayType = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.lblWPay = new MILELOR.Cloud.POS.ControlEx.LabelEx(this.components);
            this.btnZhifb = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnWeiXin = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnBWPay = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.bntVipPay = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnBank = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnvipDebt = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnDiscount = new MILELOR.Cloud.POS.ControlEx.LabelEx(this.components);
            this.btnML = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.colFlowId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pay_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpaywayname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpaywayid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paywayIsIntegral = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayDetail)).BeginInit();
            this.SuspendLayout();
            // pnlTop
            this.pnlTop.Controls.Add(this.pnlTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 45;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            // pnlTitle
            this.pnlTitle.Controls.Add(this.label66);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(21, 184, 199);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            // label66
            this.label66.Location = new System.Drawing.Point(12, 8);
            this.label66.Size = new System.Drawing.Size(200, 30);
            this.label66.Name = "label66";
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.label66.Text = "结算";
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(775, 5);
            this.btnClose.Size = new System.Drawing.Size(36, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.ButtonText = "×";
            this.btnClose.ButtonLostColor = System.Drawing.Color.FromArgb(21, 184, 199);
            this.btnClose.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular);
            this.btnClose.TabStop = false;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // panel2
            this.panel2.Controls.Add(this.lblMsg);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 30;
            this.panel2.Name = "panel2";
            // label9
            this.label9.Location = new System.Drawing.Point(10, 5);
            this.label9.Size = new System.Drawing.Size(50, 22);
            this.label9.Name = "label9";
            this.label9.Text = "提示:";
            // lblMsg
            this.lblMsg.Location = new System.Drawing.Point(60, 5);
            this.lblMsg.Size = new System.Drawing.Size(740, 22);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            // pnlBody
            this.pnlBody.Controls.Add(this.panel5);
            this.pnlBody.Controls.Add(this.dgvPayDetail);
            this.pnlBody.Controls.Add(this.pnlNoControl);
            this.pnlBody.Controls.Add(this.panel6);
            this.pnlBody.Controls.Add(this.pnlControl);
            this.pnlBody.Controls.Add(this.pnlPayType);
            this.pnlBody.Controls.Add(this.btnDiscount);
            this.pnlBody.Controls.Add(this.btnML);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // panel5
            this.panel5.Controls.Add(this.pnlDis);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.panel11);
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Controls.Add(this.panel13);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Location = new System.Drawing.Point(10, 10);
            this.panel5.Size = new System.Drawing.Size(390, 232);
            this.panel5.Name = "panel5";
            // panel7
            this.panel7.Controls.Add(this.uTotalAmt);
            this.panel7.Controls.Add(this.lblAmt);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Size = new System.Drawing.Size(390, 60);
            this.panel7.Name = "panel7";
            // lblAmt
            this.lblAmt.Location = new System.Drawing.Point(5, 17);
            this.lblAmt.Size = new System.Drawing.Size(80, 26);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.lblAmt.Text = "应收:";
            // uTotalAmt
            this.uTotalAmt.Location = new System.Drawing.Point(90, 2);
            this.uTotalAmt.Size = new System.Drawing.Size(290, 56);
            this.uTotalAmt.Name = "uTotalAmt";
            // panel13
            this.panel13.Controls.Add(this.lblYiShou);
            this.panel13.Controls.Add(this.label6);
            this.panel13.Location = new System.Drawing.Point(0, 60);
            this.panel13.Size = new System.Drawing.Size(390, 34);
            this.panel13.Name = "panel13";
            // label6
            this.label6.Location = new System.Drawing.Point(5, 4);
            this.label6.Size = new System.Drawing.Size(80, 26);
            this.label6.Name = "label6";
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.label6.Text = "已收:";
            // lblYiShou
            this.lblYiShou.Location = new System.Drawing.Point(90, 2);
            this.lblYiShou.Size = new System.Drawing.Size(290, 30);
            this.lblYiShou.Name = "lblYiShou";
            this.lblYiShou.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblYiShou.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYiShou.Text = "0.00";
            // panel9
            this.panel9.Controls.Add(this.lblDais);
            this.panel9.Controls.Add(this.label3);
            this.panel9.Location = new System.Drawing.Point(0, 94);
            this.panel9.Size = new System.Drawing.Size(390, 34);
            this.panel9.Name = "panel9";
            // label3
            this.label3.Location = new System.Drawing.Point(5, 4);
            this.label3.Size = new System.Drawing.Size(80, 26);
            this.label3.Name = "label3";
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.label3.Text = "待收:";
            // lblDais
            this.lblDais.Location = new System.Drawing.Point(90, 2);
            this.lblDais.Size = new System.Drawing.Size(290, 30);
            this.lblDais.Name = "lblDais";
            this.lblDais.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblDais.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDais.Text = "0.00";
            // panel11
            this.panel11.Controls.Add(this.lblZhaol);
            this.panel11.Controls.Add(this.label4);
            this.panel11.Location = new System.Drawing.Point(0, 128);
            this.panel11.Size = new System.Drawing.Size(390, 34);
            this.panel11.Name = "panel11";
            // label4
            this.label4.Location = new System.Drawing.Point(5, 4);
            this.label4.Size = new System.Drawing.Size(80, 26);
            this.label4.Name = "label4";
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.label4.Text = "找零:";
            // lblZhaol
            this.lblZhaol.Location = new System.Drawing.Point(90, 2);
            this.lblZhaol.Size = new System.Drawing.Size(290, 30);
            this.lblZhaol.Name = "lblZhaol";
            this.lblZhaol.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblZhaol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZhaol.Text = "0.00";
            // panel4
            this.panel4.Controls.Add(this.lblRoundAmt);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(0, 162);
            this.panel4.Size = new System.Drawing.Size(390, 34);
            this.panel4.Name = "panel4";
            // label2
            this.label2.Location = new System.Drawing.Point(5, 4);
            this.label2.Size = new System.Drawing.Size(80, 26);
            this.label2.Name = "label2";
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.label2.Text = "抹零:";
            // lblRoundAmt
            this.lblRoundAmt.Location = new System.Drawing.Point(90, 2);
            this.lblRoundAmt.Size = new System.Drawing.Size(290, 30);
            this.lblRoundAmt.Name = "lblRoundAmt";
            this.lblRoundAmt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblRoundAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRoundAmt.Text = "0.00";
            // pnlDis
            this.pnlDis.Controls.Add(this.lblDiscount);
            this.pnlDis.Controls.Add(this.label8);
            this.pnlDis.Location = new System.Drawing.Point(0, 196);
            this.pnlDis.Size = new System.Drawing.Size(390, 34);
            this.pnlDis.Name = "pnlDis";
            // label8
            this.label8.Location = new System.Drawing.Point(5, 4);
            this.label8.Size = new System.Drawing.Size(80, 26);
            this.label8.Name = "label8";
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.label8.Text = "折扣:";
            // lblDiscount
            this.lblDiscount.Location = new System.Drawing.Point(90, 2);
            this.lblDiscount.Size = new System.Drawing.Size(290, 30);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDiscount.Text = "0.00";
            this.pnlDis.Visible = false;
            this.lblZhaol.ForeColor = System.Drawing.Color.Red;
            // dgvPayDetail
            this.dgvPayDetail.Location = new System.Drawing.Point(10, 250);
            this.dgvPayDetail.Size = new System.Drawing.Size(390, 230);
            this.dgvPayDetail.Name = "dgvPayDetail";
            this.dgvPayDetail.AllowUserToAddRows = false;
            this.dgvPayDetail.AllowUserToDeleteRows = false;
            this.dgvPayDetail.ReadOnly = true;
            this.dgvPayDetail.RowHeadersVisible = false;
            this.dgvPayDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvPayDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPayDetail.TabStop = false;
            this.dgvPayDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colFlowId, this.pay_type, this.colpaywayname, this.colrate, this.colPayAmt, this.payAmt, this.disAmt, this.colcard, this.colpaywayid, this.paymemo, this.paywayIsIntegral });
            // colFlowId
            this.colFlowId.HeaderText = "序号";
            this.colFlowId.Name = "colFlowId";
            this.colFlowId.Width = 45;
            // pay_type
            this.pay_type.HeaderText = "类型";
            this.pay_type.Name = "pay_type";
            this.pay_type.Width = 40;
            this.pay_type.Visible = false;
            // colpaywayname
            this.colpaywayname.HeaderText = "付款方式";
            this.colpaywayname.Name = "colpaywayname";
            this.colpaywayname.Width = 100;
            // colrate
            this.colrate.HeaderText = "费率";
            this.colrate.Name = "colrate";
            this.colrate.Width = 40;
            this.colrate.Visible = false;
            // colPayAmt
            this.colPayAmt.HeaderText = "金额";
            this.colPayAmt.Name = "colPayAmt";
            this.colPayAmt.Width = 90;
            // payAmt
            this.payAmt.HeaderText = "实付";
            this.payAmt.Name = "payAmt";
            this.payAmt.Width = 80;
            this.payAmt.Visible = false;
            // disAmt
            this.disAmt.HeaderText = "优惠";
            this.disAmt.Name = "disAmt";
            this.disAmt.Width = 60;
            this.disAmt.Visible = false;
            // colcard
            this.colcard.HeaderText = "卡号/交易号";
            this.colcard.Name = "colcard";
            this.colcard.Width = 140;
            // colpaywayid
            this.colpaywayid.HeaderText = "编码";
            this.colpaywayid.Name = "colpaywayid";
            this.colpaywayid.Width = 40;
            this.colpaywayid.Visible = false;
            // paymemo
            this.paymemo.HeaderText = "备注";
            this.paymemo.Name = "paymemo";
            this.paymemo.Width = 60;
            this.paymemo.Visible = false;
            // paywayIsIntegral
            this.paywayIsIntegral.HeaderText = "积分";
            this.paywayIsIntegral.Name = "paywayIsIntegral";
            this.paywayIsIntegral.Width = 40;
            this.paywayIsIntegral.Visible = false;
            // pnlNoControl
            this.pnlNoControl.Controls.Add(this.uPayAmt);
            this.pnlNoControl.Controls.Add(this.txtPay);
            this.pnlNoControl.Location = new System.Drawing.Point(415, 10);
            this.pnlNoControl.Size = new System.Drawing.Size(395, 60);
            this.pnlNoControl.Name = "pnlNoControl";
            // uPayAmt
            this.uPayAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uPayAmt.Name = "uPayAmt";
            // txtPay
            this.txtPay.Location = new System.Drawing.Point(10, 18);
            this.txtPay.Size = new System.Drawing.Size(100, 26);
            this.txtPay.Name = "txtPay";
            this.txtPay.ReadOnly = true;
            this.txtPay.TabIndex = 0;
            this.txtPay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPay_KeyPress);
            // panel6
            this.panel6.Controls.Add(this.panelLine1);
            this.panel6.Controls.Add(this.panelLine2);
            this.panel6.Controls.Add(this.panelLine3);
            this.panel6.Controls.Add(this.panelLine4);
            this.panel6.Location = new System.Drawing.Point(415, 78);
            this.panel6.Size = new System.Drawing.Size(395, 50);
            this.panel6.Name = "panel6";
            // panelLine1
            this.panelLine1.Controls.Add(this.bntex1);
            this.panelLine1.Location = new System.Drawing.Point(0, 0);
            this.panelLine1.Size = new System.Drawing.Size(95, 48);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Click += new System.EventHandler(this.panelLine1_Click);
            // bntex1
            this.bntex1.Location = new System.Drawing.Point(0, 0);
            this.bntex1.Size = new System.Drawing.Size(95, 48);
            this.bntex1.Name = "bntex1";
            this.bntex1.ButtonText = "";
            this.bntex1.ButtonLostColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.bntex1.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.bntex1.TabStop = false;
            this.bntex1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bntex1.ForeColor = System.Drawing.Color.White;
            this.bntex1.Click += new System.EventHandler(this.panelLine1_Click);
            // panelLine2
            this.panelLine2.Controls.Add(this.bntex2);
            this.panelLine2.Location = new System.Drawing.Point(99, 0);
            this.panelLine2.Size = new System.Drawing.Size(95, 48);
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Click += new System.EventHandler(this.panelLine2_Click);
            // bntex2
            this.bntex2.Location = new System.Drawing.Point(0, 0);
            this.bntex2.Size = new System.Drawing.Size(95, 48);
            this.bntex2.Name = "bntex2";
            this.bntex2.ButtonText = "";
            this.bntex2.ButtonLostColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.bntex2.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.bntex2.TabStop = false;
            this.bntex2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bntex2.ForeColor = System.Drawing.Color.White;
            this.bntex2.Click += new System.EventHandler(this.panelLine2_Click);
            // panelLine3
            this.panelLine3.Controls.Add(this.bntex3);
            this.panelLine3.Location = new System.Drawing.Point(198, 0);
            this.panelLine3.Size = new System.Drawing.Size(95, 48);
            this.panelLine3.Name = "panelLine3";
            this.panelLine3.Click += new System.EventHandler(this.panelLine3_Click);
            // bntex3
            this.bntex3.Location = new System.Drawing.Point(0, 0);
            this.bntex3.Size = new System.Drawing.Size(95, 48);
            this.bntex3.Name = "bntex3";
            this.bntex3.ButtonText = "";
            this.bntex3.ButtonLostColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.bntex3.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.bntex3.TabStop = false;
            this.bntex3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bntex3.ForeColor = System.Drawing.Color.White;
            this.bntex3.Click += new System.EventHandler(this.panelLine3_Click);
            // panelLine4
            this.panelLine4.Controls.Add(this.bntex4);
            this.panelLine4.Location = new System.Drawing.Point(297, 0);
            this.panelLine4.Size = new System.Drawing.Size(95, 48);
            this.panelLine4.Name = "panelLine4";
            this.panelLine4.Click += new System.EventHandler(this.panelLine4_Click);
            // bntex4
            this.bntex4.Location = new System.Drawing.Point(0, 0);
            this.bntex4.Size = new System.Drawing.Size(95, 48);
            this.bntex4.Name = "bntex4";
            this.bntex4.ButtonText = "";
            this.bntex4.ButtonLostColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.bntex4.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.bntex4.TabStop = false;
            this.bntex4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bntex4.ForeColor = System.Drawing.Color.White;
            this.bntex4.Click += new System.EventHandler(this.panelLine4_Click);
            // pnlControl
            this.pnlControl.Controls.Add(this.btnnum7);
            this.pnlControl.Controls.Add(this.btnnum8);
            this.pnlControl.Controls.Add(this.btnnum9);
            this.pnlControl.Controls.Add(this.btnnum4);
            this.pnlControl.Controls.Add(this.btnnum5);
            this.pnlControl.Controls.Add(this.btnnum6);
            this.pnlControl.Controls.Add(this.btnnum1);
            this.pnlControl.Controls.Add(this.btnnum2);
            this.pnlControl.Controls.Add(this.btnnum3);
            this.pnlControl.Controls.Add(this.btnnum0);
            this.pnlControl.Controls.Add(this.btnnumDot);
            this.pnlControl.Controls.Add(this.btnDel);
            this.pnlControl.Controls.Add(this.btnPay);
            this.pnlControl.Location = new System.Drawing.Point(415, 135);
            this.pnlControl.Size = new System.Drawing.Size(280, 240);
            this.pnlControl.Name = "pnlControl";
            // btnnum7
            this.btnnum7.Location = new System.Drawing.Point(4, 4);
            this.btnnum7.Size = new System.Drawing.Size(64, 54);
            this.btnnum7.Name = "btnnum7";
            this.btnnum7.ButtonText = "7";
            this.btnnum7.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum7.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum7.TabStop = false;
            this.btnnum7.Tag = System.Windows.Forms.Keys.D7;
            this.btnnum7.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum8
            this.btnnum8.Location = new System.Drawing.Point(72, 4);
            this.btnnum8.Size = new System.Drawing.Size(64, 54);
            this.btnnum8.Name = "btnnum8";
            this.btnnum8.ButtonText = "8";
            this.btnnum8.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum8.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum8.TabStop = false;
            this.btnnum8.Tag = System.Windows.Forms.Keys.D8;
            this.btnnum8.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum9
            this.btnnum9.Location = new System.Drawing.Point(140, 4);
            this.btnnum9.Size = new System.Drawing.Size(64, 54);
            this.btnnum9.Name = "btnnum9";
            this.btnnum9.ButtonText = "9";
            this.btnnum9.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum9.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum9.TabStop = false;
            this.btnnum9.Tag = System.Windows.Forms.Keys.D9;
            this.btnnum9.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum4
            this.btnnum4.Location = new System.Drawing.Point(4, 62);
            this.btnnum4.Size = new System.Drawing.Size(64, 54);
            this.btnnum4.Name = "btnnum4";
            this.btnnum4.ButtonText = "4";
            this.btnnum4.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum4.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum4.TabStop = false;
            this.btnnum4.Tag = System.Windows.Forms.Keys.D4;
            this.btnnum4.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum5
            this.btnnum5.Location = new System.Drawing.Point(72, 62);
            this.btnnum5.Size = new System.Drawing.Size(64, 54);
            this.btnnum5.Name = "btnnum5";
            this.btnnum5.ButtonText = "5";
            this.btnnum5.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum5.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum5.TabStop = false;
            this.btnnum5.Tag = System.Windows.Forms.Keys.D5;
            this.btnnum5.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum6
            this.btnnum6.Location = new System.Drawing.Point(140, 62);
            this.btnnum6.Size = new System.Drawing.Size(64, 54);
            this.btnnum6.Name = "btnnum6";
            this.btnnum6.ButtonText = "6";
            this.btnnum6.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum6.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum6.TabStop = false;
            this.btnnum6.Tag = System.Windows.Forms.Keys.D6;
            this.btnnum6.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum1
            this.btnnum1.Location = new System.Drawing.Point(4, 120);
            this.btnnum1.Size = new System.Drawing.Size(64, 54);
            this.btnnum1.Name = "btnnum1";
            this.btnnum1.ButtonText = "1";
            this.btnnum1.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum1.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum1.TabStop = false;
            this.btnnum1.Tag = System.Windows.Forms.Keys.D1;
            this.btnnum1.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum2
            this.btnnum2.Location = new System.Drawing.Point(72, 120);
            this.btnnum2.Size = new System.Drawing.Size(64, 54);
            this.btnnum2.Name = "btnnum2";
            this.btnnum2.ButtonText = "2";
            this.btnnum2.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum2.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum2.TabStop = false;
            this.btnnum2.Tag = System.Windows.Forms.Keys.D2;
            this.btnnum2.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum3
            this.btnnum3.Location = new System.Drawing.Point(140, 120);
            this.btnnum3.Size = new System.Drawing.Size(64, 54);
            this.btnnum3.Name = "btnnum3";
            this.btnnum3.ButtonText = "3";
            this.btnnum3.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum3.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum3.TabStop = false;
            this.btnnum3.Tag = System.Windows.Forms.Keys.D3;
            this.btnnum3.Click += new System.EventHandler(this.btnNum_Click);
            // btnnum0
            this.btnnum0.Location = new System.Drawing.Point(4, 178);
            this.btnnum0.Size = new System.Drawing.Size(132, 54);
            this.btnnum0.Name = "btnnum0";
            this.btnnum0.ButtonText = "0";
            this.btnnum0.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnum0.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnum0.TabStop = false;
            this.btnnum0.Tag = System.Windows.Forms.Keys.D0;
            this.btnnum0.Click += new System.EventHandler(this.btnNum_Click);
            // btnnumDot
            this.btnnumDot.Location = new System.Drawing.Point(140, 178);
            this.btnnumDot.Size = new System.Drawing.Size(64, 54);
            this.btnnumDot.Name = "btnnumDot";
            this.btnnumDot.ButtonText = ".";
            this.btnnumDot.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnnumDot.ForeFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.btnnumDot.TabStop = false;
            this.btnnumDot.Tag = System.Windows.Forms.Keys.OemPeriod;
            this.btnnumDot.Click += new System.EventHandler(this.btnNum_Click);
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(208, 4);
            this.btnDel.Size = new System.Drawing.Size(68, 112);
            this.btnDel.Name = "btnDel";
            this.btnDel.ButtonText = "删除";
            this.btnDel.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnDel.TabStop = false;
            this.btnDel.Tag = System.Windows.Forms.Keys.Back;
            this.btnDel.Click += new System.EventHandler(this.btnNum_Click);
            this.btnDel.DoubleClick += new System.EventHandler(this.btnDel_DoubleClick);
            // btnPay
            this.btnPay.Location = new System.Drawing.Point(208, 120);
            this.btnPay.Size = new System.Drawing.Size(68, 112);
            this.btnPay.Name = "btnPay";
            this.btnPay.ButtonText = "付款\r\n(Enter)";
            this.btnPay.ButtonLostColor = System.Drawing.Color.FromArgb(21, 184, 199);
            this.btnPay.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnPay.TabStop = false;
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // pnlPayType
            this.pnlPayType.Controls.Add(this.lblWPay);
            this.pnlPayType.Controls.Add(this.btnZhifb);
            this.pnlPayType.Controls.Add(this.btnWeiXin);
            this.pnlPayType.Controls.Add(this.btnBWPay);
            this.pnlPayType.Controls.Add(this.bntVipPay);
            this.pnlPayType.Controls.Add(this.btnBank);
            this.pnlPayType.Controls.Add(this.btnvipDebt);
            this.pnlPayType.Location = new System.Drawing.Point(700, 135);
            this.pnlPayType.Size = new System.Drawing.Size(110, 240);
            this.pnlPayType.Name = "pnlPayType";
            // lblWPay
            this.lblWPay.Location = new System.Drawing.Point(4, 2);
            this.lblWPay.Size = new System.Drawing.Size(102, 20);
            this.lblWPay.Name = "lblWPay";
            this.lblWPay.Text = "支付方式";
            // btnZhifb
            this.btnZhifb.Location = new System.Drawing.Point(4, 24);
            this.btnZhifb.Size = new System.Drawing.Size(102, 32);
            this.btnZhifb.Name = "btnZhifb";
            this.btnZhifb.ButtonText = "支付宝(A)";
            this.btnZhifb.ButtonLostColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.btnZhifb.ForeFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.btnZhifb.TabStop = false;
            this.btnZhifb.ForeColor = System.Drawing.Color.White;
            this.btnZhifb.Click += new System.EventHandler(this.PayTypeALLPay);
            // btnWeiXin
            this.btnWeiXin.Location = new System.Drawing.Point(4, 60);
            this.btnWeiXin.Size = new System.Drawing.Size(102, 32);
            this.btnWeiXin.Name = "btnWeiXin";
            this.btnWeiXin.ButtonText = "微信(W)";
            this.btnWeiXin.ButtonLostColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.btnWeiXin.ForeFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.btnWeiXin.TabStop = false;
            this.btnWeiXin.ForeColor = System.Drawing.Color.White;
            this.btnWeiXin.Click += new System.EventHandler(this.PayTypeALLPay);
            // btnBWPay
            this.btnBWPay.Location = new System.Drawing.Point(4, 96);
            this.btnBWPay.Size = new System.Drawing.Size(102, 32);
            this.btnBWPay.Name = "btnBWPay";
            this.btnBWPay.ButtonText = "威支付(Y)";
            this.btnBWPay.ButtonLostColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.btnBWPay.ForeFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.btnBWPay.TabStop = false;
            this.btnBWPay.ForeColor = System.Drawing.Color.White;
            this.btnBWPay.Click += new System.EventHandler(this.PayTypeALLPay);
            // bntVipPay
            this.bntVipPay.Location = new System.Drawing.Point(4, 132);
            this.bntVipPay.Size = new System.Drawing.Size(102, 32);
            this.bntVipPay.Name = "bntVipPay";
            this.bntVipPay.ButtonText = "储值卡(V)";
            this.bntVipPay.ButtonLostColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.bntVipPay.ForeFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.bntVipPay.TabStop = false;
            this.bntVipPay.ForeColor = System.Drawing.Color.White;
            this.bntVipPay.Click += new System.EventHandler(this.PayTypeALLPay);
            // btnBank
            this.btnBank.Location = new System.Drawing.Point(4, 168);
            this.btnBank.Size = new System.Drawing.Size(102, 32);
            this.btnBank.Name = "btnBank";
            this.btnBank.ButtonText = "银行卡(B)";
            this.btnBank.ButtonLostColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.btnBank.ForeFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.btnBank.TabStop = false;
            this.btnBank.ForeColor = System.Drawing.Color.White;
            this.btnBank.Click += new System.EventHandler(this.PayTypeALLPay);
            // btnvipDebt
            this.btnvipDebt.Location = new System.Drawing.Point(4, 204);
            this.btnvipDebt.Size = new System.Drawing.Size(102, 32);
            this.btnvipDebt.Name = "btnvipDebt";
            this.btnvipDebt.ButtonText = "会员签帐(Q)";
            this.btnvipDebt.ButtonLostColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.btnvipDebt.ForeFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            this.btnvipDebt.TabStop = false;
            this.btnvipDebt.ForeColor = System.Drawing.Color.White;
            this.btnvipDebt.Click += new System.EventHandler(this.PayTypeALLPay);
            // btnDiscount
            this.btnDiscount.Location = new System.Drawing.Point(415, 385);
            this.btnDiscount.Size = new System.Drawing.Size(135, 44);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.BorderColor = System.Drawing.Color.FromArgb(21, 184, 199);
            this.btnDiscount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular);
            this.btnDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDiscount.Text = "整单折扣(D)";
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // btnML
            this.btnML.Location = new System.Drawing.Point(560, 385);
            this.btnML.Size = new System.Drawing.Size(135, 44);
            this.btnML.Name = "btnML";
            this.btnML.ButtonText = "手动抹零(F4)";
            this.btnML.ButtonLostColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.btnML.TabStop = false;
            this.btnML.Click += new System.EventHandler(this.btnML_Click);
            // FrmPayBrileNor
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmPayBrileNor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结算";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTop);
            this.Load += new System.EventHandler(this.FrmPay_Load);
            this.Shown += new System.EventHandler(this.FrmPay_Shown);
            this.Activated += new System.EventHandler(this.FrmPay_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPay_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPay_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayDetail)).EndInit();
            this.ResumeLayout(false);
        }

        private MILELOR.Cloud.POS.ControlEx.Bntex btnML;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine3;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine4;
        private System.Windows.Forms.Panel pnlTop;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnZhifb;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnWeiXin;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnBWPay;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntVipPay;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnBank;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnvipDebt;
    }
}
