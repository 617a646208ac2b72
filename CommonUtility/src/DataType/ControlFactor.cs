/*
 * Holds a stop flag that starts as true, with every read and write serialized through the public
 * _lock object.
 */
using System.Web;

namespace DataType
{
    public class ControlFactor
    {
        private bool _Stop = true;
        public object _lock = new object();

        public bool IsStop()
        {
            lock (_lock)
            {
                return _Stop;
            }
        }

        public void Stop(bool stop)
        { 
            lock(_lock)
            {
                _Stop=stop;
            }
        }

    }
}
