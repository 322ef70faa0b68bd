/*
 * Second wizard page: a list of five request kinds beside a zoomed picture of the chosen kind's
 * form. A list selection casts its index to DocumentType, stores it in the item locator under
 * ParamNames.IonDocType and shows the matching bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using DEMO.FNS.Constans;
using DEMO.Utility;
using DEMO.Infrastructure.Module;

namespace DEMO.FNS.View.ION
{
    using Resources = global::FNS.Properties.Resources;

    /// <summary>
    /// Second step of the ION request wizard: the kind of request, in the order of DocumentType,
    /// with its form. The chosen kind is kept under "fns:IonDocType".
    /// </summary>
    public class Step_2 : UserControl
    {
        private readonly IItemLocator _itemLoc;
        private Bitmap[] _forms;
        private ListBox _kinds;
        private PictureBox _form;

        public Step_2(Step_2_Presenter presenter, IItemLocator itemLoc)
        {
            _itemLoc = itemLoc;
            InitializeComponent(presenter);
            _kinds.SelectedIndexChanged += (sender, e) => SelectKind((DocumentType)_kinds.SelectedIndex);
            // The handler is attached first, so selecting index 0 here already stores the first
            // kind, even if the user never clicks.
            _kinds.SelectedIndex = 0;
        }

        private void SelectKind(DocumentType kind)
        {
            _itemLoc.Add(kind, ParamNames.IonDocType);
            // The list index is cast to DocumentType and back to int, so the list items, _forms
            // and the enum's numbering must keep the same order; index 3 shows the fourth bitmap.
            _form.Image = _forms[(int)kind];
        }

        private void InitializeComponent(Step_2_Presenter presenter)
        {
            _forms = new[]
            {
                Resources.ИОН_О_состоянии_налогов, Resources.ИОН_Выписка_операций, Resources.ИОН_перечень_бух,
                Resources.ИОН_АктСверки, Resources.ИОН_О_исполнениии
            };
            _kinds = new ListBox { Dock = DockStyle.Left, Width = 320, IntegralHeight = false };
            _kinds.Items.AddRange(new object[]
            {
                "Налоговая декларация", "Выписка операций", "Список деклараций, сданных на бумаге", "Акт сверки",
                "Запрос справки об исполнении налогоплательщиком обязанности по уплате налогов"
            });
            _form = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            ButtonBar bar = new ButtonBar();
            bar.Add("Отмена", presenter.CloseView);
            bar.Add("Далее >", presenter.Nextstep);
            Controls.Add(_form);
            Controls.Add(_kinds);
            Controls.Add(bar);
        }
    }
}
