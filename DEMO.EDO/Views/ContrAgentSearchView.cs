/*
 * Builds a search row at the top and an add button below the found partners.
 */
using System.Windows.Forms;
using DEMO.EDO.View;
using DEMO.Infrastructure.Module;

namespace DEMO.EDO.Views
{
    /// <summary>Search in the partner catalogue; "Добавить" adds the current partner found.</summary>
    public class ContrAgentSearchView : GridViewBase
    {
        private TextBox _searchText;

        public ContrAgentSearchView(ContrAgentSearchViewPresenter presenter)
        {
            InitializeComponent(presenter);
            presenter.SetView(this);
        }

        public TextBox searchText
        {
            get { return _searchText; }
        }

        /// <summary>
        /// Найти passes the text as it stands at the click; trimming and case are left to the
        /// catalogue search.
        /// </summary>
        private void InitializeComponent(ContrAgentSearchViewPresenter presenter)
        {
            ViewLayout.ContrAgentColumns(grid);
            _searchText = new TextBox { Width = 300 };
            Controls.Add(ViewLayout.Bar(DockStyle.Top, new Label { Text = "Наименование или ИНН:", AutoSize = true },
                _searchText, ViewLayout.Button("Найти", () => presenter.Search(_searchText.Text))));
            ButtonBar bar = new ButtonBar();
            bar.Add("Добавить", presenter.AddContrAgent);
            Controls.Add(bar);
        }
    }
}
