/*
 * Gets the local computer's fully qualified DNS name, and makes a self-signed certificate through
 * the Windows crypt32 API by P/Invoke. The subject string is first encoded into an X.500 name blob
 * by CertStrToName, then pinned and handed to CertCreateSelfSignCertificate. Where crypt32 or its
 * entry points are absent, as off Windows, the method returns false instead of throwing.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace ValteMex.InformationService.Core
{
    internal static class UnsafeNativeMethods
    {
        private const int X509_ASN_ENCODING = 1;
        private const int CERT_X500_NAME_STR = 3;

        [DllImport("crypt32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CertStrToName(int certEncodingType, string x500, int strType, IntPtr reserved,
            byte[] encoded, ref int encodedLength, IntPtr errorString);

        [DllImport("crypt32.dll", SetLastError = true)]
        private static extern IntPtr CertCreateSelfSignCertificate(IntPtr provider, ref CryptoBlob subjectIssuer, int flags,
            IntPtr keyProviderInfo, IntPtr signatureAlgorithm, IntPtr startTime, IntPtr endTime, IntPtr extensions);

        /// <summary>
        /// Mirrors the native blob layout, a byte count followed by a data pointer, so it must stay
        /// sequential with these two fields in this order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CryptoBlob
        {
            public int Length;
            public IntPtr Data;
        }

        public static string GetFQDNComputerName()
        {
            return Dns.GetHostEntry(string.Empty).HostName;
        }

        /// <summary>
        /// Creates a self-signed certificate for CN=dnsHostName with the system crypto API; false
        /// where that API is not available.
        /// </summary>
        public static bool CreateSelfSignedCertificate(string dnsHostName, out IntPtr certContext)
        {
            certContext = IntPtr.Zero;
            string subject = "CN=" + dnsHostName;
            try
            {
                int length = 0;
                // This first call passes a null buffer only to learn the encoded length; the
                // second call fills a buffer of that size.
                if (!CertStrToName(X509_ASN_ENCODING, subject, CERT_X500_NAME_STR, IntPtr.Zero, null, ref length, IntPtr.Zero))
                    return false;
                byte[] encoded = new byte[length];
                if (!CertStrToName(X509_ASN_ENCODING, subject, CERT_X500_NAME_STR, IntPtr.Zero, encoded, ref length, IntPtr.Zero))
                    return false;
                // Pinned so the garbage collector cannot move the array while native code reads it
                // through Data; finally frees the handle even if the call throws.
                GCHandle handle = GCHandle.Alloc(encoded, GCHandleType.Pinned);
                try
                {
                    var blob = new CryptoBlob { Length = length, Data = handle.AddrOfPinnedObject() };
                    certContext = CertCreateSelfSignCertificate(IntPtr.Zero, ref blob, 0, IntPtr.Zero, IntPtr.Zero,
                        IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                }
                finally
                {
                    handle.Free();
                }
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            // A zero handle means the native call failed. On success the caller owns the context,
            // and nothing here releases it.
            return certContext != IntPtr.Zero;
        }
    }
}
