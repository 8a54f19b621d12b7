using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace UIFramework.Tests
{
    /// <summary>
    /// Captures what the host stand-ins write to standard output.
    /// </summary>
    sealed class HostOutput : IDisposable
    {
        readonly TextWriter m_original = Console.Out;
        readonly StringWriter m_output = new StringWriter();

        public HostOutput()
        {
            Console.SetOut(m_output);
        }

        public string Text
        {
            get
            {
                // Console.Out is the synchronized writer around m_output, which locks on itself.
                lock (Console.Out)
                {
                    return m_output.ToString();
                }
            }
        }

        public static bool WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20))
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        public void Dispose()
        {
            Console.SetOut(m_original);
        }
    }
}
