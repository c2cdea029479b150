using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using ConfigurationHandler;
using DALDATIX.Crypto.Api;
using DALDATIX.Crypto.NewStructs;
using DALDATIX.Crypto.Structs;

namespace DALDATIX.Crypto.TumarCrypto.Helper
{
    /// <summary>
    /// Класс для упрощения работы с CryptoAPI и Tumar PKCS#11
    /// </summary>
    static class CryptoHelper
    {
        private const uint CRYPT_VERIFYCONTEXT =    0xF0000000;
        private const uint CRYPT_NEWKEYSET =        0x00000008;
        private const uint CRYPT_DELETEKEYSET =     0x00000010;
        private const uint CRYPT_MACHINE_KEYSET =   0x00000020;
        private const uint CRYPT_SILENT =           0x00000040;
        private const uint CRYPT_DEFAULT_CONTAINER_OPTIONAL = 0x00000080;

        private const uint PP_KEYEXCHANGE_PIN =     0x00000020;
        private const uint PP_SIGNATURE_PIN =       0x00000021;
        private const uint PP_ENUMCONTAINERS =      0x00000002;
        private const uint PP_NAME =                0x00000004;

        private const uint CRYPT_FIRST =            0x00000001;
        private const uint CRYPT_NEXT =             0x00000002;

        private const uint PRIVATEKEYBLOB =         0x00000007;
        private const uint PUBLICKEYBLOB =          0x00000006;

        private const uint KP_CERTIFICATE =         0x0000001a;

        private const uint AT_SIGNATURE =           0x00000002;
        private const uint AT_KEYEXCHANGE =         0x00000001;

        private const uint HP_ALGID =               0x00000001;
        private const uint HP_HASHVAL =             0x00000002;
        private const uint HP_HASHSIZE =            0x00000004;

        private const uint X509_ASN_ENCODING =      0x00000001;
        private const uint CRYPT_HASH_ALG_OID_GROUP_ID =    0x00000001;
        private const uint CRYPT_ENCRYPT_ALG_OID_GROUP_ID = 0x00000002;
        private const uint CRYPT_PUBKEY_ALG_OID_GROUP_ID =  0x00000003;
        private const uint CRYPT_SIGN_ALG_OID_GROUP_ID =    0x00000004;
        private const uint CRYPT_OID_INFO_OID_KEY =         0x00000001;
        private const uint CRYPT_OID_INFO_NAME_KEY =        0x00000002;
        private const uint CRYPT_OID_INFO_ALGID_KEY =       0x00000003;
        private const uint CRYPT_OID_INFO_SIGN_KEY =        0x00000004;
        

        /// <summary>
        /// Получить список доступнных крипто провайдеров
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, string> GetProviders()
        {
            // Each provider type appears once; a second name with the same type would make Add
            // throw.
            var ret = new Dictionary<int, string>();
            uint i = 0;
            int type;
            uint len = 0;
            const uint dwParam = 0;

            StringBuilder name = new StringBuilder();

            // First call with a null buffer only asks for the name length; the loop ends when no
            // index is left.
            while (CryptoApi.CryptEnumProviderTypes(i, dwParam, 0, out type, null, ref len))
            {
                if (len != 0)
                {
                    // Sized to the reported length so the second call can write the name.
                    name.Length = (int)len;
                    if (CryptoApi.CryptEnumProviderTypes(i, dwParam, 0, out type, name, ref len))
                    {
                        ret.Add(type, name.ToString());
                    }
                }
                ++i;
                len = 0;
                name.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Получить хендл крипто контекса
        /// </summary>
        /// <param name="providerType">Тип крипто провайдера</param>
        /// <returns></returns>
        public static IntPtr GetCryptoContext(int providerType)
        {
            IntPtr ptr;
            // CRYPT_VERIFYCONTEXT opens no key container, which suits hashing and verifying only.
            if (CryptoApi.CryptAcquireContext(out ptr, null, null, providerType, CRYPT_VERIFYCONTEXT))
                return ptr;
            return IntPtr.Zero;
        }

        /// <summary>
        /// Получить контекс криптопровайдера для определенного контейнера
        /// </summary>
        /// <param name="providerType"></param>
        /// <param name="containerName">Имя контенера</param>
        /// <param name="password">Пароль от контенера</param>
        /// <returns></returns>
        public static IntPtr GetCryptoContext(int providerType, string containerName, string password)
        {
            // For provider type 75 the first ten characters of the name are dropped; a name
            // shorter than ten throws.
            if (providerType == 75 && !string.IsNullOrEmpty(containerName))
                containerName = containerName.Substring(10);

            IntPtr ptr;
            // CRYPT_SILENT means no provider UI: the password is handed to the provider as the
            // container's PIN, and a container needing a PIN without one fails instead of prompting.
            if (CryptoApi.CryptAcquireContext(out ptr, containerName, null, providerType, CRYPT_SILENT))
            {
                if (!string.IsNullOrEmpty(password))
                {
                    var pin = Encoding.Default.GetBytes(password + "\0");
                    CryptoApi.CryptSetProvParam(ptr, PP_KEYEXCHANGE_PIN, pin, 0);
                    CryptoApi.CryptSetProvParam(ptr, PP_SIGNATURE_PIN, pin, 0);
                }
                return ptr;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Отпустить память зарезирвированную CryptoApi при создании контекста криптопровайдера
        /// </summary>
        /// <param name="handle">Хендл провайдера</param>
        /// <returns></returns>
        public static bool ReleaseContext(IntPtr handle)
        {
            return CryptoApi.CryptReleaseContext(handle, 0);
        }

        /// <summary>
        /// Получить название криптопровайдера
        /// </summary>
        /// <param name="handle">Хэндл провайдера</param>
        /// <returns></returns>
        public static string GetCspName(IntPtr handle)
        {
            // A fixed 1000-byte buffer; the memory is freed on both paths before returning or
            // throwing.
            var length = 1000;
            var bufferPtr = Marshal.AllocCoTaskMem(length);
            if (CryptoApi.CryptGetProvParam(handle, PP_NAME, bufferPtr, ref length, 0))
            {
                var cspName = Marshal.PtrToStringAnsi(bufferPtr);
                Marshal.FreeCoTaskMem(bufferPtr);
                return cspName;
            }
            Marshal.FreeCoTaskMem(bufferPtr);
            ShowError();
            return string.Empty;
        }
            
        /// <summary>
        /// Получить список контейнеров
        /// </summary>
        public static List<string> GetContainers(IntPtr prodiderHandle)
        {
            var dwDataLength = 0;
            var containers = new List<string>();
            var flags = CRYPT_FIRST;
            
            // The first call with CRYPT_FIRST and no buffer returns the longest container name
            // length, which every later call reuses.
            if (CryptoApi.CryptGetProvParam(prodiderHandle, PP_ENUMCONTAINERS, null, ref dwDataLength, flags))
            {
                var dataLength = dwDataLength;
                var builder = new StringBuilder();
                builder.Length = dwDataLength;

                while (CryptoApi.CryptGetProvParam(prodiderHandle, PP_ENUMCONTAINERS, builder, ref dataLength, flags))
                {
                    var value = builder.ToString().TrimEnd('\0');
                    if(!string.IsNullOrEmpty(value))
                        containers.Add(value);
                    
                    // After the first name, CRYPT_NEXT moves on; the loop ends when the provider
                    // reports no more containers.
                    flags = CRYPT_NEXT;
                    builder.Clear();
                    builder.Length = dwDataLength;
                    // The length is reset because each call overwrites it with the length of the
                    // name just returned.
                    dataLength = dwDataLength;

                }
            }

            return containers;
        }

        /// <summary>
        /// Получить хендл закрытого ключа для подписи данных
        /// </summary>
        /// <returns></returns>
        public static IntPtr GetUserSignatureKey(IntPtr providerHandle)
        {
            var keyHandle = IntPtr.Zero;
            if(!CryptoApi.CryptGetUserKey(providerHandle, AT_SIGNATURE, ref keyHandle))
                return IntPtr.Zero;

            return keyHandle;
        }

        /// <summary>
        /// Получить закрытый ключ в формате Private Key Blob
        /// </summary>
        /// <param name="keyHandle">Хэндл ключа</param>
        /// <returns></returns>
        public static byte[] GetPrivateKey(IntPtr keyHandle)
        {
            
            var keyLength = 0;
            // Two-call pattern: learn the blob size, then export into a buffer of that size.
            if (CryptoApi.CryptExportKey(keyHandle, 0, PRIVATEKEYBLOB, 0, null, ref keyLength))
            {
                var privateKeyBlob = new byte[keyLength];
                if(CryptoApi.CryptExportKey(keyHandle, 0, PRIVATEKEYBLOB, 0, privateKeyBlob, ref keyLength))
                    return privateKeyBlob;

            }
            ShowError();
            return null;
        }

        /// <summary>
        /// Получить открытый ключ в формате Public Key Blob
        /// </summary>
        /// <param name="keyHandle">Хэндл ключа</param>
        /// <returns></returns>
        public static byte[] GetPublicKey(IntPtr keyHandle)
        {
            var keyLength = 0;
            if (CryptoApi.CryptExportKey(keyHandle, 0, PUBLICKEYBLOB, 0, null, ref keyLength))
            {
                var publicKeyBlob = new byte[keyLength];
                if (CryptoApi.CryptExportKey(keyHandle, 0, PUBLICKEYBLOB, 0, publicKeyBlob, ref keyLength))
                    return publicKeyBlob;

            }
            ShowError();
            return null;
        }

        /// <summary>
        /// Получить подпись от хэш значения
        /// </summary>
        /// <param name="hashHandle">Хэндл хэш объекта</param>
        /// <returns></returns>
        public static byte[] SignHash(IntPtr hashHandle)
        {
            var hashLength = 0;
            // Despite the variable names, the buffer receives the signature made with the
            // AT_SIGNATURE key, not a hash.
            if (CryptoApi.CryptSignHash(hashHandle,AT_SIGNATURE, null, 0, null, ref hashLength))
            {
                var hashValue = new byte[hashLength];
                if (CryptoApi.CryptSignHash(hashHandle, AT_SIGNATURE, null, 0, hashValue, ref hashLength))
                    return hashValue;
            }

            return null;
        }
    
        /// <summary>
        /// Проверить подпись
        /// </summary>
        /// <param name="hashObj">Хэндл хэш объекта</param>
        /// <param name="signature"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static bool VerifySignature(IntPtr hashObj, byte[] signature, IntPtr publicKey)
        {
            return CryptoApi.CryptVerifySignature(hashObj, signature, signature.Length, publicKey, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Освобождает ресурсы, полученные для объекта ключа.
        /// </summary>
        /// <param name="keyHandle"></param>
        /// <returns></returns>
        public static bool DestroyKey(IntPtr keyHandle)
        {
            return CryptoApi.CryptDestroyKey(keyHandle);
        }
        /// <summary>
        /// Получить сертификат по ключу
        /// </summary>
        /// <param name="keyHandle"></param>
        /// <returns></returns>
        public static byte[] GetCertificateFromUserKey(IntPtr keyHandle)
        {
            byte[] pbData = null;
            var pdwDataLen = 0;
            if (CryptoApi.CryptGetKeyParam(keyHandle, KP_CERTIFICATE, pbData, ref pdwDataLen, 0))
            {
                pbData = new byte[pdwDataLen];
                
                if (CryptoApi.CryptGetKeyParam(keyHandle, KP_CERTIFICATE, pbData, ref pdwDataLen, 0))
                    return pbData;
            }
            return null;
        }

        /// <summary>
        /// Получить идентификатор алгоритма подписи сертификата
        /// </summary>
        /// <param name="cert"></param>
        /// <returns></returns>
        public static string GetSignatureAlgorithmFromCertificate(IntPtr cert)
        {
            if (cert != IntPtr.Zero)
            {
                // Reads the signature algorithm OID through the native CERT_CONTEXT and CERT_INFO
                // layout; a zero handle yields an empty string.
                var ctx = (CERT_CONTEXT)Marshal.PtrToStructure(cert, typeof(CERT_CONTEXT));
                var certInfo = (CERT_INFO)Marshal.PtrToStructure(ctx.pCertInfo, typeof(CERT_INFO));
                return certInfo.SignatureAlgorithm.pszObjId;
            }
            return String.Empty;
        }

        public static IntPtr CreateCertificate(byte[] data)
        {
            var cert = CryptoApi.CertCreateCertificateContext(X509_ASN_ENCODING, data, data.Length);
            if (cert != IntPtr.Zero)
                return cert;

            return IntPtr.Zero;
        }

        /// <summary>
        /// Извличь открытый ключ из сертификата и загрузить его в криптопровайдер
        /// </summary>
        /// <param name="providerHandle">Хэндл криптопровайдера</param>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public static IntPtr SetPublicKey(IntPtr providerHandle, byte[] keyInfo)
        {
            var publicKey = IntPtr.Zero;
            // The returned key handle belongs to the caller, who frees it with DestroyKey.
            if (!CryptoApi.CryptImportPublicKeyInfo(providerHandle, X509_ASN_ENCODING, keyInfo, out publicKey))
            {
                ShowError();
                return IntPtr.Zero;
            }



            return publicKey;
        }
        
        /// <summary>
        /// Освободить память, зарезарвированную функцией CertCreateCertificateContext
        /// </summary>
        /// <param name="pCertContext"></param>
        public static void DestroyCertificate(IntPtr pCertContext)
        {
            if (pCertContext != IntPtr.Zero)
            {
                CryptoApi.CertFreeCertificateContext(pCertContext);
            }
        }

        /// <summary>
        /// Создает и инициализирует объект хэш-функции.
        /// </summary>
        /// <param name="provHandle">Криптопровайдер</param>
        /// <param name="algoritm">Алгоритм хэширования</param>
        /// <returns></returns>
        public static IntPtr GetHandleHashObject(IntPtr provHandle, int algoritm)
        {
            var handle = IntPtr.Zero;
            if (CryptoApi.CryptCreateHash(provHandle, algoritm, 0, 0, out handle))
                return handle;
            return IntPtr.Zero;
        }

        /// <summary>
        /// Разрушает объект хэш-функции
        /// </summary>
        /// <param name="hashHandle">Дескриптор указывает на объект хэш-функции, подлежащий уничтожению</param>
        /// <returns></returns>
        public static bool DestroyHashObject(IntPtr hashHandle)
        {
            if (hashHandle == IntPtr.Zero)
                return true;
            return CryptoApi.CryptDestroyHash(hashHandle);
        }

        /// <summary>
        /// Добавляет данные к хэш-объекту
        /// </summary>
        /// <param name="hashHandle">Дескриптор объекта хэш-функции</param>
        /// <param name="data">Данные для добавления в объект хэш-функции</param>
        public static void SetHashData(IntPtr hashHandle, byte[] data)
        {
            // ShowError throws only when the last Win32 error is nonzero; otherwise a failure
            // passes silently.
            if(!CryptoApi.CryptHashData(hashHandle, data, data.Length, 0))
                ShowError();
        }

        /// <summary>
        /// Получает хэш хэш объекта
        /// </summary>
        /// <param name="hashHandle">Дескриптор объекта хэш-функции</param>
        /// <returns></returns>
        public static byte[] GetHash(IntPtr hashHandle)
        {
            // HP_HASHSIZE returns a 4-byte integer, but only its low byte is used, so sizes from
            // 256 upward would be truncated. For example, 32 is read as 32 and 20 as 20.
            var pcbData = 4;
            var pbData = new byte[4];

            if (CryptoApi.CryptGetHashParam(hashHandle, HP_HASHSIZE, pbData, ref pcbData, 0))
            {
                int hashSize = pbData[0];
                pbData = new byte[hashSize];
                if (CryptoApi.CryptGetHashParam(hashHandle, HP_HASHVAL, pbData, ref hashSize, 0))
                    return pbData;
            }
            return null;
        }

        /// <summary>
        /// Получить тип криптопровайдера Tumar
        /// </summary>
        /// <returns></returns>
        public static int GetTumarProviderType()
        {
            var providers = GetProviders();

            foreach (var item in providers)
            {
                // This matches any provider name containing TUMAR in upper case, unlike the exact
                // match in CryptoSettingsHelper.
                if (item.Value.Contains("TUMAR"))
                    return item.Key;
            }
            return -1;
        }

        /// <summary>
        /// Получить тип крипто провайдера, с которым выполняются операции с сертификатами
        /// </summary>
        /// <returns></returns>
        public static int GetProviderType()
        {
            if (string.IsNullOrEmpty(CustomSettings.Default.CryptoProviderName))
                return -1;

            var providers = GetProviders();

            foreach (var item in providers)
            {
                if (item.Value.Equals(CustomSettings.Default.CryptoProviderName))
                    return item.Key;
            }
            return -1;
        }
        
        /// <summary>
        /// Выбросить исключение с детальным сообщением об ошибке
        /// </summary>
        public static void ShowError()
        {
            // Reads the last Win32 error at the time of the call, so it must run straight after
            // the failed API call.
            var message = GetLastErrorDescription();
            if (!string.IsNullOrEmpty(message))
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Преобразует Algid в OID
        /// </summary>
        /// <param name="algId"></param>
        /// <returns></returns>
        public static string CertAlgIdToOid(int algId)
        {
            return CryptoApi.CertAlgIdToOID(algId);
        }
        
        /// <summary>
        /// Преобразует OID в Algid
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        public static int CertOidToAlgId(string oid)
        {
            return CryptoApi.CertOIDToAlgId(oid);
        }

        /// <summary>
        /// Получить информацию об алгоритме открытого ключа
        /// </summary>
        /// <param name="algName"></param>
        /// <returns></returns>
        public static CRYPT_OID_INFO FindPublicKeyOidInfo(string algName)
        {
            return CryptFindOidInfo(CRYPT_OID_INFO_OID_KEY, algName , CRYPT_PUBKEY_ALG_OID_GROUP_ID);
        }
        
        /// <summary>
        /// Получить информацию об алгоритме подписи
        /// </summary>
        /// <param name="algName"></param>
        /// <returns></returns>
        public static CRYPT_OID_INFO FindSignatureOidInfo(string algName)
        {
            return CryptFindOidInfo(CRYPT_OID_INFO_OID_KEY, algName, CRYPT_SIGN_ALG_OID_GROUP_ID);
        }
        
        /// <summary>
        /// Получить информацию об алгоритме хэширования
        /// </summary>
        /// <param name="algName"></param>
        /// <returns></returns>
        public static CRYPT_OID_INFO FindHashOidInfo(string algName)
        {
            return CryptFindOidInfo(CRYPT_OID_INFO_OID_KEY, algName, CRYPT_HASH_ALG_OID_GROUP_ID);
        }

        private static CRYPT_OID_INFO CryptFindOidInfo (uint keyType, string key , uint groupId)
        {
            // The OID key is passed as an ANSI string and freed in finally even if the lookup
            // throws.
            var keyPtr = Marshal.StringToCoTaskMemAnsi(key);
            try
            {
                var pInfo = CryptoApi.CryptFindOIDInfo(keyType, keyPtr, groupId);

                if (pInfo != IntPtr.Zero)
                {
                    return (CRYPT_OID_INFO)Marshal.PtrToStructure(pInfo, typeof(CRYPT_OID_INFO));
                }

                // If no entry is found, the result is a default struct with cbSize 0 and null
                // names.
                return new CRYPT_OID_INFO();
            }
            finally
            {
                if (keyPtr != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(keyPtr);
            }
        }

        public static IntPtr CreateCrl(byte[] crlData)
        {
           return CryptoApi.CertCreateCRLContext(X509_ASN_ENCODING, crlData, crlData.Length);
        }

        public static void ReleaseCrl(IntPtr crlHandle)
        {
            if (crlHandle != IntPtr.Zero)
            {
                CryptoApi.CertFreeCRLContext(crlHandle);
            }
        }

        public static bool FindCertificateInCrl(IntPtr crlHandle, IntPtr certHandle, out CRL_ENTRY_INTERNAL crlInfo)
        {
            var entry = IntPtr.Zero;
            // The call can succeed with a null entry, which means not revoked, so both results are
            // checked.
            if (CryptoApi.CertFindCertificateInCRL(certHandle, crlHandle, 0, IntPtr.Zero, ref entry) && entry != IntPtr.Zero)
            {
                crlInfo = (CRL_ENTRY_INTERNAL)Marshal.PtrToStructure(entry, typeof(CRL_ENTRY_INTERNAL));
                return true;
            }
            crlInfo = new CRL_ENTRY_INTERNAL();
            return false;
        }

        public static string GetLastErrorDescription()
        {
            var error = Marshal.GetLastWin32Error();
            if (error == 0)
                return string.Empty;
            var err = new Win32Exception(error);
            return err.Message;
        }

        public static DateTime ToDateTime(Structs.FILETIME ft)
        {
            IntPtr buf = IntPtr.Zero;
            try
            {
                long[] longArray = new long[1];
                int cb = Marshal.SizeOf(ft);
                buf = Marshal.AllocHGlobal(cb);
                // FILETIME is copied as raw bytes into a 64-bit value that counts 100-ns ticks
                // since 1601 UTC; FromFileTime then converts it to local time.
                Marshal.StructureToPtr(ft, buf, false);  // Get the Win32 FILETIME in a buffer.
                Marshal.Copy(buf, longArray, 0, 1);      // Copy from the buffer into an array so we convert it.

                return DateTime.FromFileTime(longArray[0]);    // Convert array's Win32 FILETIME into managed Datetime.
            }
            finally
            {
                if (buf != IntPtr.Zero)
                    Marshal.FreeHGlobal(buf);   // Don't forget to free the buffer since we put it in high memory.
            }
        }
    }
}
