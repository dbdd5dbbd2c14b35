using System.Drawing;
using System.Windows.Forms;
using static MILELOR.Cloud.POS.ControlEx.SetupRows;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 通讯秤设置页：秤型号、稳定标志、连续称重、串口、波特率、重量位数
    /// </summary>
    public class PanelElebalance : UserControl
    {
        public PanelLine pnlSelScale = new PanelLine();
        public Label lblSelDveScale = new Label();
        public Label lblFlag = new Label();
        public ComboBox cmbFlag = new ComboBox();
        public Label lblContinue = new Label();
        public CheckBox cbIsContinue = new CheckBox();
        public ComboBox cmProt = new ComboBox();
        public ComboBox cmbBaudRate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox cmbWeightNum = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public CheckBox chkIsAutoEnter = new CheckBox();
        public CheckBox chkIsDoubleWeight = new CheckBox();
        public Bntex bntex9 = Btn(new Bntex());
        public Bntex btnEBDown = Btn(new Bntex());
        public Bntex bntResetHotkey = Btn(new Bntex());

        public PanelElebalance()
        {
            var flp = Page(this);
            Title(flp, new Label(), "电子秤");
            Row(flp, pnlSelScale);
            pnlSelScale.Cursor = lblSelDveScale.Cursor = Cursors.Hand;
            Lbl(pnlSelScale, "电子秤型号", 0, 110);
            Put(pnlSelScale, lblSelDveScale, 110, 400).ForeColor = Green;
            var r = Row(flp);
            Put(r, lblFlag, 0, 110, "稳定标志");
            cmbFlag.Items.AddRange(new object[] { "ST", "S" });
            Put(r, cmbFlag, 110, 150);
            Put(r, lblContinue, 300, 90, "连续称重");
            Put(r, cbIsContinue, 390, 30, "");
            r = Row(flp);
            Lbl(r, "串口", 0, 110);
            for (int i = 1; i <= 6; i++) cmProt.Items.Add("COM" + i);
            Put(r, cmProt, 110, 150);
            r = Row(flp);
            Lbl(r, "波特率", 0, 110);
            cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            Put(r, cmbBaudRate, 110, 150);
            r = Row(flp);
            Lbl(r, "重量位数", 0, 110);
            cmbWeightNum.Items.AddRange(new object[] { "1", "2", "3", "4" });
            Put(r, cmbWeightNum, 110, 150);
            r = Row(flp);
            Put(r, chkIsAutoEnter, 0, 200, "稳定后自动确认");
            Put(r, chkIsDoubleWeight, 220, 200, "重量×2（按斤）");
            r = Row(flp, 50);
            Put(r, bntex9, 0, 110, "测试");
            Put(r, btnEBDown, 130, 150, "条码秤下发设置");
            Put(r, bntResetHotkey, 300, 110, "重置热键");
        }
    }
}
