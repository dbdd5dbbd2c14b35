/*
 * Builds the general settings page in one top-down column laid out by SetupRows. It holds customer
 * display coordinates, switches for item picture and original price, rows for a custom image and a
 * video folder, an account login row, an agent phone label and data buttons. The controls are
 * public fields with no handlers attached here, so the hosting form supplies their behaviour.
 * pnlSelfImg and pnlMedia are named fields so that those rows can be reached on their own.
 */
using System.Windows.Forms;
using static MILELOR.Cloud.POS.ControlEx.SetupRows;

namespace MILELOR.Cloud.POS.ControlEx.Setup
{
    /// <summary>
    /// 通用设置页：客显、视频、自定义图片、微付钱包、配置上传与清除数据
    /// </summary>
    public class PanelWPaySet : UserControl
    {
        public CheckBox chkIsUseDis = new CheckBox();
        public TextBox TxtDis_X = new TextBox();
        public TextBox TxtDis_Y = new TextBox();
        public Label lblShowItemPic = new Label();
        public CheckBox chkIsShowItemPic = new CheckBox();
        public Label lblShowItemOrg = new Label();
        public CheckBox chkIsShowItemOrg = new CheckBox();
        public PanelLine pnlSelfImg = new PanelLine();
        public CheckBox chkIsSelfImg = new CheckBox();
        public TextBox txtSelfImg = new TextBox { ReadOnly = true };
        public Bntex btnSelfImg = Btn(new Bntex());
        public PanelLine pnlMedia = new PanelLine();
        public CheckBox chkMedia = new CheckBox();
        public TextBox txbMedia = new TextBox();
        public Bntex btnMedia = Btn(new Bntex());
        public OpenFileDialog openFileDia = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif|所有文件|*.*" };
        public TextBox txtWPayID = new TextBox();
        /// <summary>
        /// Each typed character shows as an asterisk, while Text still returns the real value.
        /// </summary>
        public TextBox txtWPayPassword = new TextBox { PasswordChar = '*' };
        public Bntex btnSubmitWPay = Btn(new Bntex());
        public Label lblMoblie = new Label();
        public Bntex btnUpload = Btn(new Bntex());
        public Bntex btnDownValidate = Btn(new Bntex());
        public Bntex btnClearData = Btn(new Bntex());

        public PanelWPaySet()
        {
            var flp = Page(this);
            Title(flp, new Label(), "客显设置");
            var r = Row(flp);
            Put(r, chkIsUseDis, 0, 120, "使用客显");
            Lbl(r, "X坐标", 160, 60);
            Put(r, TxtDis_X, 220, 80);
            Lbl(r, "Y坐标", 330, 60);
            Put(r, TxtDis_Y, 390, 80);
            r = Row(flp);
            // These checkboxes get an empty caption and a 24-wide box, with their text in a
            // separate public label beside them. The label is not linked to the box, so clicking
            // it does not toggle the box by itself.
            Put(r, chkIsShowItemPic, 0, 24, "");
            Put(r, lblShowItemPic, 26, 130, "显示商品图片");
            Put(r, chkIsShowItemOrg, 200, 24, "");
            Put(r, lblShowItemOrg, 226, 130, "显示商品原价");
            Row(flp, pnlSelfImg);
            Put(pnlSelfImg, chkIsSelfImg, 0, 150, "显示自定义图片");
            Put(pnlSelfImg, txtSelfImg, 160, 320);
            Put(pnlSelfImg, btnSelfImg, 490, 100, "选择图片");
            Row(flp, pnlMedia);
            Put(pnlMedia, chkMedia, 0, 150, "播放视频");
            Put(pnlMedia, txbMedia, 160, 320);
            Put(pnlMedia, btnMedia, 490, 100, "选择文件夹");

            Title(flp, new Label(), "微·付钱包");
            r = Row(flp);
            Lbl(r, "账号", 0, 50);
            Put(r, txtWPayID, 50, 160);
            Lbl(r, "密码", 230, 50);
            Put(r, txtWPayPassword, 280, 160);
            Put(r, btnSubmitWPay, 460, 100, "提交");
            r = Row(flp);
            Lbl(r, "代理商电话：", 0, 110);
            Put(r, lblMoblie, 110, 300);

            Title(flp, new Label(), "数据");
            // This row is 50 high rather than the default 44, so Put centres the 32-high buttons
            // with 9 pixels above and below: (50 - 32) / 2 = 9.
            r = Row(flp, 50);
            Put(r, btnUpload, 0, 130, "上传参数设置");
            Put(r, btnDownValidate, 150, 170, "下载特殊授权文件");
            Put(r, btnClearData, 340, 130, "清除数据");
        }
    }
}
