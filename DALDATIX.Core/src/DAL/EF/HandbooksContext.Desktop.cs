/*
 * Queries reference tables through an Entity Framework ObjectContext: analytic codes and types,
 * KATO, error texts and message status descriptions. Each of the three constructors sets the
 * default container name and turns on lazy loading. Each ObjectSet property builds its set on
 * first read and caches it. The query helpers read through those properties, so their SQL runs
 * only at ToList, ToDictionary or SingleOrDefault. The AddTo methods queue new entities by entity
 * set name; nothing is written until SaveChanges is called on the context.
 */
namespace DALDATIX.Core.DAL.EF
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Collections.Generic;
    using DALDATIX.Core.Common.BL.Models;

    #region Заготовка для выделения в отдельный модуль

    public class HandbooksContext : ObjectContext
    {
        /// <summary>
        /// Each backing field stays null until its property is first read. From then on the same
        /// ObjectSet is returned for the life of this context.
        /// </summary>
        private ObjectSet<ANALYTICCODES> _ANALYTICCODES;
        private ObjectSet<ANALYTICTYPES> _ANALYTICTYPES;
        private ObjectSet<ANALYTICTYPES_DATACODES> _ANALYTICTYPES_DATACODES;
        private ObjectSet<ANALYTICTYPES_VERS_DEPEND> _ANALYTICTYPES_VERS_DEPEND;
        private ObjectSet<KATO> _KATO;
        private ObjectSet<ERRORS> _ERRORS;
        private ObjectSet<MESSAGES_LIST_DESCR> _MESSAGES_LIST_DESCR;

        /// <summary>
        /// The enum goes through int to decimal because DOCTYPE is compared as a decimal. For
        /// example, a member with value 3 matches DOCTYPE 3. Only rows whose TABLENAME is
        /// "MESS_OFM" qualify, and an empty list comes back when none match.
        /// </summary>
        public List<MESSAGES_LIST_DESCR> GetWorkStatuses(MessageType mtype)
        {
            return MESSAGES_LIST_DESCR
                .Where(w => w.DOCTYPE == (decimal)((int)mtype) && w.TABLENAME == "MESS_OFM")
                .ToList();
        }
        
        /// <summary>
        /// The dictionary key is ANALYTICCODE cast to long. ToDictionary throws ArgumentException
        /// if two returned rows share a code, and yields an empty dictionary when the type has no
        /// rows.
        /// </summary>
        public Dictionary<long, ANALYTICCODES> GetAnalyticCodes(long analytictype)
        {
            return ANALYTICCODES.Where(c => c.ANALYTICTYPE == analytictype)
                .Select(c => new {key = (long)c.ANALYTICCODE, value = c})
                .ToDictionary(r => r.key, r => r.value);
        }

        /// <summary>
        /// SingleOrDefault returns null when no row matches the type and code pair. It throws
        /// InvalidOperationException if more than one row matches.
        /// </summary>
        public string GetAnalyticName(long analyticType, decimal analyticCode)
        {
            return ANALYTICCODES.Where(c => c.ANALYTICTYPE == analyticType && c.ANALYTICCODE == analyticCode)
                .Select(c => c.NAME).SingleOrDefault();
                
        }

        /// <summary>
        /// Contains on the array is turned into an IN list in SQL. Rows from different types are
        /// keyed only by code, so the same code under two requested types makes ToDictionary throw.
        /// An empty array yields an empty dictionary.
        /// </summary>
        public Dictionary<long, ANALYTICCODES> GetAnalyticCodes(decimal[] analytictype)
        {
           return ANALYTICCODES
               .Where(c => analytictype.Contains(c.ANALYTICTYPE))
               .Select(c => new {key = (long) c.ANALYTICCODE, value = c})
               .ToDictionary(r => r.key, r => r.value);
        }

        /// <summary>
        /// String.Contains on NAME becomes a LIKE match in SQL. The key and duplicate rules of the
        /// single-type overload apply here as well.
        /// </summary>
        public Dictionary<long, ANALYTICCODES> GetAnalyticCodes(long analytictype, string containsAnalitycname)
        {
            return ANALYTICCODES.Where(c => c.ANALYTICTYPE == analytictype && c.NAME.Contains(containsAnalitycname))
                .Select(c => new {key = (long) c.ANALYTICCODE, value = c})
                .ToDictionary(r => r.key, r => r.value);
        }

        /// <summary>
        /// The first Select projects to an anonymous type so the query can run in SQL. AsEnumerable
        /// then moves to memory, where Tuple.Create is called per row. Codes in the list with no
        /// ERRORS row are simply absent from the result.
        /// </summary>
        public List<Tuple<long, string>> GetErrorsDescriptions(List<long> list)
        {
            return ERRORS.Where(e => list.Contains((long)e.ERRORCODE))
                .Select(e=>new {Code = (long)e.ERRORCODE, Description = e.ERRORNAME}).AsEnumerable()
                .Select(x=>Tuple.Create<long, string>(x.Code,x.Description)).ToList();
        }

        /// <summary>
        /// Returns null when no row has this code. Like GetAnalyticName, it throws if the code is
        /// not unique.
        /// </summary>
        public string GetErrorDescription(long errorCode)
        {
            string result = null;
            result=ERRORS.Where(e => e.ERRORCODE == errorCode)
                .Select(e => e.ERRORNAME).SingleOrDefault();
            return result;
        }

        /// <summary>
        /// "name=HandbooksContext" resolves a connection string of that name from the application
        /// configuration. The second argument is the container name that unqualified entity set
        /// names are resolved against.
        /// </summary>
        public HandbooksContext() : base("name=HandbooksContext", "HandbooksContext")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public HandbooksContext(string connectionString) : base(connectionString, "HandbooksContext")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The caller supplies an EntityConnection that has already been built, instead of a
        /// connection string.
        /// </summary>
        public HandbooksContext(EntityConnection connection) : base(connection, "HandbooksContext")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<ANALYTICCODES> ANALYTICCODES
        {
            get
            {
                if (_ANALYTICCODES == null)
                {
                    _ANALYTICCODES = CreateObjectSet<ANALYTICCODES>("ANALYTICCODES");
                }
                return _ANALYTICCODES;
            }
        }

        public ObjectSet<ANALYTICTYPES> ANALYTICTYPES
        {
            get
            {
                if (_ANALYTICTYPES == null)
                {
                    _ANALYTICTYPES = CreateObjectSet<ANALYTICTYPES>("ANALYTICTYPES");
                }
                return _ANALYTICTYPES;
            }
        }

        public ObjectSet<ANALYTICTYPES_DATACODES> ANALYTICTYPES_DATACODES
        {
            get
            {
                if (_ANALYTICTYPES_DATACODES == null)
                {
                    _ANALYTICTYPES_DATACODES = CreateObjectSet<ANALYTICTYPES_DATACODES>("ANALYTICTYPES_DATACODES");
                }
                return _ANALYTICTYPES_DATACODES;
            }
        }

        public ObjectSet<ANALYTICTYPES_VERS_DEPEND> ANALYTICTYPES_VERS_DEPEND
        {
            get
            {
                if (_ANALYTICTYPES_VERS_DEPEND == null)
                {
                    _ANALYTICTYPES_VERS_DEPEND = CreateObjectSet<ANALYTICTYPES_VERS_DEPEND>("ANALYTICTYPES_VERS_DEPEND");
                }
                return _ANALYTICTYPES_VERS_DEPEND;
            }
        }

        public ObjectSet<KATO> KATO
        {
            get
            {
                if (_KATO == null)
                {
                    _KATO = CreateObjectSet<KATO>("KATO");
                }
                return _KATO;
            }
        }

        public ObjectSet<ERRORS> ERRORS
        {
            get
            {
                if (_ERRORS == null)
                {
                    _ERRORS = CreateObjectSet<ERRORS>("ERRORS");
                }
                return _ERRORS;
            }
        }

        public ObjectSet<MESSAGES_LIST_DESCR> MESSAGES_LIST_DESCR
        {
            get
            {
                if (_MESSAGES_LIST_DESCR == null)
                {
                    _MESSAGES_LIST_DESCR = CreateObjectSet<MESSAGES_LIST_DESCR>("MESSAGES_LIST_DESCR");
                }
                return _MESSAGES_LIST_DESCR;
            }
        }

        /// <summary>
        /// AddObject places the entity in the Added state under the named entity set. It is
        /// inserted only when SaveChanges runs on this context.
        /// </summary>
        public void AddToANALYTICCODES(ANALYTICCODES aNALYTICCODES)
        {
            AddObject("ANALYTICCODES", aNALYTICCODES);
        }

        public void AddToANALYTICTYPES(ANALYTICTYPES aNALYTICTYPES)
        {
            AddObject("ANALYTICTYPES", aNALYTICTYPES);
        }

        public void AddToANALYTICTYPES_DATACODES(ANALYTICTYPES_DATACODES aNALYTICTYPES_DATACODES)
        {
            AddObject("ANALYTICTYPES_DATACODES", aNALYTICTYPES_DATACODES);
        }

        public void AddToANALYTICTYPES_VERS_DEPEND(ANALYTICTYPES_VERS_DEPEND aNALYTICTYPES_VERS_DEPEND)
        {
            AddObject("ANALYTICTYPES_VERS_DEPEND", aNALYTICTYPES_VERS_DEPEND);
        }

        public void AddToKATO(KATO kATO)
        {
            AddObject("KATO", kATO);
        }

        public void AddToERRORS(ERRORS eRRORS)
        {
            AddObject("ERRORS", eRRORS);
        }

        public void AddToMESSAGES_LIST_DESCR(MESSAGES_LIST_DESCR mESSAGES_LIST_DESCR)
        {
            AddObject("MESSAGES_LIST_DESCR", mESSAGES_LIST_DESCR);
        }
    }

    #endregion
    
}
