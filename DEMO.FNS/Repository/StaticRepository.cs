/*
 * Fixed, in-memory catalog of three document-type descriptions, built in the constructor and
 * returned whole by GetAll; no code here adds or removes entries afterwards.
 */
namespace DEMO.FNS.Repository
{
    using System.Collections.Generic;
    using System.Drawing;

    using Common;
    using Resources.Properties;
    using Utility;

    public class StaticRepository : IStaticRepository<IDocumentInfo>
    {
        #region Private Fields
            /// <summary>
            /// GetAll returns this list instance itself, so a caller that casts it back to List can
            /// change the catalog for every later caller.
            /// </summary>
            List<IDocumentInfo> _docRepository;
        #endregion
        #region Constructor

        public StaticRepository()
        {
            _docRepository = new List<IDocumentInfo>();

            // Each entry wraps the icon resource in its own new Bitmap, so DocumentInfo's in-place
            // MakeTransparent calls alter that copy only. The file-name argument keeps its
            // surrounding single quotes as part of the string, and all three entries share the
            // same start date.
            _docRepository.Add(
                new DocumentInfo(
                "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих\r\n" +
            "\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)",
                new Bitmap(Resource.TaxXml16x16),
                "Единая(упрощенная) налоговая декларация",
                1151085, new System.DateTime(2007, 1, 1),
                "\'NO_EDUPR_4613_4613_4613005140461301001_20131127_1E7E565F-7C88-457B-A0A3-B266FEADC472.xml\'"));
            _docRepository.Add(
                new DocumentInfo(
                "Налоговый расчет по авансовому платежу по налогу на имущество организаций",
                new Bitmap(Resource.TaxXml16x16),
                "Налоговая декларация на добавленную стоимость",
                1152028, new System.DateTime(2007, 1, 1),
                "\'NO_IMUR_4613_4613_4613005140461301001_20131127_6ED07F25-05DF-4833-9ED6-0126B421FF9D.xml\'"));
            _docRepository.Add(
                new DocumentInfo(
                "Налоговая декларация на добавленную стоимость", 
                new Bitmap(Resource.TaxXml16x16),
                "Налоговый расчет по авансовому платежу по налогу на имущество организаций",
                1151001, new System.DateTime(2007, 1, 1),
                "\'NO_NDS_4613_4613_4613005140461301001_20131127_5EED6D0D-F1F4-436C-8492-23A6BF3C0713.xml\'"));
        }
        #endregion
        #region IRepository<IDocumentInfo> Members

        public IEnumerable<IDocumentInfo> GetAll()
        {
            return _docRepository;
        }
        #endregion
    }
}
