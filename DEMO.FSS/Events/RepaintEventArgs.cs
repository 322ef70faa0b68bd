/*
 * Internal event argument type that carries no data beyond System.EventArgs.
 */
using System;

namespace DEMO.FSS.Events
{
    class RepaintEventArgs : System.EventArgs
    {

    }
}
