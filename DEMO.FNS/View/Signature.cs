/*
 * Certificate grid showing owner, details, thumbprint, validity dates and key, with a bar whose
 * buttons call CloseView and SignedDocument.
 */
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View
{
    /// <summary>The certificates to sign with; "Подписать" runs the prepared signing.</summary>
    public class Signature : GridViewBase, ISignature
    {
        public Signature(ISignaturePresenter<ISignature> presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        private void InitializeComponent(ISignaturePresenter<ISignature> presenter)
        {
            GridColumns.Bind(grid, "subject", "Владелец", "credentials", "Сведения", "prints", "Отпечаток",
                "createDate", "Действует с", "endDate", "Действует по", "open", "Ключ");
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            bar.Add("Подписать", presenter.SignedDocument);
            Controls.Add(bar);
        }
    }
}
