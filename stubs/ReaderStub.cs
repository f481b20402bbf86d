// Stand-in for the card reader, which these machines lack. socat links a serial port path that
// Mono lists to a pseudo-terminal and hands the other end to this program through its standard
// streams; this program answers frmMain's frames there and keeps its format between the program's
// opens and closes. It prints "ready" once the port exists and stops, taking the link with it,
// when its own standard input closes (Ctrl-D) or on Ctrl-C.
// Usage: mono ReaderStub.exe [--port /dev/ttyUSB0] [--format 26] [--refuse 56,64] [--firmware firmware.bin]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace WiegandSetting.Stubs
{
    static class ReaderStub
    {
        static readonly byte[] Formats = { 26, 32, 132, 34, 40, 56, 64 };

        static Stream fromPort;
        static Stream toPort;

        static int Main(string[] args)
        {
            string port = "/dev/ttyUSB0";
            string firmware = "firmware.bin";
            byte format = 26;
            List<byte> refused = new List<byte>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = args[i + 1]; break;
                    case "--format": format = byte.Parse(args[i + 1]); break;
                    case "--refuse": refused.AddRange(Array.ConvertAll(args[i + 1].Split(','), byte.Parse)); break;
                    case "--firmware": firmware = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }

            ProcessStartInfo info = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " STDIO");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process socat = Process.Start(info);
            fromPort = socat.StandardOutput.BaseStream;
            toPort = socat.StandardInput.BaseStream;
            for (int i = 0; i < 50 && !File.Exists(port); i++)
            {
                Thread.Sleep(100);
            }
            if (!File.Exists(port))
            {
                Console.Error.WriteLine("socat did not link " + port);
                return 1;
            }

            // socat ends once its input closes, and then so does the loop below.
            Thread stop = new Thread(() =>
            {
                Console.In.ReadToEnd();
                toPort.Close();
            });
            stop.IsBackground = true;
            stop.Start();
            Console.WriteLine("ready");

            try
            {
                Answer(format, refused, firmware);
            }
            catch (EndOfStreamException)
            {
            }
            socat.WaitForExit();
            return 0;
        }

        static void Answer(byte format, List<byte> refused, string firmware)
        {
            MemoryStream image = new MemoryStream();
            int previous = -1;
            while (true)
            {
                int b = Next();
                if (!(previous == 0x55 && b == 0x55))
                {
                    previous = b;
                    continue;
                }
                previous = -1;

                // A frame is 55 55, a command byte, its data and the low byte of the sum of all
                // bytes before it.
                List<byte> frame = new List<byte> { 0x55, 0x55, Next() };
                byte command = frame[2];
                int length = command == 0x02 ? 1 : command == 0xF1 ? Next() : 0;
                if (command == 0xF1)
                {
                    frame.Add((byte)length);
                }
                for (int i = 0; i < length; i++)
                {
                    frame.Add(Next());
                }
                bool sumRight = Next() == Sum(frame);

                if (command == 0x02)
                {
                    Reply(0xAA, 0xAA, 0x02, 0x80, 0x00);
                }
                else if (command == 0x00)
                {
                    Reply(0xAA, 0x00, format);
                }
                else if (command == 0xF1)
                {
                    if (sumRight)
                    {
                        image.Write(frame.ToArray(), 4, length);
                    }
                    Reply(0xAA, 0x00, (byte)(sumRight ? 0xF1 : 0xEE));
                }
                else if (command == 0xF2)
                {
                    File.WriteAllBytes(firmware, image.ToArray());
                    image.SetLength(0);
                    Reply(0xAA, 0x00, 0xF2);
                }
                else
                {
                    if (sumRight && Array.IndexOf(Formats, command) >= 0 && !refused.Contains(command))
                    {
                        format = command;
                    }
                    Reply(0xAA, 0x00, format);
                }
            }
        }

        static byte Next()
        {
            int b = fromPort.ReadByte();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }
            return (byte)b;
        }

        static byte Sum(IEnumerable<byte> bytes)
        {
            byte sum = 0;
            foreach (byte b in bytes)
            {
                sum += b;
            }
            return sum;
        }

        static void Reply(params byte[] body)
        {
            List<byte> reply = new List<byte>(body);
            reply.Add(Sum(body));
            toPort.Write(reply.ToArray(), 0, reply.Count);
            toPort.Flush();
        }
    }
}
