/*
 * Each call builds a new Random seeded from a new Guid's hash code, and the integer range includes
 * maxValue.
 */
using System;

namespace CommonUtility
{
    public static class RandomStatic
    {
        public static double ProduceDblRandom()
        {
            Random r3 = new Random(Guid.NewGuid().GetHashCode());
            return r3.NextDouble();
        }

        public static int ProduceIntRandom(int minValue,int maxValue)
        {
            Random r3 = new Random(Guid.NewGuid().GetHashCode());
            return r3.Next(minValue, maxValue+1);
        }
    }
}
