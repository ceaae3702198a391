using System.Windows.Forms;
using ReaderStandIn;
using WindowsApplication1;

// WinForms under Mono, and ClassSerial's static receive state, take one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalriTor.Tests
{
    /// <summary>
    /// A ClassCommu answered in-process by the reader stand-in's frame handler, with a log box,
    /// as Form1 joins them.
    /// </summary>
    public class Bench
    {
        public readonly Reader Reader = new Reader();
        public readonly ClassCommu Commu = new ClassCommu();
        public readonly RichTextBox Log = new RichTextBox();

        public Bench()
        {
            Commu.SetRawPollingFunction(Reader.Polling);
            Commu.setTextboxLog(Log);
        }
    }
}
