/*
 * Offers string-matching predicates in case-insensitive and exact pairs, plus helpers that read or
 * replace one dot-separated part of an address string. Both octet helpers take a 1-based position
 * and throw when that position falls outside the parts.
 */
using System;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public static class BuiltinFunctions
    {
        /// <summary>
        /// Case is ignored by lowercasing both strings with invariant-culture rules; a null
        /// argument throws rather than returning false.
        /// </summary>
        public static bool Contains(string searchIn, string searchFor)
        {
            return searchIn.ToLowerInvariant().Contains(searchFor.ToLowerInvariant());
        }
        /// <summary>
        /// Uses the ordinal, case-sensitive search, unlike Contains above.
        /// </summary>
        public static bool ContainsExact(string searchIn, string searchFor)
        {
            return searchIn.Contains(searchFor);
        }
        public static bool StartsWith(string searchIn, string searchFor)
        {
            return searchIn.StartsWith(searchFor, StringComparison.OrdinalIgnoreCase);
        }
        public static bool StartsWithExact(string searchIn, string searchFor)
        {
            return searchIn.StartsWith(searchFor, StringComparison.Ordinal);
        }
        public static bool EndsWith(string searchIn, string searchFor)
        {
            return searchIn.EndsWith(searchFor, StringComparison.OrdinalIgnoreCase);
        }
        public static bool EndsWithExact(string searchIn, string searchFor)
        {
            return searchIn.EndsWith(searchFor, StringComparison.Ordinal);
        }
        public static string GetOctet(string ipAddress, int octetPosition)
        {
            string octet = string.Empty;

            // Adjust the IPNumber for zero-based indexing
            octetPosition--;

            // Splitting only on dots means the parts are not checked to be numbers, and any count
            // of parts is accepted.
            string[] octets = ipAddress.Split('.');
            if (octetPosition >= 0 && octetPosition < octets.Length)
            {
                octet = octets[octetPosition];
            }
            else
            {
                // Adjust the IPNumber for one-based indexing
                octetPosition++;

                // The position was incremented back, so the message reports the caller's 1-based
                // value, such as 5 for a four-part address.
                throw new Exception(String.Format("Index {0} out of range for IP {1}", octetPosition, ipAddress));
            }
            return octet;
        }
        public static string SetOctet(string ipAddress, int octetPosition, string octet)
        {
            string ip = string.Empty;

            // Adjust the IPNumber for zero-based indexing
            octetPosition--;
            
            string[] octets = ipAddress.Split('.');
            if (octetPosition >= 0 && octetPosition < octets.Length)
            {
                octets[octetPosition] = octet;
                ip = string.Join(".", octets);
            }
            else
            {
                // Adjust the IPNumber for one-based indexing
                octetPosition++;

                throw new Exception(String.Format("Index {0} out of range for IP {1}", octetPosition, ipAddress));
            }

            return ip;
        }
    }
}
