using CommonUtility;
using Xunit;

namespace Telsavia.Tests
{
    public class CommMethodTests
    {
        [Fact]
        public void ParsersGiveZeroForTextThatIsNoNumber()
        {
            Assert.Equal(1.25f, CommMethod.StringToFloat(" 1.25 "));
            Assert.Equal(3.5f, "3.5".StringToFloat());
            Assert.Equal(0f, CommMethod.StringToFloat(""));
            Assert.Equal(0f, CommMethod.StringToFloat(null));
            Assert.Equal(0, CommMethod.StringToInt("1.5"));
            Assert.Equal(12, CommMethod.StringToInt16("12"));
            Assert.Equal(12345678901L, CommMethod.StringToLong("12345678901"));
            Assert.Equal(0.0, CommMethod.StringToDouble("abc"));
        }

        [Fact]
        public void PricesWithinHalfACentAreTheSame()
        {
            Assert.Equal(0, CommMethod.CompareValue(1.00f, 1.004f));
            Assert.Equal(-1, CommMethod.CompareValue(1.00f, 1.01f));
            Assert.Equal(1, CommMethod.CompareValue(1.02f, 1.01f));
            Assert.True(CommMethod.IsPermitDeviation("1.50", "1.5"));
            Assert.False(CommMethod.IsPermitDeviation("", ""));
            Assert.False(CommMethod.IsPermitDeviation(1.50f, 1.51f));
            // empty records sort first, the others by price
            Assert.True(CommMethod.Compare("", "0.5") < 0);
            Assert.True(CommMethod.Compare("10.00", "9.50") > 0);
        }
    }
}
