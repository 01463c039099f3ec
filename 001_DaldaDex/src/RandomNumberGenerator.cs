// Stands in for RandomNumberGenerator.GetInt32 of newer .NET, which .NET Framework 4.8 lacks:
// a uniform random integer from the framework's cryptographic generator.
namespace DaldaDex
{
    internal static class RandomNumberGenerator
    {
        public static int GetInt32(int toExclusive) { return GetInt32(0, toExclusive); }

        public static int GetInt32(int fromInclusive, int toExclusive)
        {
            if (fromInclusive >= toExclusive) throw new System.ArgumentException("Range of random number does not contain at least one possibility.");
            uint range = (uint)(toExclusive - fromInclusive);
            // Values from the top partial block are drawn again so that every result is equally likely.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buf = new byte[4];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                uint v;
                do { rng.GetBytes(buf); v = System.BitConverter.ToUInt32(buf, 0); } while (v >= limit);
                return fromInclusive + (int)(v % range);
            }
        }
    }
}
