using CommonUtility;
using DataType;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// The price history kept per keyword and position (PCRecordPrice, MobileRecordPrice).
    /// </summary>
    public class RecordPriceTests
    {
        private static Posi P(Layout type, int v)
        {
            return new Posi { vType = type, v = v };
        }

        [Fact]
        public void PcRecordsAreSortedAndGiveTheRangeOfEachPosition()
        {
            PCRecordPrice rec = new PCRecordPrice();
            rec._LeftFirst = "1.50,1.20";
            rec.InitRecordList("w1");

            Assert.Equal(new[] { "", "1.20", "1.50" }, rec.GetRecordPriceList(P(Layout.LEFT, 1)));
            AdjustRecordExtent extent = rec.GetRecordExtent(P(Layout.TOP, 1));
            Assert.Equal(1.20f, extent.Min);
            Assert.Equal(1.50f, extent.Max);
            Assert.Equal("", rec.GetRecordPrice(P(Layout.LEFT, 1), 3));

            rec.UpdateRecordPrice(P(Layout.LEFT, 1), 0, "1.80");
            Assert.Equal("1.20,1.50,1.80", rec._LeftFirst);
            Assert.True(rec.GetLowerRecordExtent(P(Layout.LEFT, 1)).IsNull());
        }

        [Fact]
        public void PcPositionsStepFromTopToLeftAndEndAtTheLastSlot()
        {
            PCRecordPrice rec = new PCRecordPrice();
            Posi lower = rec.GetLowerPosi(P(Layout.TOP, 4));
            Assert.Equal(Layout.LEFT, lower.vType);
            Assert.Equal(4, lower.v);
            Assert.Equal(3, rec.GetLowerPosi(P(Layout.RIGHT, 2)).v);
            Assert.Equal(Layout.NONE, rec.GetLowerPosi(P(Layout.LEFT, 8)).vType);
            Assert.Equal(Layout.NONE, rec.GetHigherPosi(P(Layout.LEFT, 1)).vType);
            Assert.Equal(3, rec.GetHigherPosi(P(Layout.LEFT, 4)).v);
        }

        [Fact]
        public void MobileRecordsAreFoundWithinTheDeviation()
        {
            MobileRecordPrice rec = new MobileRecordPrice();
            rec._BottomFirst = "2.00,1.00";
            rec.InitRecordList("w1");

            Assert.Equal(2, rec.GetRecordIndex(P(Layout.RIGHT, 1), "2.001"));
            Assert.Equal(-1, rec.GetRecordIndex(P(Layout.RIGHT, 1), "1.50"));
            rec.UpdateRecordPrice(P(Layout.RIGHT, 1), 0, "1.50");
            Assert.Equal("1.00,1.50,2.00", rec._BottomFirst);
            Assert.Equal("", rec.GetLowerRecordPrice(P(Layout.TOP, 3), 0));
            Assert.Equal(Layout.NONE, rec.GetLowerPosi(P(Layout.RIGHT, 4)).vType);
        }
    }
}
