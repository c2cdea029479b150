/*
 * Counts the VELVAZO rows of an SFMContext whose MAINCODE or TAXCODE equals a given number. Each
 * query runs inside DBServiceUtility.DBInvoke with the connection context's SyncObj and the
 * service locator, and the count is judged after the call returns.
 */
using System;
using System.Linq;
using DALDATIX.Core.Common;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.DAL
{
    public class SFMService
    {
        private readonly DBConnectionContext connectionContext;
        private readonly IServiceLocator serviceLocator;

        public SFMService( IServiceLocator serviceLocator, DBConnectionContext connectionContext )
        {
            this.serviceLocator = serviceLocator;
            this.connectionContext = connectionContext;
        }

        public bool IsSFMExistsByBIN( long bin )
        {
            int count = 0;
            DBServiceUtility.DBInvoke<SFMContext>( connectionContext.SyncObj, serviceLocator, (ctx) =>
            {
                count = ctx.VELVAZO.Count( s => s.MAINCODE == bin );
            } );
            // True only for exactly one matching row; no rows or duplicates give false.
            return count == 1;
        }

        public bool CheckBINUnique(long bin)
        {
            int count = 0;
            DBServiceUtility.DBInvoke<SFMContext>( connectionContext.SyncObj, serviceLocator, (ctx) =>
            {
                count = ctx.VELVAZO.Count(s => s.MAINCODE == bin);
            } );
            // Zero rows also counts as unique, so this result differs from IsSFMExistsByBIN when
            // the number is absent.
            return count <= 1;
        }

        public bool CheckTaxCodeUnique(long taxCode)
        {
            int count = 0;
            DBServiceUtility.DBInvoke<SFMContext>( connectionContext.SyncObj, serviceLocator, (ctx) =>
            {
                count = ctx.VELVAZO.Count( s => s.TAXCODE == taxCode );
            } );
            return count <= 1;
        }
    }
}
