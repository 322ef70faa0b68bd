/*
 * Holds one document: its header, creation and start dates, status, state, type name, history and
 * exchange transactions. The constructor leaves DateStart null and starts an empty history. The
 * exchange list is stored as the caller's own reference, without a copy.
 */
using System;
using System.Collections.Generic;

namespace DEMO.FNS.Common
{
    public class Document : IDocument
    {
        string _header; // Тема - тема документа, совпадает с темой сообщения IDocumentTransaction
        DateTime _dateCreate; // Дата создания документа
        DateTime? _dateStart; // Дата последней транзакции (отправки, приема)
        string _status; // Текущий статус документа - определяет секцию, например, 'Исходящие'
        string _state; // Состояние документа: 'Черновик','Подписан', 'К отправке', 'Принят', 'Завершен'
        List<IDocumentHistory> _docHistory;
        List<IDocumentTransaction> _docExch; // это история прохождения документа - список электронных документов обмена
        string _name; // Тип документа: 'Обращение налогоплательщика', 'Запрос налогоплательщика', 'Запрос ННП', 'Запрос об ЭВЗ', 'Уведомление о выставлении'

        public Document(string header, DateTime dateCreate, string status, string state, string name, List<IDocumentTransaction> docExch)
        {
            _header = header;
            _dateCreate = dateCreate;
            _dateStart = null;
            _status = status;
            _state = state;
            _name = name;
            // The caller's list is kept by reference, so changes the activities make to its
            // transactions are seen through this document.
            _docExch = docExch;

            _docHistory = new List<IDocumentHistory>();
        }

        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        public DateTime DateCreate
        {
            get
            {
                return _dateCreate;
            }
            set
            {
                _dateCreate = value;
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// The activities move this value through "Подписан", "К отправке", "Принят" and
        /// "Завершен".
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public List<IDocumentHistory> History
        {
            get
            {
                return _docHistory;
            }
            set
            {
                _docHistory = value;
            }
        }

        /// <summary>
        /// The send and receive activities read the element at Count - 1, so for them this list
        /// must not be empty.
        /// </summary>
        public List<IDocumentTransaction> DocumentExchange
        {
            get
            {
                return _docExch;
            }
            set
            {
                _docExch = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Nullable, because a draft has not been sent yet.
        /// </summary>
        public DateTime? DateStart
        {
            get
            {
                return _dateStart;
            }
            set
            {
                _dateStart = value;
            }
        }
    }
}
