using System;
using DEMO.EDO.View;
using System.Windows.Forms;

namespace DEMO.EDO.Events
{
    /// <summary>
    /// Carries no data. It is published on every node selection to tell partner views to reload.
    /// </summary>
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


    /// <summary>
    /// Pairs a partner control with its check state. Both values are set only in the constructor.
    /// </summary>
    public class InfoContrAgent : EventArgs
    {
         bool b;
         UserControl c;

      public bool  Checked
        {
            get { return b; }
            private set { b = value; }
        }

        public UserControl Control
      {
          get { return c; }
          private set { c = value; }
      }

        public InfoContrAgent(UserControl control, bool cheked)
        {
             Checked=cheked;
             Control = control;
         }

    }
}
