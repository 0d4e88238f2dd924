using System;
using System.Text;
using System.Security.Cryptography;

namespace MaskData
{
    /// <summary>
    /// Hashing helpers used to mask matched text. The salted result carries its salt with it, so
    /// the same input does not give the same output twice.
    /// </summary>
    class SHA2Hash
    {
        public static string CalculateSHA256Hash(string strInput)
        {
            // step 1, calculate a salted SHA-256 hash from input, the salt after it as ComputeHash
            // lays it out
            byte[] hash = Convert.FromBase64String(ComputeHash(strInput, "SHA256", null));

            // step 2, convert byte array to hex string
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, so the 36 to 39 bytes become
                // 72 to 78 characters.
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Computes a hash value for the specified plain text and salt values
        /// using a specified hashing algorithm.  If salt is not specified, a
        /// random salt value, whose length is 4-7 bytes, will be generated and
        /// used.  Plain text and salt values are interpreted as UTF-8 strings.
        /// If an algorithm name is not specified (value is null), MD5 will be
        /// used.
        /// </summary>
        /// <param name="plainText">
        /// Plain text to be hashed.
        /// </param>
        /// <param name="hashAlgorithm">
        /// Name of the hashing algorithm.  If the argument is not specified
        /// (null), MD5 algorithm will be used. Hashing algorithm name is
        /// case-insensitive.
        /// </param>
        /// <param name="saltBytes">
        /// Salt bytes.  If salt value is not specified, a randomly generated
        /// salt whose length is 4-7 bytes will be used.
        /// </param>
        /// <returns>
        /// Hash value formatted as a base64-encoded string.
        /// </returns>
        public static string ComputeHash(string plainText,
                                  string hashAlgorithm,
                                  byte[] saltBytes)
        {
            // If salt is not specified, generate it on the fly.
            if (saltBytes == null)
            {
                // Define min and max salt sizes.
                int minSaltSize = 4;
                // Random.Next treats its upper bound as exclusive, so the salt is 4 to 7 bytes
                // long.
                int maxSaltSize = 8;

                // Generate a random number for the size of the salt.
                Random random = new Random();
                // A new Random seeded from the clock can repeat sizes on calls made close
                // together. Only the length comes from it; the salt bytes themselves come from the
                // crypto generator.
                int saltSize = random.Next(minSaltSize, maxSaltSize);

                // Allocate a byte array, which will hold the salt.
                saltBytes = new byte[saltSize];

                // Initialize a random number generator.
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

                // Fill the salt with cryptographically strong byte values.
                rng.GetNonZeroBytes(saltBytes);
                rng.Dispose();
            }

            // Convert plain text into a byte array.
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            // Allocate array, which will hold plain text and salt.
            byte[] plainTextWithSaltBytes =
                    new byte[plainTextBytes.Length + saltBytes.Length];

            // Copy plain text bytes into resulting array.
            int i;
            // The layout is plain text followed by salt, and the same salt is appended again after
            // the hash below. Checking a value needs that salt split back out of the result.
            for (i = 0; i < plainTextBytes.Length; i++)
                plainTextWithSaltBytes[i] = plainTextBytes[i];

            // Append salt bytes to the resulting array.
            for (i = 0; i < saltBytes.Length; i++)
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

            // Because we support multiple hashing algorithms, we must define
            // hash object as a common (abstract) base class. We will specify the
            // actual hashing algorithm class later during object creation.
            HashAlgorithm hash;

            // Make sure hashing algorithm name is specified.
            if (hashAlgorithm == null)
                hashAlgorithm = "";

            // Initialize appropriate hashing algorithm class.
            switch (hashAlgorithm.ToUpper())
            {
                // Names are compared after ToUpper, so "sha256" also selects SHA-256. A null name
                // becomes an empty string, and that, like any name not listed, falls through to
                // MD5.
                case "SHA1":
                    hash = new SHA1Managed();
                    break;

                case "SHA256":
                    // SHA-256 gives 32 bytes. With a 4 to 7 byte salt the result is 36 to 39
                    // bytes, which is 48 characters of Base64 for 36 bytes and 52 for 37 to 39.
                    hash = new SHA256Managed();
                    break;

                case "SHA384":
                    hash = new SHA384Managed();
                    break;

                case "SHA512":
                    hash = new SHA512Managed();
                    break;

                default:
                    hash = new MD5CryptoServiceProvider();
                    break;
            }

            // Compute hash value of our plain text with appended salt.
            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);
            hash.Dispose();

            // Create array which will hold hash and original salt bytes.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length +
                                                saltBytes.Length];

            // Copy hash bytes into resulting array.
            for (i = 0; i < hashBytes.Length; i++)
                hashWithSaltBytes[i] = hashBytes[i];

            // Append salt bytes to the result.
            for (i = 0; i < saltBytes.Length; i++)
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];

            // Convert result into a base64-encoded string.
            string hashValue = Convert.ToBase64String(hashWithSaltBytes);

            // Return the result.
            return hashValue;
        }
    }
}
