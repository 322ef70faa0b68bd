/*
 * Two activities walk a selection of documents and, when Run is called, give each document a fixed
 * new State, add a history record through the IHistoryManager taken from the service locator, and
 * build the progress messages that processing exposes. Signing sets "Подписан" and records
 * HistoryType.Signed. Encryption sets "К отправке" and records HistoryType.InCrypted. When the
 * selection is null, Run does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using DEMO.FNS.Common;
using DEMO.FNS.Services;
using DEMO.Utility.Services;

namespace DEMO.FNS.Activity
{
    public class SignedActivity : IActivity
    {
        IEnumerable<IDocument> _docList; // список выбранных документов
        IHistoryManager _hisSer;
        /// <summary>
        /// Rebuilt on every Run: a count line, one line per document, then a closing line.
        /// </summary>
        List<string> _processActivity;

        public SignedActivity(IEnumerable<IDocument> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocument>();
            _docList = docList;
            // The history manager is resolved once, here, so the locator must already provide
            // IHistoryManager when the activity is constructed.
            _hisSer = serLoc.GetService<IHistoryManager>();
        }

        public void Run()
        {
            if (_docList != null)
            {
                // The count comes from copying the sequence into a new list, so the selection is
                // enumerated twice. With three documents this gives "Подписывается документов: 3",
                // three per-document lines and the closing line, five messages in all.
                _processActivity = new List<string>() { String.Format("Подписывается документов: {0}", new List<IDocument>(_docList).Count) };
                foreach (IDocument doc in _docList)
                {
                    _processActivity.Add(String.Format("Подписывается документ: {0}", doc.Name));
                    doc.State = "Подписан";
                    // The record is added after State changes, so the history manager sees the
                    // document already signed.
                    _hisSer.AddRecord(doc, HistoryType.Signed);
                }
                _processActivity.Add("Подпись завершена");
            }
        }

        public IEnumerable<string> processing // реализует свойство интерфейса IActivity
        {
            get
            {
                // Returns the list built by the latest Run; it stays null until Run has processed
                // a non-null selection.
                return _processActivity;
            }
        }
    }

    public class EncryptionActivity : IActivity
    {
        IEnumerable<IDocument> _docList; // список выбранных документов
        IHistoryManager _hisSer;
        List<string> _processActivity;

        public EncryptionActivity(IEnumerable<IDocument> docList, IServiceLocator serLoc)
        {
            _docList = new List<IDocument>();
            _docList = docList;
            _hisSer = serLoc.GetService<IHistoryManager>();
        }

        public void Run()
        {
            if (_docList != null)
            {
                _processActivity = new List<string>() { String.Format("Шифрование документов: {0}", new List<IDocument>(_docList).Count) };
                foreach (IDocument doc in _docList)
                {
                    _processActivity.Add(String.Format("Шифруется документ: {0}", doc.Name));
                    // "К отправке" is not "Принят", so SendActivity counts these documents as not
                    // yet accepted and sends them.
                    doc.State = "К отправке";
                    _hisSer.AddRecord(doc, HistoryType.InCrypted);
                }
                _processActivity.Add("Шифрование завершено");
            }
        }

        public IEnumerable<string> processing // реализует свойство интерфейса IActivity
        {
            get
            {
                return _processActivity;
            }
        }
    }
}
