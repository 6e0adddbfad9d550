// Stand-in for the framework's System.Runtime.MemoryFailPoint, which Mono leaves unimplemented (its
// constructor throws NotImplementedException). Compiled into the library only off Windows, where it
// takes the place of mscorlib's type. It holds only the members the library calls.
using System;
using System.IO;
using System.Linq;

namespace System.Runtime
{
    /// <summary>
    /// Checks that the memory the system reports as available can hold the megabytes asked for.
    /// </summary>
    internal sealed class MemoryFailPoint : IDisposable
    {
        public MemoryFailPoint(int sizeInMegabytes)
        {
            // The line reads "MemAvailable:   12345678 kB".
            string line = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemAvailable:"));
            long availableKilobytes = long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            if ((long)sizeInMegabytes * 1024 > availableKilobytes)
            {
                throw new InsufficientMemoryException("Only " + availableKilobytes / 1024 + " MB of memory are available; " + sizeInMegabytes + " MB were asked for.");
            }
        }

        public void Dispose()
        {
            // Nothing is reserved, so nothing is released.
        }
    }
}
