/*
 * Reads resources embedded in an assembly, choosing each one by an enum member whose
 * ResourcePathAttribute gives its manifest name. GetString returns text and GetBytes returns raw
 * bytes. Both use GetPath to find the attribute, build a cache key from the enum's assembly and
 * the path, and keep each result in a per-instance dictionary, so a resource is read from the
 * assembly only once per instance. All lookups and loads run under one static lock shared by every
 * instance. Failures are logged with the enum type and assembly, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DALDATIX.Core.Resources;
using log4net;

namespace DALDATIX.Core.DAL
{
    public class ResourcesService
    {
        private static readonly ILog log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        static ResourcesService()
        {
            // The lock object is created once in the static constructor, before any instance can
            // call GetString or GetBytes.
            SyncObj = new object();
        }
        
        /// <summary>
        /// Потокобезопасный
        /// </summary>
        private static object SyncObj
        {
            get;
            set;
        }

        /// <summary>
        /// Потокобезопасный
        /// </summary>
        public string GetString<T>(T resourcesIndex) where T : struct
        {
            try
            {
                Type enumType = typeof (T);

                // The struct constraint cannot require an enum, so this runtime check rejects
                // other value types such as int.
                if( !enumType.IsEnum )
                {
                    throw new ArgumentException( "T must be an enumerated type" );
                }

                lock( SyncObj )
                {
                    // An enum member without the attribute yields null here, and the next line
                    // then throws NullReferenceException, which the catch logs and rethrows.
                    var path = GetPath( ((Enum) (object) resourcesIndex), enumType );
                    // The key joins the enum's assembly full name, '>' and the path, so equal
                    // paths from different assemblies are cached separately.
                    string hashKey = string.Format( "{0}>{1}", enumType.Assembly.FullName, path.AbsolutePath );
                    if( hash.ContainsKey( hashKey ) )
                    {
                        return hash[ hashKey ];
                    }
                    LogDebug( "Получение ресурса типа '{0}' из '{1}'", enumType.FullName, enumType.Assembly.FullName );
                    string result = null;
                    // GetManifestResourceStream returns null for an unknown name, which makes the
                    // StreamReader constructor throw ArgumentNullException.
                    using( Stream stream = enumType.Assembly.GetManifestResourceStream( path.AbsolutePath ) )
                    {
                        // StreamReader decodes as UTF-8 unless the content starts with a byte
                        // order mark for another encoding.
                        var sr = new StreamReader( stream );
                        result = sr.ReadToEnd();
                        stream.Close();
                    }
                    hash[ hashKey ] = result;
                    return result;
                }
            }
            catch( Exception ex )
            {
                LogError( string.Format( "Ошибка получения ресурса типа '{0}' из '{1}'", typeof( T ).FullName, typeof( T ).Assembly.FullName ), ex );
                throw;
            }
        }

        /// <summary>
        /// Потокобезопасный
        /// </summary>
        public byte[] GetBytes<T>( T resourcesIndex ) where T : struct
        {
            try
            {
                Type enumType = typeof( T );

                if( !enumType.IsEnum )
                {
                    throw new ArgumentException( "T must be an enumerated type" );
                }

                lock( SyncObj )
                {
                    var path = GetPath( ( Enum )( object )resourcesIndex, enumType );
                    string hashKey = string.Format( "{0}>{1}", enumType.Assembly.FullName, path.AbsolutePath );

                    // Bytes have their own cache, so a resource read both as text and as bytes is
                    // loaded twice.
                    if( bytesHash.ContainsKey( hashKey ) )
                    {
                        return bytesHash[hashKey];
                    }

                    LogDebug( "Получение ресурса типа '{0}' из '{1}'", enumType.FullName, enumType.Assembly.FullName );

                    byte[] result = null;

                    using (Stream stream = enumType.Assembly.GetManifestResourceStream( path.AbsolutePath ))
                    using (var memStream = new MemoryStream())
                    {
                        stream.CopyTo( memStream );
                        stream.Close();
                        result = memStream.ToArray();
                        memStream.Close();                        
                    }

                    bytesHash[ hashKey ] = result;

                    return result;

                }
            }
            catch( Exception ex )
            {
                LogError( string.Format( "Ошибка получения ресурса типа '{0}' из '{1}'", typeof( T ).FullName, typeof( T ).Assembly.FullName ), ex );
                throw;
            }
        }


        public static ResourcePathAttribute GetPath( Enum idx, Type enumType )
        {
            Type resourceType = enumType;

            // The field is looked up by the member's name. A value that is not a single named
            // member, such as a flag combination, finds no field, and GetCustomAttributes then
            // throws NullReferenceException.
            FieldInfo info = resourceType.GetField( idx.ToString() );
            ResourcePathAttribute[] attributes = (ResourcePathAttribute[]) info.GetCustomAttributes( typeof(ResourcePathAttribute), false );

            if( attributes == null || attributes.Length == 0 )
            {
                return null;
            }

            return attributes[ 0 ];
        }

        private void LogDebug( string str, params object[] args )
        {
            if( log.IsDebugEnabled )
                log.DebugFormat( str, args );
        }

        private void LogError( string str, Exception ex )
        {
            if( log.IsErrorEnabled )
                log.Error( str, ex );
        }

        private void LogDebug( string str )
        {
            if( log.IsDebugEnabled )
                log.DebugFormat( str );
        }

        private readonly Dictionary<string, string> hash = new Dictionary<string, string>();
        private readonly Dictionary<string, byte[]> bytesHash = new Dictionary<string, byte[]>();
    }
}
