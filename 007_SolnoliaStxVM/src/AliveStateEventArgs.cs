/*
 * Event data holding one flag, IsAlive, set once in the constructor.
 */
using System;

namespace Solnolia.StxVM
{
    public class AliveStateEventArgs : EventArgs
    {
        public AliveStateEventArgs(bool isAlive)
        {
            IsAlive = isAlive;
        }

        public bool IsAlive { get; private set; }
    }
}
