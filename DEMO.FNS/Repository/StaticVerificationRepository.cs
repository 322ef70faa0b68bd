/*
 * Fixed in-memory list holding a single verification record, created in the constructor. Both of
 * the record's dates come from DateTime.Now at construction, so they show when the repository was
 * built. GetAll returns the list instance itself.
 */
namespace DEMO.FNS.Repository
{
    using System;
    using System.Collections.Generic;

    using Common;
    using Utility;

    public class StaticVerificationRepository:IStaticRepository<IVerification>
    {
        #region Private Fields
        List<IVerification> _verifRepository;

        #endregion
        #region Constructor
        public StaticVerificationRepository()
        {
            _verifRepository = new List<IVerification>();
            _verifRepository.Add(
                new Verification("Иванов Иван Иванович", "Руководитель", "DC09FD4CA1373DFE4423", DateTime.Now, DateTime.Now, "Открыть"));
        }
        #endregion

        #region IStaticRepository<IVerification> Members

        public IEnumerable<IVerification> GetAll()
        {
            return _verifRepository;
        }

        #endregion
    }
}
