// Stand-in for the TCP gateway module and the NV4550BX detectors behind it (no device here).
// It listens on 127.0.0.1 at the port given (default 8886), sends the gateway's SN on each
// connection, keeps the registers of bus IDs 0-255 and answers the tool's reads and writes.
// Each line "ID REG VALUE" on standard input (REG in hex, e.g. "7 12 1") sets a register and
// reports it unasked. Every frame received and sent is printed in hex.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DetectorGateway
{
    internal static class Program
    {
        private static readonly object locker = new object();
        private static readonly int[][] registers = new int[256][];
        private static readonly List<NetworkStream> clients = new List<NetworkStream>();

        private static void Main(string[] args)
        {
            for (int id = 0; id < 256; id++)
            {
                registers[id] = Defaults();
            }
            int port = args.Length > 0 ? int.Parse(args[0]) : 8886;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 3)
                {
                    continue;
                }
                int id = int.Parse(parts[0]);
                int reg = Convert.ToInt32(parts[1], 16);
                lock (locker)
                {
                    registers[id][reg] = int.Parse(parts[2]);
                    Report(id, 0x03, reg, registers[id][reg]);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }

        private static int[] Defaults()
        {
            int[] regs = new int[256];
            regs[0x67] = 30;    // 延时
            regs[0x68] = 300;   // 照度阈值
            regs[0x70] = 4;     // 灵敏度
            regs[0x6b] = 1;     // 光感启用
            regs[0x14] = 120;   // 照度
            regs[0x16] = 2500;  // 温度 x100
            return regs;
        }

        private static void Accept(TcpListener listener)
        {
            while (true)
            {
                NetworkStream stream = listener.AcceptTcpClient().GetStream();
                lock (locker)
                {
                    clients.Add(stream);
                    Send(stream, Encoding.ASCII.GetBytes("\r\n+OK=NV45500001\r\n"));
                }
                new Thread(() => Serve(stream)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(NetworkStream stream)
        {
            byte[] frame = new byte[11];
            try
            {
                while (true)
                {
                    for (int n = 0; n < frame.Length;)
                    {
                        int read = stream.Read(frame, n, frame.Length - n);
                        if (read == 0)
                        {
                            return;
                        }
                        n += read;
                    }
                    lock (locker)
                    {
                        Console.WriteLine("recv " + Hex(frame));
                        Answer(frame);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (locker)
                {
                    clients.Remove(stream);
                }
            }
        }

        private static void Answer(byte[] frame)
        {
            int id = frame[3], op = frame[4], reg = frame[6], value = frame[7] * 256 + frame[8];
            if (frame[0] != 0x55 || frame[1] != 0xca || (op != 0x03 && op != 0x06))
            {
                return;
            }
            if (op == 0x06 && reg == 0x01)
            {
                int[] moved = registers[id];
                registers[id] = Defaults();
                registers[value & 0xff] = moved;
                Report(value & 0xff, op, reg, 0xfeef);
                return;
            }
            if (op == 0x06 && reg == 0xaa && value == 0xa55a)
            {
                registers[id] = Defaults();
                Report(id, op, reg, 0x5aa5);
                return;
            }
            if (op == 0x06)
            {
                registers[id][reg] = value;
            }
            Report(id, op, reg, registers[id][reg]);
        }

        private static void Report(int id, int op, int reg, int value)
        {
            byte[] frame = { 0x55, 0xac, 0x08, (byte)id, (byte)op, 0x00, (byte)reg, (byte)(value >> 8), (byte)value, 0xa5, 0xb6 };
            foreach (NetworkStream stream in clients.ToArray())
            {
                Send(stream, frame);
            }
        }

        private static void Send(NetworkStream stream, byte[] data)
        {
            try
            {
                stream.Write(data, 0, data.Length);
                Console.WriteLine("send " + Hex(data));
            }
            catch (Exception)
            {
                clients.Remove(stream);
            }
        }

        private static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", " ");
        }
    }
}
