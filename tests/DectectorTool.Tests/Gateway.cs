using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace DectectorTool.Tests
{
    /// <summary>The detector gateway stand-in (stubs/DetectorGateway) run as its own process on a free port.</summary>
    internal sealed class Gateway : IDisposable
    {
        public readonly int Port;
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public Gateway()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DetectorGateway.exe");
            process = Process.Start(new ProcessStartInfo("mono", exe + " " + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            process.OutputDataReceived += (sender, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor("listening");
        }

        public bool Saw(string text)
        {
            lock (lines)
                return lines.Any(line => line.Contains(text));
        }

        public void WaitFor(string text)
        {
            App.Wait(() => Saw(text));
            lock (lines)
                Assert.Contains(lines, line => line.Contains(text));
        }

        /// <summary>A line on the stand-in's input: "ID REG VALUE" sets a register and reports it unasked.</summary>
        public void Report(string line)
        {
            process.StandardInput.WriteLine(line);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
