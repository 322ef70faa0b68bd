/*
 * Payload-free event args for refresh and repaint, such as ContrAgentsRefresh published by the
 * module's repaint step, plus InfoContrAgent carrying a user control and a checked flag.
 */
using System;
using DEMO.EDO.View;
using System.Windows.Forms;

namespace DEMO.EDO.Events
{
    public class ContrAgentsRefresh : EventArgs
    {
        public ContrAgentsRefresh()
        {

        }
    }

    public class TreeViewPainterRefresh : EventArgs
    {
        public TreeViewPainterRefresh()
        {

        }
    }


    public class InfoContrAgent : EventArgs
    {
         bool _checked;
         UserControl _control;

      public bool  Checked
        {
            get { return _checked; }
            private set { _checked = value; }
        }

        public UserControl Control
      {
          get { return _control; }
          private set { _control = value; }
      }

        /// <summary>
        /// Both values are set only here; the private setters keep them fixed afterwards.
        /// </summary>
        public InfoContrAgent(UserControl control, bool cheked)
        {
             Checked=cheked;
             Control = control;
         }

    }
}
