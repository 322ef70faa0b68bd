/*
 * Holds one history entry, made of an icon, a creation time and a header, behind plain read-write
 * properties with no checks.
 */
using System;
using System.Drawing;

namespace DEMO.FNS.Common
{
    public class DocumentHistory : IDocumentHistory
    {
        Image _icon;
        DateTime _createDate;
        string _header;

        /// <summary>
        /// The values are stored exactly as passed, and null icon or header are accepted.
        /// </summary>
        public DocumentHistory(Image icon, DateTime createDate, string header)
        {
            _icon = icon;
            _createDate = createDate;
            _header = header; 
        }

        public Image icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
            }
        }

        public DateTime createDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                _createDate = value;
            }
        }

        public string header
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
    }
}
