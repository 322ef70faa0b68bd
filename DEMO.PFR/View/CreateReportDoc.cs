using System.Windows.Forms;

namespace DEMO.PFR.View
{
    /// <summary>Выбор шаблона отчетного документа.</summary>
    public class CreateReportDoc : GridStepView
    {
        public CreateReportDoc(ICreateReportDocPresenter presenter)
        {
            // The presenter puts the icon into the first cell of each row.
            grid.Columns.Add(new DataGridViewImageColumn { HeaderText = "", Width = 24, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            grid.RowPrePaint += (sender, e) => presenter.GetImage(e);
            AddButton("Отмена", presenter.CloseView);
            AddButton("OK", presenter.DocumentView);
            presenter.SetView(this);
        }
    }
}
