using CommonUtility;
using DataType;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// The decisions on tried prices and the ranks they reached (AdjustPriceRecord, AdjustRecordExtent)
    /// and on the target position (AdjustConfig).
    /// </summary>
    public class AdjustRecordTests
    {
        private static Posi P(Layout type, int v)
        {
            return new Posi { vType = type, v = v };
        }

        private static RankInfo Tried(float price, Posi posi, bool bException = false)
        {
            return new RankInfo { _CurrPrice = price, _Posi = posi, _IsException = bException, _MatchTargetPosiType = MatchTargetPosiType.EQ };
        }

        [Fact]
        public void RecordsBoundThePriceOfTheTargetPosition()
        {
            Posi target = P(Layout.LEFT, 2);
            AdjustPriceRecord rec = new AdjustPriceRecord();
            rec.AddRecord(Tried(1.00f, P(Layout.LEFT, 4)));
            rec.AddRecord(Tried(1.50f, P(Layout.LEFT, 2)));
            rec.AddRecord(Tried(1.80f, P(Layout.LEFT, 2)));
            rec.AddRecord(Tried(2.20f, P(Layout.LEFT, 1)));
            // a near-equal price replaces the old record; an exception is left out of the bounds
            rec.AddRecord(Tried(1.801f, P(Layout.LEFT, 2), true));

            Assert.False(rec.HasRecord(1.80f));
            AdjustRecordExtent extent = rec.GetPriceExtent(target);
            Assert.Equal(1.50f, extent.Min);
            Assert.Equal(1.50f, extent.Max);
            Assert.Equal(1.00f, rec.GetMaxUnderPrice(target));
            Assert.Equal(2.20f, rec.GetMinOverPrice(target));
            Assert.Equal(1.50f, rec.GetMinEQorOverPrice(target));
            Assert.Equal(MatchTargetPosiType.EQ, rec.JudgeByRecord(1.504f));
            Assert.Equal(MatchTargetPosiType.None, rec.JudgeByRecord(3.00f));

            // a second exception at the same price is taken as a normal record
            rec.AddRecord(Tried(1.80f, P(Layout.LEFT, 2), true));
            Assert.Equal(1.80f, rec.GetPriceExtent(target).Max);
        }

        [Fact]
        public void ExtentPlacesAPriceBelowInsideAboveOrAtABound()
        {
            AdjustRecordExtent extent = new AdjustRecordExtent();
            Assert.True(extent.IsNull());
            extent.Min = 1.20f;
            extent.Max = 1.50f;
            Assert.Equal(-1, extent.FindInExtent(1.00f));
            Assert.Equal(0, extent.FindInExtent(1.30f));
            Assert.Equal(1, extent.FindInExtent(1.60f));
            Assert.Equal(-2, extent.FindInExtent(1.502f));
            Assert.True(extent.IsMax(1.50f));
            Assert.False(extent.IsExtentEqual());
        }

        [Fact]
        public void DepressingTheTargetStepsDownUntilTheLastSlot()
        {
            AdjustConfig config = new AdjustConfig();
            Assert.True(config.DepressTargetPosi(P(Layout.LEFT, 2)));
            Assert.Equal(3, config._RankConfigLeft._Posi.v);
            Assert.False(config.DepressTargetPosi(P(Layout.LEFT, 8)));
            Assert.False(config.DepressTargetPosi(P(Layout.RIGHT, 6)));
            Assert.True(config.DepressTargetPosi(P(Layout.RIGHT, 2)));
            Assert.Equal(3, config._RankConfigRight._Posi.v);

            config._RankConfigRight._Posi.v = 2;
            Assert.True(config.DepressTargetPosi(P(Layout.TOP, 3)));
            Assert.Equal(0, config._RankConfigTop._Posi.v);

            Assert.True(config.DepressToPosi(P(Layout.RIGHT, 3)));
            Assert.Equal(3, config._RankConfigRight._Posi.v);
            Assert.Equal(0, config._RankConfigLeft._Posi.v);

            config._RankConfigTop._HighestPrice = 4.5f;
            Assert.Equal(4.5f, config.GetHighestPrice(P(Layout.TOP, 1)));
            Assert.False(config._RankConfigTop.IsLowestPrice());
        }

        [Fact]
        public void AboveATargetWithOneRecordedPriceAndNoUnderPriceTheBidIsMidwayFromTheHighestLimit()
        {
            AdjustConfig config = new AdjustConfig();
            config._RankConfigLeft._Posi.v = 2;
            config._RankConfigLeft._LowestPrice = 5.00f;
            config._RankConfigLeft._HighestPrice = 1.20f;
            config._RankConfigLeft._PricePrecision = 5.00f;
            PCRecordPrice history = new PCRecordPrice { _LeftSecond = "2.00" };
            history.InitRecordList("101");
            AdjustByRecord adjust = new AdjustByRecord { _RecordPricePC = history };
            adjust.SetConfig(config);
            adjust.SetOriginalPrice(3.00f);

            // 3.00 reaches left 1, above the target left 2, whose one recorded price is 2.00
            adjust.CommitRankInfo(new RankInfo { _CurrPrice = 3.00f, _Posi = P(Layout.LEFT, 1) });
            float fBid = 0;
            Assert.Equal(1, adjust.GetRecordPrice(ref fBid));
            Assert.Equal(2.10f, fBid, 2);
        }
    }
}
