/*
 * Declares the view and presenter contracts of the FSS module. View interfaces expose the
 * workspaces and controls a presenter fills. Presenter interfaces pair SetView with the actions
 * that the view's buttons call.
 */
using System.Drawing;
using System.Windows.Forms;
using CompositeUI;
using DEMO.FSS.Common;

namespace DEMO.FSS.View
{
    /// <summary>Мастер создания обмена: шаги показываются в contentSpace.</summary>
    public interface ICreateMaster
    {
        IWorkspace contentSpace { get; }
    }

    public interface ICreateStepSignPresenter
    {
        /// <summary>
        /// Takes the concrete CreateStepSign rather than an interface.
        /// </summary>
        void SetView(CreateStepSign view);
        /// <summary>
        /// CreateStepSign passes this method, CreateAndSignDocument, CreateAndSendDocument and
        /// CloseAndRemove to SignStepViewBase as its button callbacks.
        /// </summary>
        void CreateDocument();
        void CreateAndSignDocument();
        void CreateAndSendDocument();
        void NotImplemented();
        void CloseAndRemove();
    }

    /// <summary>Страницы расчета Форма-4.</summary>
    public interface IDeclarationView
    {
        PictureBox pictureBox { get; }
    }

    public interface IDeclarationViewPresenter<T>
    {
        /// <summary>
        /// DeclarationView wires ShowTitle through ShowRazdel7 to its section buttons and CloseView
        /// to "Сохранить".
        /// </summary>
        void SetView(T view);
        void ShowTitle();
        void ShowRazdel1();
        void ShowRazdel2();
        void ShowRazdel3();
        void ShowRazdel4();
        void ShowRazdel5();
        void ShowRazdel6();
        void ShowRazdel7();
        void CloseView();
    }

    public interface IDocumentViewPresenter<T>
    {
        void SetView(T view);
        Image SelectImageToDocument();
        void OnSelectedDocument(IDocumentExchange doc);
    }

    /// <summary>Сведения о выбранном обмене: сообщения (exchange) и пакеты (docx).</summary>
    public interface ITabDocExSpace
    {
        IWorkspace exchange { get; }
        IWorkspace docx { get; }
        Label header { get; }
        Label state { get; }
    }

    public interface IReportView
    {
        TextBox box { get; }
        /// <summary>
        /// ReportView hands CloseView, TimerTick and StartTimer to ReportViewBase; the presenter
        /// reaches the timer and the box through this interface.
        /// </summary>
        Timer timer { get; }
        Button close { get; }
        PictureBox image { get; }
    }

    public interface IReportPresenter
    {
        void SetView(IReportView view);
        void CloseView();
        void TimerTick();
        void StartTimer();
    }
}
