/*
 * WebBrowser subclass whose only member is an empty parameterless constructor.
 */
using System.Windows.Forms;
using Telsavia;

namespace Telsavia
{
    public class MyBroswer : WebBrowser
    {
        public MyBroswer()
        {
        }
    }
}
