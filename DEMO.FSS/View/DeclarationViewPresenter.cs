/*
 * Presenter for a declaration view. SetView stores the view and shows the title image, and the
 * ShowRazdel methods swap the picture box image for a section. CloseView builds a fixed document
 * exchange with one pack and three transactions, using the icons prepared by the constructor. It
 * adds the document to the repository from the service locator, stores it under
 * "fss:SelectedDocument" and closes the active view through IShowService.
 */
using System;
using System.Collections.Generic;
using DEMO.Utility.Services;
using DEMO.Utility;
using System.Drawing;
using DEMO.FSS.Repository;
using DEMO.FSS.Common;
using DEMO.Resources.Properties;

namespace DEMO.FSS.View
{
    public class DeclarationViewPresenter : IDeclarationViewPresenter<IDeclarationView>
    {
        IDocumentExchange _doc;
        IDeclarationView _view;
        IServiceLocator _serLoc;
        IShowService _showSer;
        IFSSDocumentRepository _repository;
        string docName;
        IItemLocator _itemLoc;
        List<IDocumentPack> _docPack;
        List<IDocumentTransaction> _docTrans;

        public DeclarationViewPresenter (IServiceLocator serLoc, IItemLocator itemLoc)
	    {
            _serLoc = serLoc;
            _itemLoc = itemLoc;
            // The icons are loaded here, so the transactions built in CloseView never get null
            // bitmaps.
            bitmapCreate();
	    }

        Bitmap _paymentIcon;
        Bitmap _sendConfirmationIcon;
        Bitmap _receiptProtocolIcon;

        /// <summary>
        /// Every Show method dereferences _view, so SetView has to run before any of them.
        /// </summary>
        public void SetView(IDeclarationView view)
        {
            _view = view;
            ShowTitle();
        }

        public void ShowTitle()
        {
            _view.pictureBox.Image = Resource.Расчет_ФСС;
        }

        public void ShowRazdel1()
        {
            _view.pictureBox.Image = Resource.Расчет_ФСсС_раздел1;
        }

        public void ShowRazdel2()
        {
            _view.pictureBox.Image = Resource.РасчетФСС_раздел2;
        }

        public void ShowRazdel3()
        {
            
        }

        public void ShowRazdel4()
        {
            
        }

        public void ShowRazdel5()
        {
            
        }

        public void ShowRazdel6()
        {
            
        }

        public void ShowRazdel7()
        {
            
        }

        /// <summary>
        /// Each call builds new lists and a new DocumentExchange, so calling it twice adds two
        /// separate documents to the repository.
        /// </summary>
        public void CloseView()
	    {
            _docPack = new List<IDocumentPack>();
            _docPack.Add(new DocumentPack("Расчет Форма-4 ФСС РФ", "Непроверен", "0e043fu39dj3d923kd90234.bin", "Черновик"));

            _docTrans = new List<IDocumentTransaction>();
            _docTrans.Add(new DocumentTransaction(_paymentIcon, "Расчет", DateTime.Now, "Успешно", "Отправлено", "Отправлено"));
            // Only the first transaction gets a timestamp. This one and the next pass null for the
            // date.
            _docTrans.Add(new DocumentTransaction(_sendConfirmationIcon, "Подтверждение отправки", null, "Успешно", "Ожидание", "Получено"));
            _docTrans.Add(new DocumentTransaction(_receiptProtocolIcon, "Протокол с квитанцией от ФСС", null, "Успешно", "Ожидание", "Получено"));
            _doc = new DocumentExchange("2014", "За 9 месяцев", DateTime.Now, DateTime.Now, DateTime.Now, "Черновик", "Непроверен", _docTrans, _docPack);
	        _repository = _serLoc.GetService<IFSSDocumentRepository>();
	        _repository.Add(_doc);
            // This key is the same one DocumentViewPresenter.OnSelectedDocument uses, so this
            // document takes the selected-document slot.
            _itemLoc.Add(_doc, "fss:SelectedDocument");
            _showSer = _serLoc.GetService<IShowService>();
            // The view is closed only after the document has been stored in both the repository
            // and the item locator.
            _showSer.CloseActive();
	    }

        /// <summary>
        /// MakeTransparent is called on the bitmaps taken from Resource, with no colour given, so
        /// it uses the default transparent colour.
        /// </summary>
        void bitmapCreate()
        {
            _paymentIcon = Resource.GniSend;
            _paymentIcon.MakeTransparent();
            _sendConfirmationIcon = Resource.GniRest;
            _sendConfirmationIcon.MakeTransparent();
            _receiptProtocolIcon = Resource.GniRest;
            _receiptProtocolIcon.MakeTransparent();
        }
    }
}
