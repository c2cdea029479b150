/*
 * Static queries about installed cryptographic providers and their key containers, built on
 * CryptoHelper. A provider type is found by an exact name match among the types
 * CryptoHelper.GetProviders enumerates. Container listing opens a temporary context of that type,
 * reads the names and then releases the context. A failed lookup shows up as -1 or an empty list.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.Crypto.TumarCrypto.Helper
{
    public static class CryptoSettingsHelper
    {
        private static Dictionary<int, string> _providersInfo;

        /// <summary>
        /// Получить список контейнеров
        /// </summary>
        /// <returns></returns>
        public static List<string> GetContainers(int providerType)
        {
            // The context is opened without a container, and a failure returns zero, which leads
            // to an empty list.
            var handle = CryptoHelper.GetCryptoContext(providerType);
            try
            {
                if (handle != IntPtr.Zero)
                    return CryptoHelper.GetContainers(handle);

            }
            finally
            {
                // The finally block releases the context even after the container list has been
                // returned.
                if(handle != IntPtr.Zero)
                    CryptoHelper.ReleaseContext(handle);
            }
            return new List<string>();
        }

        /// <summary>
        /// Получить список контейнеров
        /// </summary>
        /// <returns></returns>
        public static List<string> GetContainers()
        {
            // -1 here means no provider is named exactly "Tumar CSP".
            var providerType = GetTumarProviderType();
            if (providerType == -1)
                return new List<string>();
            return GetContainers(providerType);
        }

        /// <summary>
        /// Получить тип криптопровайдера Tumar
        /// </summary>
        /// <returns></returns>
        public static int GetTumarProviderType()
        {
            // This is an exact, case-sensitive name match, unlike
            // CryptoHelper.GetTumarProviderType, which accepts any name containing "TUMAR".
            return GetProviderType("Tumar CSP");
        }

        /// <summary>
        /// Получить тип криптопровайдера
        /// </summary>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public static int GetProviderType(string providerName)
        {
            var providers = GetProviders();

            foreach (var item in providers)
            {
                // The first provider whose name matches exactly wins, and its type key is
                // returned.
                if (item.Value.Equals(providerName))
                    return item.Key;
            }
            return -1;
        }
        
        public static Dictionary<int, string> GetProviders()
        {
            var providers = new Dictionary<int, string>();

            // Providers are enumerated again on this call, so the result reflects what is
            // installed at that moment.
            if (_providersInfo == null)
                providers = CryptoHelper.GetProviders();

            return providers;
        }

        public static bool IsTumarInstalled
        {
            // Each read enumerates providers again rather than using a stored result.
            get { return GetTumarProviderType() != -1; }
        }

        
    }
}
