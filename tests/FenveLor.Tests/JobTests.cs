// One test a job, each through the example's launch, as the phone runs the app.
using Xunit;

namespace FenveLor.Tests
{
    public class JobTests
    {
        /// <summary>
        /// This is the expected Screen() text for the start page: the page class in brackets, then
        /// one "name: text" line for each TextBlock and HyperlinkButton in tree order.
        /// </summary>
        const string MainPage = "[MainPage]\nApplicationTitle: 不能一起吃的食物\nPageTitle: 食物相克\n"
            + "textBlock2: 有些食物不宜一起吃\ntextBlock1: 点击食物即可查看原因\nhyperlinkButton1: 查看\n";
        const string FoodPage = "[FoodPage]\ntextBlock1: 鸡蛋+糖精\ntextBlock2: 豆腐+蜂蜜\ntextBlock3: 海带+猪血\n"
            + "textBlock4: 土豆+香蕉\ntextBlock5: 牛肉+红糖\ntextBlock6: 羊肉+田螺\ntextBlock7: 芹菜+兔肉\n"
            + "textBlock8: 螃蟹+柿子\ntextBlock9: 鹅肉+鸭梨\ntextBlock10: 洋葱+蜂蜜\ntextBlock11: 黑鱼+茄子\n"
            + "textBlock12: 甲鱼+苋菜\ntextBlock13: 皮蛋+红糖\ntextBlock14: 人参+萝卜\ntextBlock15: 红薯+柿子\n";

        [Fact]
        public void Launch_shows_MainPage_in_the_root_frame()
        {
            var app = Phone.Launch();
            // Step and Screen cast RootVisual to the frame. They see the pages that Launch
            // navigated to only if RootVisual is this RootFrame.
            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.Equal(MainPage, Phone.Screen());
        }

        [Fact]
        public void Tapping_the_link_opens_the_list()
        {
            Phone.Launch();
            Assert.Equal(FoodPage, Phone.Step("hyperlinkButton1"));
        }

        [Theory]
        [InlineData(1, "一起吃易中毒")]
        [InlineData(2, "一起吃易耳聋")]
        [InlineData(3, "一起吃易便秘")]
        [InlineData(4, "一起吃易生雀斑")]
        [InlineData(5, "一起吃易腹胀")]
        [InlineData(6, "一起吃易腹胀")]
        [InlineData(7, "一起吃易脱发")]
        [InlineData(8, "一起吃易腹泻")]
        [InlineData(9, "一起吃易伤肾")]
        [InlineData(10, "一起吃易伤眼睛")]
        [InlineData(11, "一起吃易腹痛")]
        [InlineData(12, "一起吃易中毒")]
        [InlineData(13, "一起吃易呕吐")]
        [InlineData(14, "一起吃易积食滞气")]
        [InlineData(15, "一起吃易生结石")]
        public void Tapping_a_pair_shows_its_effect_and_tapping_again_the_pair(int block, string effect)
        {
            // Index 0 is the "[FoodPage]" header, so index block is the line of textBlock{block}.
            // For example, block 3 gives "textBlock3: 海带+猪血".
            var pairLine = FoodPage.Split('\n')[block];
            Phone.Launch();
            Phone.Step("hyperlinkButton1");
            // The first tap swaps only that pair's line for its effect, and the next tap brings
            // the list back exactly.
            Assert.Equal(FoodPage.Replace(pairLine + "\n", $"textBlock{block}: {effect}\n"), Phone.Step("textBlock" + block));
            Assert.Equal(FoodPage, Phone.Step("textBlock" + block));
        }

        [Fact]
        public void Back_and_the_link_again_show_a_new_list_and_back_on_MainPage_closes()
        {
            Phone.Launch();
            Phone.Step("hyperlinkButton1");
            Phone.Step("textBlock3");
            Assert.Equal(MainPage, Phone.Step("back"));
            // The list shows textBlock3's pair again because Navigate builds a new page instance
            // instead of reusing the one that Back left.
            Assert.Equal(FoodPage, Phone.Step("hyperlinkButton1"));
            Assert.Equal(MainPage, Phone.Step("back"));
            // With the back stack empty, Back raises Closing, and Step returns Closed instead of a
            // screen.
            Assert.Equal(Phone.Closed, Phone.Step("back"));
        }
    }
}
