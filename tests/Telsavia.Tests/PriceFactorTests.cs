using CommonUtility;
using Xunit;

namespace Telsavia.Tests
{
    public class PriceFactorTests
    {
        [Fact]
        public void FactorsAreKeptPerAccountAndLastWriteWins()
        {
            PriceFactorMgr mgr = new PriceFactorMgr();
            Assert.Equal("", mgr.GetPriceFactorById("acc", "1"));
            mgr.AddPriceFactorById("acc", "1", "1.2");
            mgr.AddPriceFactorById("acc", "1", "1.5");
            mgr.AddPriceFactorById("other", "1", "0.8");
            Assert.Equal("1.5", mgr.GetPriceFactorById("acc", "1"));
            Assert.Equal("0.8", mgr.GetPriceFactorById("other", "1"));
            mgr.Clear("acc");
            Assert.Equal("", mgr.GetPriceFactorById("acc", "1"));
            Assert.Equal("0.8", mgr.GetPriceFactorById("other", "1"));
        }
    }
}
