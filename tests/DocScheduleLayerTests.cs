/*
 * Checks the schedule layers built by the factory methods: their display text, their colour given
 * by name, cloning, copying and ordering. One test makes an item shop layer and a banner layer and
 * runs all the checks in turn, so later asserts see the colour set earlier.
 */
using System.Drawing;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
    /**
     * スケジュールレイヤーのテスト
     */
    public class DocScheduleLayerTests
    {
        [Fact]
        public void Layer_TextsColourCloneAndOrder()
        {
            DocScheduleLayer itemShop = DocScheduleLayer.CreateItemShopScheduleLayer();
            DocScheduleLayer banner = DocScheduleLayer.CreateBannerScheduleLayer(DisplayLocationCode.GACHA_TOP);

            Assert.Equal("0005 : アイテムショップ", itemShop.ToString());
            Assert.Equal("0104 : 告知バナー : ガチャトップ", banner.ToString());
            Assert.Equal("--------", DocScheduleLayer.INVALID.ToString());
            Assert.Equal("Gold", itemShop.LayerColorAsString);
            // Setting the colour by name has to give the matching system colour, and the clone
            // below is checked against this changed colour rather than the default.
            banner.LayerColorAsString = "Control";
            Assert.Equal(SystemColors.Control, banner.LayerColor);

            DocScheduleLayer clone = (DocScheduleLayer)banner.Clone();
            Assert.Equal(banner.ToString(), clone.ToString());
            Assert.Equal(SystemColors.Control, clone.LayerColor);
            Assert.Equal(DisplayLocationCode.GACHA_TOP, clone.DisplayLocationCode);
            Assert.Equal("0005 : アイテムショップ", new DocScheduleLayer().Copy(itemShop).ToString());

            // The item shop layer sorts before the banner layer, and a clone compares equal to the
            // layer it was made from.
            Assert.True(itemShop.CompareTo(banner) < 0);
            Assert.True(banner.CompareTo(itemShop) > 0);
            Assert.Equal(0, banner.CompareTo(clone));
        }
    }
}
