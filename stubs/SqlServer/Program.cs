// Stand-in for SQL Server (not the real product): serves TDS on loopback and runs statements in SQLite.
// Usage: SqlServer <port> <file.sql> [more.sql ...]  — loads the scripts, then prints "listening on <port>".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServer <port> <file.sql> [more.sql ...]");
                return 2;
            }
            var db = new Database();
            for (int i = 1; i < args.Length; i++)
            {
                string err;
                lock (db.Lock) err = db.RunScript(File.ReadAllText(args[i]));
                if (err != null) { Console.Error.WriteLine(args[i] + ": " + err); return 1; }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            try { listener.Start(); }
            catch (SocketException e) { Console.Error.WriteLine($"cannot listen on 127.0.0.1:{port}: {e.Message}"); return 1; }
            Console.WriteLine("listening on " + port);
            Console.Out.Flush();
            int spid = 50;
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var session = new Session(client, db, Interlocked.Increment(ref spid));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
