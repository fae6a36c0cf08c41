using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Penerjemah's tables are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OSTool.Tests
{
    /// <summary>
    /// Closes every open form on each tick, so that EQU.CEK's message boxes return while the test
    /// goes on, and counts them. Create it on the test's thread, which runs the box's loop.
    /// </summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        public MessageBoxCloser()
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                    Closed++;
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        public int Closed { get; private set; }

        private readonly Timer _timer = new Timer { Interval = 50 };
    }
}
