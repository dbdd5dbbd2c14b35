using System;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 分页条：首页、上一页、当前页/总页数、下一页、末页；翻页时改 indexPage 并以新页码触发 Query
    /// </summary>
    public class BtnPageNew : UserControl
    {
        public event Action<int> Query;

        readonly Label lblPage = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
        int index = 1, count = 1;

        public BtnPageNew()
        {
            pageSize = 50;
            Controls.Add(lblPage);
            AddButton("下一页", DockStyle.Right, () => index + 1);
            AddButton("末页", DockStyle.Right, () => count);
            AddButton("上一页", DockStyle.Left, () => index - 1);
            AddButton("首页", DockStyle.Left, () => 1);
            ShowPage();
        }

        void AddButton(string text, DockStyle dock, Func<int> page)
        {
            Bntex b = new Bntex { ButtonText = text, Dock = dock, Width = 60, ForeColor = Color.White, CornerRadius = 6, ButtonLostColor = Color.FromArgb(77, 77, 77), ButtonGotColor = Color.FromArgb(0, 154, 229) };
            b.Click += (s, e) => GoPage(page());
            Controls.Add(b);
        }

        /// <summary>
        /// 翻到第 page 页（超出 1..pageCount 时不动）
        /// </summary>
        public void GoPage(int page)
        {
            if (page < 1 || page > count || page == index) return;
            indexPage = page;
            Query?.Invoke(page);
        }

        public int pageSize { get; set; }

        public int indexPage
        {
            get { return index; }
            set { index = value; ShowPage(); }
        }

        public int pageCount
        {
            get { return count; }
            set { count = value; ShowPage(); }
        }

        void ShowPage()
        {
            if (InvokeRequired)
                BeginInvoke(new Action(ShowPage));
            else
                lblPage.Text = index + "/" + count;
        }
    }
}
