/*
 * Implements a Mersenne Twister-style generator as a subclass of Random, plus a static MTRand
 * front end that lazily creates one shared instance seeded from Environment.TickCount. The
 * constructor fills the 624-word state by repeatedly multiplying the previous word by 69069.
 * GenerateUInt regenerates the whole state when it is used up and then tempers one word per call.
 * NextDouble scales that word into [0, 1), the int overloads of Next build on NextDouble, and
 * NextBytes builds on Next.
 */
using System;

namespace TE3BaseLibraries
{
    internal class MersenneTwister : Random
    {
        const int N = 624;     // length of state vector
        const int M = 397;     // a period parameter
        const uint MATRIX_A = 0x9908B0DFU; // a magic constant
        const uint UPPER_MASK = 0x80000000U; // most significant w-r bits
        const uint LOWER_MASK = 0x7fffffffU; // least significant r bits
        const uint TEMPERING_MASK_B = 0x9d2c5680U;
        const uint TEMPERING_MASK_C = 0xefc60000U;
        static uint TEMPERING_SHIFT_U(uint y) { return (y >> 11); }
        static uint TEMPERING_SHIFT_S(uint y) { return (y << 7); }
        static uint TEMPERING_SHIFT_T(uint y) { return (y << 15); }
        static uint TEMPERING_SHIFT_L(uint y) { return (y >> 18); }

        readonly uint[] mt = new uint[N]; // State vector

        /// <summary>
        /// Index of the next state word to emit. The constructor leaves it at N, so the first
        /// GenerateUInt call regenerates the whole state before returning a value.
        /// </summary>
        short mti;

        public MersenneTwister(uint seed)
        {
            mt[0] = seed & 0xffffffffU;
            mti = 1;
            while (mti < N)
            {
                // uint multiplication wraps modulo 2^32 by default, so the mask does not change
                // the result.
                mt[mti] = (69069U * mt[mti - 1]) & 0xffffffffU;
                mti++;
            }
        }

        public MersenneTwister()
           : this(4357)
        { }

        /// <summary>
        /// Indexing with the low bit of y picks 0 or MATRIX_A without a branch.
        /// </summary>
        static readonly uint[] mag01 = new uint[] { 0x0U, MATRIX_A };
        /* mag01[x] = x * MATRIX_A  for x=0,1 */

        /// <summary>
        /// 符号なし整数の乱数を作る
        /// </summary>
        protected uint GenerateUInt()
        {
            uint y;
            short kk;

            if (mti >= N)
            {  /* generate N words at one time */

                // With N 624 and M 397, this loop covers indices 0 to 226 and reads ahead by M.
                // The next loop covers 227 to 622 and wraps back by subtracting 227. The last word
                // pairs with mt[0].
                for (kk = 0; kk < N - M; kk++)
                {
                    y = (mt[kk] & UPPER_MASK) | (mt[kk + 1] & LOWER_MASK);
                    mt[kk] = mt[kk + M] ^ (y >> 1) ^ mag01[y & 0x1U];
                }

                for (; kk < N - 1; kk++)
                {
                    y = (mt[kk] & UPPER_MASK) | (mt[kk + 1] & LOWER_MASK);
                    mt[kk] = mt[kk + (M - N)] ^ (y >> 1) ^ mag01[y & 0x1U];
                }
                y = (mt[N - 1] & UPPER_MASK) | (mt[0] & LOWER_MASK);
                mt[N - 1] = mt[M - 1] ^ (y >> 1) ^ mag01[y & 0x1U];

                mti = 0;
            }

            // mti is advanced after the read; the four shift-and-mask steps temper the raw state
            // word before it is returned.
            y = mt[mti++];
            y ^= TEMPERING_SHIFT_U(y);
            y ^= TEMPERING_SHIFT_S(y) & TEMPERING_MASK_B;
            y ^= TEMPERING_SHIFT_T(y) & TEMPERING_MASK_C;
            y ^= TEMPERING_SHIFT_L(y);

            return y;
        }

        /// <summary>
        /// 符号なし整数の乱数を作る
        /// </summary>
        public virtual uint NextUInt() 
        { 
            return GenerateUInt();
        }

        /// <summary>
        /// 0～maxValueの整数乱数を生成します。
        /// </summary>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        public virtual uint NextUInt(uint maxValue) 
        { 
            // The upper end is inclusive: with maxValue 10, a draw of uint.MaxValue gives exactly
            // 10. With maxValue 0, the divisor becomes infinity and the result is 0.
            return (uint)(GenerateUInt()/((double)uint.MaxValue/maxValue));
        }

        public virtual uint NextUInt(uint minValue, uint maxValue)
        {
            if (minValue >= maxValue)
                throw new ArgumentOutOfRangeException();

            // Also inclusive at both ends: with minValue 5 and maxValue 15, a draw of
            // uint.MaxValue returns 15.
            return (uint)(GenerateUInt() / ((double)uint.MaxValue / (maxValue - minValue)) + minValue);
        }

        /// <summary>
        /// 非負の整数の乱数を作る
        /// </summary>
        public override int Next() { return Next(int.MaxValue); }
        /// <summary>
        /// 値は非負で、指定した最大値より小さい値である、乱数を作る。
        /// </summary>
        /// <param name="maxValue">生成される乱数の上限値。
        /// maxValue は 0 以上でなければならない。</param>
        /// <returns></returns>
        public override int Next(int maxValue)
        {
            // A maxValue of 0 or 1 returns 0 without consuming a draw; negative values throw.
            if (maxValue <= 1)
            {
                if (maxValue < 0)
                    throw new ArgumentOutOfRangeException();
                return 0;
            }

            // NextDouble is below 1, so the result is below maxValue; for example, 6 gives 0 to 5.
            return (int)(NextDouble() * maxValue);
        }
        /// <summary>
        /// 指定された範囲内にある、任意の数の乱数を作る
        /// </summary>
        public override int Next(int minValue, int maxValue)
        {
            if (maxValue < minValue)
                throw new ArgumentOutOfRangeException();
            if (maxValue == minValue)
                return minValue;

            // If maxValue - minValue overflows int, for example int.MinValue to int.MaxValue
            // wrapping to -1, the inner Next throws ArgumentOutOfRangeException.
            return Next(maxValue - minValue) + minValue;
        }
        /// <summary>
        /// buffer に、配列の要素に値を設定した乱数を入力します
        /// </summary>
        /// <param name="buffer">乱数を格納する配列</param>
        public override void NextBytes(byte[] buffer)
        {
            if (buffer == null)
                throw new ArgumentNullException();

            int bufferCount = buffer.Length;

            for (int i = 0; i < bufferCount; i++)
            {
                // Next(0x100) yields 0 to 255, using one 32-bit draw per byte.
                buffer[i] = (byte)Next(0x100);
            }
        }
        /// <summary>
        /// 0.0以上1.0未満の浮動小数点数を作る
        /// </summary>
        public override double NextDouble()
        {
            // Multiplying by 2^-32 maps 0 to 2^32-1 into [0, 1), so 1.0 is never returned.
            return (double)GenerateUInt() * (1.0 / 4294967296.0);
            /* divided by 2^32 */
        }
    }

    /// <summary>
    /// Every overload checks for and creates the same shared generator, so the first call of any
    /// overload does the seeding.
    /// </summary>
    public static class MTRand
    {
        private static MersenneTwister mt;

        /// <summary>
        /// 非負の整数の乱数を作る
        /// </summary>
        public static int Next()
        {
            if (mt == null)
            {
                // A negative TickCount wraps to a large uint seed when cast.
                mt = new MersenneTwister((uint)Environment.TickCount);
            }
            return mt.Next();
        }
        /// <summary>
        /// 値は非負で、指定した最大値より小さい値である、乱数を作る。
        /// </summary>
        /// <param name="maxValue">生成される乱数の上限値。
        /// maxValue は 0 以上でなければならない。</param>
        /// <returns></returns>
        public static int Next(int maxValue)
        {
            if (mt == null)
            {
                mt = new MersenneTwister((uint)Environment.TickCount);
            }
            return mt.Next(maxValue);
        }
        /// <summary>
        /// 指定された範囲内にある、任意の数の乱数を作る
        /// </summary>
        public static int Next(int minValue, int maxValue)
        {
            if (mt == null)
            {
                mt = new MersenneTwister((uint)Environment.TickCount);
            }
            return mt.Next(minValue, maxValue);
        }
    }
}
