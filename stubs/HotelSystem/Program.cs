// Starts the stand-in hotel system: HotelSystem.exe PORT [GUEST_FILE]
using System;
using System.Threading;

namespace HotelSystemStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var hotelSystem = new HotelSystem(int.Parse(args[0]), args.Length > 1 ? args[1] : null) { Log = Console.Out };
            hotelSystem.Start();
            Console.WriteLine($"Hotel system stand-in listening on 127.0.0.1:{hotelSystem.Port}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
