/*
 * Holds an index with low, high and overall averages and optimal values, which Clear resets
 * together.
 */
using CommonUtility;


namespace CommonUtility
{
    public class AverInfo
    {
        public int nIndex = -1;
        public float lowAverage;
        public float highAverage;
        public float average;

        public float lowOptimalValue;
        public float highOptimalValue;
        public float optimalValue;

        public void Clear()
        {
            // Clear sets nIndex back to -1, matching its initializer, and every float back to 0.
            nIndex = -1;
            lowAverage = 0.0f;
            highAverage = 0.0f;
            average = 0.0f;
            lowOptimalValue = 0.0f;
            highOptimalValue = 0.0f;
            optimalValue = 0.0f;
        }
    }
}
