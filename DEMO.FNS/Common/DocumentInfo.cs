/*
 * Holds descriptive data for one document type: type text, header, icon, an integer code, a start
 * date and a file name. The constructor fills it, and read-write properties expose it. The icon
 * bitmap is made transparent in place both when set and on every read.
 */
namespace DEMO.FNS.Common
{
    using System;
    using System.Drawing;

    public class DocumentInfo : IDocumentInfo
    {
        #region Private Fields
        private string _DocType;
        private string _Header;
        private Bitmap _icon;
        private int _knd;
        private DateTime _start;
        private string _name;
        #endregion
        #region Constructor
        public DocumentInfo(string DocType, Bitmap icon, string Header, int knd, DateTime Start, string name)
        {
            _DocType = DocType;
            _icon = icon;
            _Header = Header;
            _knd = knd;
            _start = Start;
            _name = name;
        }
        #endregion

        #region Public Properties
        public string DocType
        {
            get
            {
                return _DocType;
            }
            set
            {
                _DocType = value;
            }
        }

        /// <summary>
        /// Both accessors call MakeTransparent on the stored Bitmap object itself, so a bitmap
        /// shared with other code is altered, and the call repeats on every read. A null icon makes
        /// either accessor throw NullReferenceException. The constructor stores its bitmap without
        /// that call, so a null passed there throws only on the first read.
        /// </summary>
        public Bitmap icon
        {
            get
            {
                _icon.MakeTransparent();
                return _icon;
            }
            set
            {
                _icon = value;
                _icon.MakeTransparent();
            }
        }

        public string Header
        {
            get
            {
                return _Header;
            }
            set
            {
                _Header = value;
            }
        }

        public int knd
        {
            get
            {
                return _knd;
            }
            set
            {
                _knd = value;
            }
        }

        public DateTime start
        {
            get
            {
                return _start;
            }
            set
            {
                _start = value;
            }
        }

        public string name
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
        #endregion
    }
}
