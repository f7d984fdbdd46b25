// Stand-in for DeviceIo, the vendor library that talks to the SSD and its test fixture (a device that cannot be had here).
// Only the members the project calls. Every call returns 0 = OK, or NoAnswer when the device does not answer
// (the tagged SendCommand form returns 1 = OK, as its caller expects).
//
// State per device index, kept in memory: registers written by gls (read back by glr), the port byte, power, features.
// What a read returns comes from files in a folder: environment variable FAE_DEVICE_DIR, default "device" beside
// fae_tool.exe, one folder per device index (device/0/, device/1/, ...). A device whose folder is missing does not
// answer; a read whose file is missing does not answer either. Files in a device's folder:
//   identify.bin        glt: the identify page (512 bytes)
//   port.bin            the port byte before any write (glq port read); written bytes are kept in memory
//   reg_XXXXXXXX.bin    glr: the register/memory at that address (8 hex digits, e.g. reg_00800100.bin) until gls writes it
//   ce_table.bin        glq CE-table read (512 bytes)
//   feature_N.bin       glq get of feature N (decimal) until a set stores it
//   block.bin           ReadBuffer (4 KiB block)
//   log_page.bin        Transfer, TransferIn/TransferOut (3-argument form), TransferIn (7-argument form)
//   cmd_XX.bin          SendCommand forms carrying a buffer: the answer to vendor command XX (hex), copied into
//                       the buffer; without the file the command is taken as a write and answers OK
// Power: on until SendPowerCommand(.., 0) or glu; WaitForReady answers only a powered device.
// DesEnc (the licence decryption) always refuses: NoAnswer, the output zero.
// Wiring: the fixture's wiring around a device (none unless a test sets it): called after each register and port write,
// it may set pins that follow what was written (through gls and the port write, which do not call it again).
using System;
using System.Collections.Generic;
using System.IO;

static class DeviceIo
{
    public const int NoAnswer = -1;

    private sealed class Device
    {
        public readonly Dictionary<ulong, byte[]> Registers = new Dictionary<ulong, byte[]>();
        public readonly Dictionary<byte, byte[]> Features = new Dictionary<byte, byte[]>();
        public byte[] Port;
        public bool PoweredOff;
    }

    private static readonly Dictionary<byte, Device> devices = new Dictionary<byte, Device>();

    public static Action<byte> Wiring;
    [ThreadStatic] private static bool wiring;

    private static int Follow(byte dev)
    {
        Action<byte> follow = Wiring;
        if (follow != null && !wiring)
        {
            wiring = true;
            try { follow(dev); }
            finally { wiring = false; }
        }
        return 0;
    }

    private static string Folder(byte dev)
    {
        string root = Environment.GetEnvironmentVariable("FAE_DEVICE_DIR");
        if (string.IsNullOrEmpty(root))
            root = Path.Combine(Path.GetDirectoryName(typeof(DeviceIo).Assembly.Location), "device");
        return Path.Combine(root, dev.ToString());
    }

    private static Device Get(byte dev)
    {
        if (!Directory.Exists(Folder(dev)))
            return null;
        lock (devices)
        {
            Device d;
            if (!devices.TryGetValue(dev, out d))
                devices[dev] = d = new Device();
            return d;
        }
    }

    private static byte[] ReadFile(byte dev, string name)
    {
        string path = Path.Combine(Folder(dev), name);
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }

    private static int Fill(byte[] data, byte[] buf, long len)
    {
        if (data == null)
            return NoAnswer;
        Array.Copy(data, buf, Math.Min(Math.Min(data.Length, buf.Length), len));
        return 0;
    }

    private static int Read(byte dev, string name, byte[] buf, long len)
    {
        return Get(dev) == null ? NoAnswer : Fill(ReadFile(dev, name), buf, len);
    }

    private static int Command(byte dev, byte command, byte[] buf, long len)
    {
        if (Get(dev) == null)
            return NoAnswer;
        byte[] data = ReadFile(dev, "cmd_" + command.ToString("X2") + ".bin");
        return data == null ? 0 : Fill(data, buf, len);
    }

    // identify page
    public static int glt(byte dev, byte[] buf)
    {
        return Read(dev, "identify.bin", buf, buf.Length);
    }

    // port byte read
    public static int glq(byte dev, int port, int zero, byte[] buf, int len)
    {
        Device d = Get(dev);
        if (d == null)
            return NoAnswer;
        lock (d)
            return Fill(d.Port ?? ReadFile(dev, "port.bin"), buf, len);
    }

    // port byte write
    public static int glr(byte dev, int port, int one, byte[] buf, int len)
    {
        Device d = Get(dev);
        if (d == null)
            return NoAnswer;
        lock (d)
            d.Port = (byte[])buf.Clone();
        return Follow(dev);
    }

    // CE table read
    public static int glq(byte dev, int handle, int zero, uint a, int b, int c, byte[] buf, uint len)
    {
        return Read(dev, "ce_table.bin", buf, len);
    }

    // feature set (op 3) / get (op 1)
    public static int glq(byte dev, byte nsid, int op, byte index, byte[] buf)
    {
        Device d = Get(dev);
        if (d == null)
            return NoAnswer;
        lock (d)
        {
            if (op == 3)
            {
                d.Features[index] = (byte[])buf.Clone();
                return 0;
            }
            byte[] data;
            if (!d.Features.TryGetValue(index, out data))
                data = ReadFile(dev, "feature_" + index + ".bin");
            return Fill(data, buf, buf.Length);
        }
    }

    // register/memory read of width bytes
    public static int glr(byte dev, int target, int width, ulong address, byte[] buf, uint len)
    {
        Device d = Get(dev);
        if (d == null)
            return NoAnswer;
        lock (d)
        {
            byte[] data;
            if (!d.Registers.TryGetValue(address, out data))
                data = ReadFile(dev, "reg_" + address.ToString("X8") + ".bin");
            return Fill(data, buf, len);
        }
    }

    // register write of width bytes
    public static int gls(byte dev, int target, int width, ulong address, byte[] buf)
    {
        Device d = Get(dev);
        if (d == null)
            return NoAnswer;
        byte[] data = new byte[Math.Min(width, buf.Length)];
        Array.Copy(buf, data, data.Length);
        lock (d)
            d.Registers[address] = data;
        return Follow(dev);
    }

    // power off
    public static void glu(byte dev, int mode, uint zero)
    {
        SendPowerCommand(dev, mode, 0);
    }

    public static int SendPowerCommand(byte dev, int portOrMode, byte on)
    {
        Device d = Get(dev);
        if (d == null)
            return NoAnswer;
        d.PoweredOff = on == 0;
        return 0;
    }

    public static int WaitForReady(byte dev, int milliseconds, int a, int b)
    {
        Device d = Get(dev);
        return d == null || d.PoweredOff ? NoAnswer : 0;
    }

    // scrambles a dump: a reversible XOR
    public static void EncodeBuffer(byte[] source, byte[] destination, uint length)
    {
        for (uint i = 0; i < length; i++)
            destination[i] = (byte)(source[i] ^ 0xA5);
    }

    // licence decryption: refused here, the output zero
    public static int DesEnc(int mode, int a, byte[] input, byte[] output, byte[] key, int keyLength)
    {
        Array.Clear(output, 0, output.Length);
        return NoAnswer;
    }

    public static int ReadBuffer(byte dev, int commandId, byte[] buf, uint len)
    {
        return Read(dev, "block.bin", buf, len);
    }

    public static int Transfer(byte dev, int commandId, byte a, byte b, byte[] buf, uint len)
    {
        return Read(dev, "log_page.bin", buf, len);
    }

    public static int TransferIn(byte dev, int commandId, byte[] buf)
    {
        return Read(dev, "log_page.bin", buf, buf.Length);
    }

    public static int TransferOut(byte dev, int commandId, byte[] buf)
    {
        return Read(dev, "log_page.bin", buf, buf.Length);
    }

    public static int TransferIn(byte dev, int commandId, byte mode, byte address, uint length, byte[] buf, uint len)
    {
        return Read(dev, "log_page.bin", buf, len);
    }

    public static int TransferOut(byte dev, int commandId, byte mode, byte address, uint length, byte[] buf, uint len)
    {
        return Get(dev) == null ? NoAnswer : 0;
    }

    public static int SendCommand(byte dev, int commandId, int zero)
    {
        return Get(dev) == null ? NoAnswer : 0;
    }

    public static int SendCommand(byte dev, int commandId, uint value, byte option, byte page)
    {
        return Get(dev) == null ? NoAnswer : 0;
    }

    public static int SendCommand(byte dev, int commandId, byte value, byte option, byte a, byte b, byte c, byte page)
    {
        return Get(dev) == null ? NoAnswer : 0;
    }

    // tagged form: returns 1 = OK
    public static int SendCommand(byte dev, int commandId, int zero, int address, byte[] buf, uint len, uint tag)
    {
        int result = Command(dev, (byte)tag, buf, len);
        return result == 0 ? 1 : result;
    }

    public static int SendCommand(byte dev, int commandId, uint address, byte mode, uint length, uint zero, byte[] buf, uint len)
    {
        return Command(dev, mode, buf, len);
    }

    public static int SendCommand(byte dev, int commandId, uint address, byte command, byte subCommand, byte page, uint offset, uint zero, byte[] buf, uint len)
    {
        return Command(dev, command, buf, len);
    }

    public static int SendCommand(byte dev, int commandId, byte command, byte subCommand, byte page, byte address, uint offset, byte[] buf, uint len)
    {
        return Command(dev, command, buf, len);
    }

    public static int SendCommand(byte dev, int commandId, uint address, byte command, uint length, uint zero, byte[] buf, uint len, uint tailLength)
    {
        return Command(dev, command, buf, len);
    }
}
