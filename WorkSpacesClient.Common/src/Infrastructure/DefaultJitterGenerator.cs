/*
 * Produces a random delay in milliseconds, from 0 up to but not including the given maximum, using
 * bytes from the system cryptographic random number generator.
 */
using System;
using System.Security.Cryptography;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Production implementation of <see cref="IJitterGenerator"/> backed by a cryptographically secure random number generator.
    /// </summary>
    public class DefaultJitterGenerator : IJitterGenerator
    {
        public int GetRandomJitterMs(int maxJitterMilliseconds)
        {
            // A zero or negative maximum would make the modulo below divide by zero or wrap on the
            // uint cast, so it returns 0 instead.
            if (maxJitterMilliseconds <= 0)
            {
                Log.Warning(
                    "GetRandomJitterMs called with maxJitterMilliseconds <= 0. Returning 0. This may indicate misconfiguration.");
                return 0;
            }

            var randomBytes = new byte[4];
            RandomNumberGenerator.Fill(randomBytes);
            var randomValue = BitConverter.ToUInt32(randomBytes, 0);
            // For example, with a maximum of 1000 and a random value of 4294967295, the result is
            // 4294967295 % 1000 = 295.
            return (int)(randomValue % (uint)maxJitterMilliseconds);
        }
    }
}
