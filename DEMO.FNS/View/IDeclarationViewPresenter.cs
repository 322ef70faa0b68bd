namespace DEMO.FNS.View
{
    /// <summary>
    /// Представление декларации
    /// </summary>
    public interface IDeclarationViewPresenter <T>
    {
        /// <summary>
        /// Добавить View
        /// </summary>
        void SetView(T view);

        /// <summary>
        /// Закрыть View
        /// </summary>
        void CloseView();

        /// <summary>
        /// вывести файл
        /// </summary>
        void ShowFile();

        /// <summary>
        /// вывести титульный лист
        /// </summary>
        void ShowTitle();

        /// <summary>
        /// вывести раздел 1
        /// </summary>
        void ShowRazdel1();

        /// <summary>
        /// вывести раздел 2
        /// </summary>
        void ShowRazdel2();

        /// <summary>
        /// вывести раздел 3
        /// </summary>
        void ShowRazdel3();
    }
}
