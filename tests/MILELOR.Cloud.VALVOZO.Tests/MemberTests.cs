/*
 * Checks the sale form's member lookup. FindVip asks the running TestServer about a card number,
 * keeps the result in vipInfo and shows the name in lblVip. A failed lookup shows a message
 * prefixed 会员查询失败 and clears both.
 */
using MILELOR.Cloud.POS;
using MILELOR.Clound.VALVOZO;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 销售界面的会员框：按卡号到云端替身查会员
    /// </summary>
    [Collection("pos")]
    public class MemberTests
    {
        public MemberTests()
        {
            TestDb.Fresh();
        }

        /// <summary>
        /// The inserted row has filled values and one NULL, so each field is seen carried over as
        /// is, including a null vip_integral. ClearCart must drop the member again.
        /// </summary>
        [Fact]
        public void CardNumberFindsTheMemberForTheCheckout()
        {
            using (var srv = TestServer.Start())
            using (var frm = new FrmSaleBrileNor())
            {
                srv.Sql("INSERT INTO vip_info (softid, vip_no, card_no, vip_name, vip_pass, is_spare, spare_amt, least_amt, vip_integral) VALUES (1, 'V9', '77001', '王五', 'pw', '1', 88.5, 10, NULL)");
                Assert.True(frm.FindVip("77001"));
                Assert.Equal("V9", frm.vipInfo.vip_no);
                Assert.Equal("pw", frm.vipInfo.vip_pass);
                Assert.Equal(88.5m, frm.vipInfo.spare_amt);
                Assert.Equal(10m, frm.vipInfo.least_amt);
                Assert.Null(frm.vipInfo.vip_integral);
                Assert.Equal("王五", frm.Controls.Find("lblVip", true)[0].Text);

                frm.ClearCart();
                Assert.Null(frm.vipInfo);
            }
        }

        /// <summary>
        /// Card 8800001 is expected to be found without being inserted in this test. An unknown
        /// card shows the server's reason after the prefix and empties vipInfo and lblVip. Once the
        /// server is disposed, the same card fails, and only the prefix is checked.
        /// </summary>
        [Fact]
        public void UnknownCardOrNoServerSaysSoAndDropsTheMember()
        {
            using (var frm = new FrmSaleBrileNor())
            {
                using (TestServer.Start())
                {
                    Assert.True(frm.FindVip("8800001"));
                    Assert.False(frm.FindVip("999"));
                    Assert.Equal("会员查询失败:会员卡不存在", MessageBoxEx.LastText);
                    Assert.Null(frm.vipInfo);
                    Assert.Equal("", frm.Controls.Find("lblVip", true)[0].Text);
                }
                MessageBoxEx.LastText = null;
                Assert.False(frm.FindVip("8800001"));
                Assert.StartsWith("会员查询失败:", MessageBoxEx.LastText);
            }
        }
    }
}
