using System;
using System.Data;
using System.Data.Objects;
using System.Linq;
using Oracle.DataAccess.Client;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.DAL.EF
{
    public static class ObjectContextExtension
    {
        /// <summary>
        /// Проверяет открыто ли соединение для данного контекста. Если соединение закрыто, то открывает его и возвращает false. Если соединение открыто, то возвращает true.
        /// </summary>
        public static bool EnsureOpenConnection<T>(this T ctx) where T : ObjectContext
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");
            // Only the Closed state triggers Open. Any other state, including Broken, returns true
            // without reopening.
            if (ctx.Connection.State == ConnectionState.Closed)
            {
                ctx.Connection.Open();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверяет открыто ли соединение для данного контекста. Если соединение закрыто, то открывает его и возвращает false. Если соединение открыто, то возвращает true.
        /// </summary>
        public static bool EnsureOpenConnection(this IDbConnection ctx)
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");
            if (ctx.State == ConnectionState.Closed)
            {
                ctx.Open();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the database server's clock, not the client's. The connection is closed
        /// afterwards only if this call opened it.
        /// </summary>
        public static DateTime GetSysDate<T>(this T ctx) where T : ObjectContext
        {
            bool previousState = ctx.EnsureOpenConnection();
            // 'DD.MM.YYYY HH24:MI:SS' produces 19 characters, which fits within Size 20.
            var dateParam = new OracleParameter("date", OracleDbType.Varchar2, ParameterDirection.Output) {Size = 20};
            ctx.ExecuteStoreCommand(@"begin select TO_CHAR(sysdate, 'DD.MM.YYYY HH24:MI:SS') into :date from dual; end;", dateParam);
            DateTime date = OracleParameterConvertUtils.ToDate(dateParam).Value;
            if (!previousState)
            {
                ctx.Connection.Close();
            }
            return date;
        }

        /// <summary>
        /// Deleted and modified entities are reloaded from the store, and their local values are
        /// discarded. Added entities have no stored row, so they are detached instead.
        /// </summary>
        public static void UndoChanges<T>(this T ctx) where T : ObjectContext
        {
            var deletedAndModified =
                ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Deleted | EntityState.Modified).Select(
                    e => e.Entity);
            ctx.Refresh(RefreshMode.StoreWins, deletedAndModified);

            var addedObjects = ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Select(e => e.Entity);
            foreach (var addedObject in addedObjects)
            {
                ctx.Detach(addedObject);
            }
        }
    }
}
