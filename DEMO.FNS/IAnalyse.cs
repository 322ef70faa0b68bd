/*
 * Declares an empty analysis marker and a presenter contract with close and not-implemented calls.
 */
namespace DEMO.FNS
{
    /// <summary>Результаты анализа документа.</summary>
    public interface IAnalyse
    {
    }

    public interface IAnalysePresenter<T>
    {
        void CloseView();
        void NotImplement();
    }
}
