// Stand-in for JustinIO.CommPort, the Win32 serial port class the program was built with.
// Written for this project from its callers (AppMain.barButtonItemOpenPort_ItemClick and
// ReceiveMessage): it has only the members they use and talks to the port through libc (open,
// termios, read), because Mono's SerialPort can't open a pseudo-terminal. Linux (glibc) only.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace JustinIO
{
    public class CommPort
    {
        private const int O_RDWR = 0x2;
        private const int O_NOCTTY = 0x100;
        private const int TCSANOW = 0;
        private const int EINTR = 4;
        private const int EAGAIN = 11;

        // struct termios in glibc: c_cflag is the uint at offset 8, c_cc starts at offset 17.
        private const int CflagOffset = 8;
        private const int CcOffset = 17;
        private const int VTIME = 5;
        private const int VMIN = 6;
        private const uint CSIZE = 0x30;
        private const uint CSTOPB = 0x40;
        private const uint CREAD = 0x80;
        private const uint PARENB = 0x100;
        private const uint PARODD = 0x200;
        private const uint CLOCAL = 0x800;

        // One opened port. Close marks it closed and the last Read still waiting on it closes
        // the descriptor, so a Read never runs on a closed or reused descriptor.
        private class Handle
        {
            public int Fd;
            public int Readers;
            public bool Closed;
        }

        private readonly object sync = new object();
        private Handle handle;

        public string PortName { get; set; } = "";

        public int BaudRate { get; set; } = 9600;

        /// <summary>5 to 8.</summary>
        public byte DataBits { get; set; } = 8;

        /// <summary>0 = one, 1 = one and a half, 2 = two.</summary>
        public byte StopBits { get; set; }

        /// <summary>0 = none, 1 = odd, 2 = even.</summary>
        public byte Parity { get; set; }

        /// <summary>
        /// How long a Read waits for data, in milliseconds; taken at Open, in tenths of a second
        /// from 0.1 to 25.5 seconds.
        /// </summary>
        public int ReadTimeout { get; set; } = 1000;

        public bool Opened
        {
            get
            {
                lock (sync)
                {
                    return handle != null;
                }
            }
        }

        public bool IsOpen
        {
            get { return Opened; }
        }

        /// <summary>
        /// Opens PortName with the settings above; throws with the system's reason when it can't.
        /// </summary>
        public void Open()
        {
            uint speed = SpeedCode(BaudRate);
            uint cflag = SizeBits(DataBits) | CREAD | CLOCAL;
            switch (StopBits)
            {
                case 0:
                    break;
                case 1:
                case 2:
                    cflag |= CSTOPB;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("StopBits", StopBits, "StopBits must be 0, 1 or 2.");
            }
            switch (Parity)
            {
                case 0:
                    break;
                case 1:
                    cflag |= PARENB | PARODD;
                    break;
                case 2:
                    cflag |= PARENB;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Parity", Parity, "Parity must be 0, 1 or 2.");
            }
            int tenths = Math.Max(1, Math.Min(255, (ReadTimeout + 99) / 100));

            lock (sync)
            {
                if (handle != null)
                {
                    throw new InvalidOperationException(PortName + " is already open.");
                }
                int fd = open(PortName, O_RDWR | O_NOCTTY);
                if (fd < 0)
                {
                    throw new IOException(ErrorText(Marshal.GetLastWin32Error()));
                }
                byte[] tio = new byte[64];
                if (tcgetattr(fd, tio) != 0)
                {
                    throw CloseAfterError(fd);
                }
                cfmakeraw(tio);
                cfsetspeed(tio, speed);
                uint flags = BitConverter.ToUInt32(tio, CflagOffset);
                flags &= ~(CSIZE | CSTOPB | PARENB | PARODD);
                Array.Copy(BitConverter.GetBytes(flags | cflag), 0, tio, CflagOffset, 4);
                tio[CcOffset + VTIME] = (byte)tenths;
                tio[CcOffset + VMIN] = 0;
                if (tcsetattr(fd, TCSANOW, tio) != 0)
                {
                    throw CloseAfterError(fd);
                }
                handle = new Handle { Fd = fd };
            }
        }

        /// <summary>
        /// Closes the port. A Read waiting on another thread returns an empty array within
        /// ReadTimeout and closes the descriptor then.
        /// </summary>
        public void Close()
        {
            lock (sync)
            {
                if (handle == null)
                {
                    return;
                }
                handle.Closed = true;
                if (handle.Readers == 0)
                {
                    close(handle.Fd);
                }
                handle = null;
            }
        }

        /// <summary>
        /// Returns up to count bytes: what arrived within ReadTimeout, an empty array when nothing
        /// did or when the port is (or gets) closed.
        /// </summary>
        public byte[] Read(int count)
        {
            Handle h;
            lock (sync)
            {
                h = handle;
                if (h == null || count <= 0)
                {
                    return new byte[0];
                }
                h.Readers++;
            }
            byte[] buffer = new byte[count];
            long got = read(h.Fd, buffer, new IntPtr(count)).ToInt64();
            int error = Marshal.GetLastWin32Error();
            lock (sync)
            {
                h.Readers--;
                if (h.Closed)
                {
                    if (h.Readers == 0)
                    {
                        close(h.Fd);
                    }
                    return new byte[0];
                }
            }
            if (got < 0)
            {
                if (error == EINTR || error == EAGAIN)
                {
                    return new byte[0];
                }
                throw new IOException(PortName + ": " + ErrorText(error));
            }
            Array.Resize(ref buffer, (int)got);
            return buffer;
        }

        private static uint SpeedCode(int baudRate)
        {
            switch (baudRate)
            {
                case 300: return 0x7;
                case 600: return 0x8;
                case 1200: return 0x9;
                case 2400: return 0xb;
                case 4800: return 0xc;
                case 9600: return 0xd;
                case 19200: return 0xe;
                case 38400: return 0xf;
                case 57600: return 0x1001;
                case 115200: return 0x1002;
                case 230400: return 0x1003;
                default:
                    throw new ArgumentOutOfRangeException("BaudRate", baudRate, "Unsupported baud rate.");
            }
        }

        private static uint SizeBits(byte dataBits)
        {
            if (dataBits < 5 || dataBits > 8)
            {
                throw new ArgumentOutOfRangeException("DataBits", dataBits, "DataBits must be 5 to 8.");
            }
            return (uint)(dataBits - 5) << 4;
        }

        /// <summary>
        /// Closes a descriptor whose setup failed and gives the exception that says why.
        /// </summary>
        private static IOException CloseAfterError(int fd)
        {
            int error = Marshal.GetLastWin32Error();
            close(fd);
            return new IOException(ErrorText(error));
        }

        private static string ErrorText(int errno)
        {
            return Marshal.PtrToStringAnsi(strerror(errno));
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, [Out] byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int tcgetattr(int fd, [Out] byte[] termios);

        [DllImport("libc", SetLastError = true)]
        private static extern int tcsetattr(int fd, int optionalActions, byte[] termios);

        [DllImport("libc")]
        private static extern void cfmakeraw([In, Out] byte[] termios);

        [DllImport("libc")]
        private static extern int cfsetspeed([In, Out] byte[] termios, uint speed);

        [DllImport("libc")]
        private static extern IntPtr strerror(int errnum);
    }
}
