/*
 * Sends reads and writes to a device through DeviceIo, dumps raw data to files, and fills a grid
 * with vendor report values. The wrappers pick a DeviceIo call from the command id: the ids
 * 0x0000, 0x0007, 0x000a and 0x000d, and usually any id whose low byte is 0x0c, take one path,
 * 0x0009 sometimes has its own, and every other id takes a default. CreateImageFile,
 * DumpBlockToLog and the report methods build on these wrappers, log each step through the Logger,
 * and stop at the first nonzero status. ReportDeviceMatch reads the shared static
 * CurrentDeviceModel, so that field must be set before it is called.
 */
using System;
using System.Windows.Forms;

internal sealed partial class SmartReportBuilder
{
    /// <summary>
    /// Shared by every caller of the class and read by ReportDeviceMatch; it holds 0 until
    /// something assigns it, and ReportDeviceMatch passes that 0 on to the device reads.
    /// </summary>
    public static int CurrentDeviceModel;

    public static uint BlockSize = 4096u;

    /// <summary>
    /// Each entry takes a number, a string, a small int, a second string, then ten uint values, and
    /// most of the uint slots hold 0xFFFFFFFF. Entries with the same first number sit next to each
    /// other, but the groups are not in numeric order (5901 comes before 5021), so a lookup cannot
    /// depend on sorted order. Some first numbers repeat with different uint values, so the first
    /// field alone does not identify an entry.
    /// </summary>
    public static SmartAttributeDefinition[] SmartAttributeTable = new SmartAttributeDefinition[]{
        new SmartAttributeDefinition(0, StringTable2.GetString(2026707777), 0, string.Empty, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0u),
        new SmartAttributeDefinition(5012, StringTable2.GetString(2026707785), 59, StringTable2.GetString(2026707134), 34u, 0xFFFFFFFF, 31u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 1u),
        new SmartAttributeDefinition(5012, StringTable2.GetString(2026707785), 59, StringTable2.GetString(2026707111), 50u, 0xFFFFFFFF, 31u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 2u),
        new SmartAttributeDefinition(5012, StringTable2.GetString(2026707112), 27, string.Empty, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5012, StringTable2.GetString(2026707101), 110, string.Empty, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5016, StringTable2.GetString(2026707074), 59, StringTable2.GetString(2026707134), 34u, 0xFFFFFFFF, 30u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 3u),
        new SmartAttributeDefinition(5016, StringTable2.GetString(2026707074), 59, StringTable2.GetString(2026707111), 50u, 0xFFFFFFFF, 30u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 4u),
        new SmartAttributeDefinition(5018, StringTable2.GetString(2026707191), 59, StringTable2.GetString(2026707111), 50u, 0xFFFFFFFF, 29u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 29u),
        new SmartAttributeDefinition(5018, StringTable2.GetString(2026707191), 59, StringTable2.GetString(2026707172), 82u, 0xFFFFFFFF, 29u, 0xFFFFFFFF, 0u, 0u, 0u, 0u, 0xFFFFFFFF, 29u),
        new SmartAttributeDefinition(5018, StringTable2.GetString(2026707191), 59, StringTable2.GetString(2026707182), 82u, 0xFFFFFFFF, 29u, 0xFFFFFFFF, 164u, 121u, 82u, 8u, 0xFFFFFFFF, 29u),
        new SmartAttributeDefinition(5020, StringTable2.GetString(2026707152), 59, StringTable2.GetString(2026707111), 50u, 0xFFFFFFFF, 28u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 28u),
        new SmartAttributeDefinition(5013, StringTable2.GetString(2026707141), 59, StringTable2.GetString(2026707134), 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5013, StringTable2.GetString(2026707141), 59, StringTable2.GetString(2026707111), 51u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5013, StringTable2.GetString(2026707146), 37, string.Empty, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5013, StringTable2.GetString(2026707141), 59, StringTable2.GetString(2026707134), 16u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026707001), 59, StringTable2.GetString(2026707134), 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026706960), 59, StringTable2.GetString(2026707134), 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 44u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026706959), 59, StringTable2.GetString(2026707134), 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 48u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026707001), 59, StringTable2.GetString(2026707134), 16u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026706960), 59, StringTable2.GetString(2026707134), 16u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 44u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026706959), 59, StringTable2.GetString(2026707134), 16u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 48u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5015, StringTable2.GetString(2026707046), 37, string.Empty, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5019, StringTable2.GetString(2026707001), 59, StringTable2.GetString(2026707134), 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5019, StringTable2.GetString(2026707141), 59, StringTable2.GetString(2026707134), 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 44u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5019, StringTable2.GetString(2026707029), 37, string.Empty, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5019, StringTable2.GetString(2026707001), 59, StringTable2.GetString(2026707134), 16u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 40u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5019, StringTable2.GetString(2026706960), 59, StringTable2.GetString(2026707134), 16u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 44u, 0xFFFFFFFF),
        new SmartAttributeDefinition(5901, StringTable2.GetString(2026707021), 59, StringTable2.GetString(2026707111), 50u, 0xFFFFFFFF, 27u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 5u),
        new SmartAttributeDefinition(5021, StringTable2.GetString(2026707378), 59, StringTable2.GetString(2026707367), 0xFFFFFFFF, 33u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5021, StringTable2.GetString(2026707378), 59, StringTable2.GetString(2026707134), 0xFFFFFFFF, 34u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
        new SmartAttributeDefinition(5021, StringTable2.GetString(2026707378), 59, StringTable2.GetString(2026707134), 0xFFFFFFFF, 35u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF),
    };

    /// <summary>
    /// ReportDeviceMatch compares only the Start and Length of each entry against values read from
    /// the device. The strings play no part in that match, and several entries share the start 26
    /// with different lengths.
    /// </summary>
    public static TextSpan[] DeviceMatchTable = new TextSpan[]{
        new TextSpan(StringTable2.GetString(2026707368), 90, 25),
        new TextSpan(StringTable2.GetString(2026707346), 114, 45),
        new TextSpan(StringTable2.GetString(2026707328), 173, 25),
        new TextSpan(StringTable2.GetString(2026707446), 7, 2),
        new TextSpan(StringTable2.GetString(2026707438), 8, 2),
        new TextSpan(StringTable2.GetString(2026707396), 9, 2),
        new TextSpan(StringTable2.GetString(2026707236), 10, 2),
        new TextSpan(StringTable2.GetString(2026719124), 26, 10),
        new TextSpan(StringTable2.GetString(2026707226), 26, 50),
        new TextSpan(StringTable2.GetString(2026707316), 26, 30),
        new TextSpan(StringTable2.GetString(2026707296), 26, 64),
        new TextSpan(StringTable2.GetString(2026707292), 26, 67),
        new TextSpan(StringTable2.GetString(2026707279), 153, 49),
        new TextSpan(StringTable2.GetString(2026706620), 23, 1),
        new TextSpan(StringTable2.GetString(2026719217), 98, 24),
        new TextSpan(StringTable2.GetString(2026706604), 166, 58),
        new TextSpan(StringTable2.GetString(2026706579), 150, 25),
        new TextSpan(StringTable2.GetString(2026706560), 163, 102),
        new TextSpan(StringTable2.GetString(2026706675), 169, 32),
        new TextSpan(StringTable2.GetString(2026718302), 24, 37),
    };

    /// <summary>
    /// The device is read into a private 4096-byte buffer, and a status of 0 from ReadBuffer counts
    /// as success. This method uses its own literal 4096, not the BlockSize field.
    /// </summary>
    public static int ReadBlock(byte deviceIndex, int commandId, byte[] output)
    {
        byte[] buffer = new byte[4096];

        if (DeviceIo.ReadBuffer(deviceIndex, commandId, buffer, 4096u) == 0)
        {
            // A null output is allowed and means the caller only wants the returned kind. A
            // non-null output shorter than 4096 bytes makes Array.Copy throw.
            if (output != null)
                Array.Copy(buffer, output, 4096);
            // The kind is worked out from the buffer that was just read, so it is available even
            // when output is null.
            return DeviceFlashTool.GetImageKind(buffer);
        }

        // On failure, a supplied output is zeroed across its whole length so that no earlier
        // contents survive, and 0xFF is returned in place of a kind.
        if (output != null)
            Array.Clear(output, 0, output.Length);
        return 0xFF;
    }

    public static int ReadLogPage(byte deviceIndex, int commandId, byte[] data)
    {
        // Ids 0x0000, 0x0007, 0x000a and 0x000d, and any id whose low byte is 0x0c (for example
        // 0x010c & 0x00ff = 0x0c), use TransferOut with no length. Every other id uses the generic
        // Transfer with the byte pair (1, 0) and a fixed 4096-byte length, so data must hold at
        // least that much.
        switch (commandId)
        {
            case 0x0000:
            case 0x0007:
            case 0x000a:
            case 0x000d:
                return DeviceIo.TransferOut(deviceIndex, commandId, data);
            default:
                if ((commandId & 0x00ff) == 0x000c)
                    return DeviceIo.TransferOut(deviceIndex, commandId, data);
                return DeviceIo.Transfer(deviceIndex, commandId, (byte)1, (byte)0, data, 4096u);
        }
    }

    /// <summary>
    /// This uses the same id routing as ReadLogPage but mirrors its calls: TransferIn in place of
    /// TransferOut, and the byte pair reversed to (0, 1) on the generic path.
    /// </summary>
    public static int ReadLogPageFallback(byte deviceIndex, int commandId, byte[] data)
    {
        switch (commandId)
        {
            case 0x0000:
            case 0x0007:
            case 0x000a:
            case 0x000d:
                return DeviceIo.TransferIn(deviceIndex, commandId, data);
            default:
                if ((commandId & 0x00ff) == 0x000c)
                    return DeviceIo.TransferIn(deviceIndex, commandId, data);
                return DeviceIo.Transfer(deviceIndex, commandId, (byte)0, (byte)1, data, 4096u);
        }
    }

    /// <summary>
    /// Only id 0x0000 passes the full 32-bit value. Any other id keeps only the low byte, so 0x1234
    /// is sent as 0x34, padded with three zero bytes. In both calls option is passed ahead of page,
    /// the reverse of this method's parameter order.
    /// </summary>
    public static int SendSimpleCommand(byte deviceIndex, int commandId, UInt32 value, byte page, byte option)
    {
        if (commandId == 0x0000)
            return DeviceIo.SendCommand(deviceIndex, commandId, value, option, page);
        else
            return DeviceIo.SendCommand(deviceIndex, commandId, (byte)value, option, (byte)0x00, (byte)0x00, (byte)0x00, page);
    }

    public static int SendCommandWithBuffer(byte deviceIndex, int commandId, byte mode, UInt32 address, UInt32 length, byte[] data, UInt32 dataLength)
    {
        switch (commandId)
        {
            // Id 0x0009 sends no length argument; mode becomes the tag, address goes as an int,
            // and dataLength alone gives the size.
            case 0x0009:

                UInt32 tag = mode;

                int result = DeviceIo.SendCommand(deviceIndex, commandId, 0x00000000, (int)address, data, dataLength, tag);
                // DeviceIo reports 1 on this path where the other callers expect 0, so 1 is mapped
                // to 0 to keep the success value the same for all ids. Any other code is passed
                // through unchanged.
                if (result == 1) return 0;
                return result;

            case 0x0000:
            case 0x0007:
            case 0x000a:
            case 0x000d:
                return DeviceIo.SendCommand(deviceIndex, commandId, address, mode, length, 0u, data, dataLength);
            default:
                // The low-byte test catches ids such as 0x000c or 0x020c and gives them the same
                // call as the listed ids.
                if ((commandId & 0x000000FF) == 0x000c)
                    return DeviceIo.SendCommand(deviceIndex, commandId, address, mode, length, 0u, data, dataLength);

                // On the default path only the low byte of address reaches the device, so 0x1234
                // becomes 0x34.
                return DeviceIo.TransferOut(deviceIndex, commandId, mode, (byte)address, length, data, dataLength);
        }
    }

    /// <summary>
    /// Id 0x0009 has no case of its own here. Its low byte is 0x09, so it falls to the default
    /// TransferIn, unlike in SendCommandWithBuffer.
    /// </summary>
    public static int SendCommandWithBufferAlt(byte deviceIndex, int commandId, byte mode, UInt32 address, UInt32 length, byte[] data, UInt32 dataLength)
    {

        switch (commandId)
        {
            case 0x0000:
            case 0x0007:
            case 0x000a:
            case 0x000d:
                return DeviceIo.SendCommand(deviceIndex, commandId, address, mode, length, 0u, data, dataLength);
            default:
                if ((commandId & 0x000000FF) == 0x000c)
                    return DeviceIo.SendCommand(deviceIndex, commandId, address, mode, length, 0u, data, dataLength);
                return DeviceIo.TransferIn(deviceIndex, commandId, mode, (byte)address, length, data, dataLength);
        }

    }

    public static int SendExtendedCommand(byte deviceIndex, int commandId, byte command, byte subCommand, byte page, UInt32 address, UInt32 offset, byte[] buffer, UInt32 bufferLength) // Send Command For Readback
    {
        switch (commandId)
        {
            case 0x0009:

                // The tag packs three fields. Bits 16 and up hold the buffer length in 4-byte
                // words minus one, bits 8 to 15 hold page, and bits 0 to 7 hold command. For
                // example, bufferLength 4096, page 2 and command 0x15 give (1024 - 1) << 16 =
                // 0x03FF0000, plus 0x0200, plus 0x15, which is 0x03FF0215. The arithmetic is
                // unsigned, so a bufferLength below 4 wraps 0 - 1 to 0xFFFFFFFF, which gives
                // 0xFFFF0000 after the shift. Only the low 16 bits of the word count survive the
                // shift.
                UInt32 tag = (UInt32)(((bufferLength >> 2) - 1) << 16) + (UInt32)(page << 8) + command;

                int result = DeviceIo.SendCommand(deviceIndex, commandId, 0x00000000, (int)address, buffer, bufferLength, tag);

                // As in SendCommandWithBuffer, status 1 on the 0x0009 path is turned into 0 so
                // that callers can test for 0.
                if (result == 1) return 0;
                return result;

            case 0x0000:
            case 0x0007:
            case 0x000a:
            case 0x000d:
                return DeviceIo.SendCommand(deviceIndex, commandId, address, command, subCommand, page, offset, 0u, buffer, bufferLength);

            default:
                // Unlike the other wrappers, this default has no low-byte 0x0c test, so ids such
                // as 0x000c take this call, and address is cut to a single byte here.
                return DeviceIo.SendCommand(deviceIndex, commandId, command, subCommand, page, (Byte)address, offset, buffer, bufferLength);
        }
    }

    public static int CreateImageFile(byte deviceIndex, int commandId, byte page, int sizeInMegabytes, Logger logger)
    {

        UInt32 imageSize;
        byte[] rawBuffer, imageData;
        UInt32 tailSize;
        byte[] tailBuffer;

        // Both branches issue the same read command, 0x15, starting at address 0.
        byte command = 0x15;

        UInt32 address = 0x00;

        // A size of 0 is rejected before anything is allocated, with -1. The byte count is
        // computed in int, so 4 MB gives 4 * 1024 * 1024 = 4194304 bytes, and sizes of 2048 MB or
        // more overflow before the cast.
        if (sizeInMegabytes == 0)
        {
            logger.Log(StringTable2.GetString(2026706663));
            return -1;
        }

        imageSize = (UInt32)(sizeInMegabytes * 1024 * 1024);
        // The device returns a 16-byte header followed by the image, so the raw buffer is 16 bytes
        // longer than the image. The header and image are split out into separate arrays later.
        rawBuffer = new byte[imageSize + 0x10];
        byte[] header = new byte[0x10];
        imageData = new byte[imageSize];

        switch (commandId)
        {
            // The bulk read for these ids asks for only imageSize bytes. Because the header is
            // included in that count, it misses the last 16 bytes of the image, and a separate
            // tail read supplies them. Ids 0x0008, 0x000b and 0x000e reach the default branch of
            // SendExtendedCommand, while 0x0007, 0x000a and 0x000d use its listed-id call.
            case 0x0007:
            case 0x000a:
            case 0x000d:
            case 0x0008:
            case 0x000b:
            case 0x000e:
                logger.Log(StringTable2.GetString(2026706655));

                if (SendExtendedCommand(deviceIndex, commandId, command, 0x00, page, address, 0x00, rawBuffer, imageSize) != 0)
                {
                    logger.Log(StringTable2.GetString(2026706481));
                    return -2;
                }

                Array.Copy(rawBuffer, 0, header, 0, 0x10);

                tailSize = 32768;
                tailBuffer = new byte[tailSize];

                // The tail read starts at imageSize + 16 - 32768 in the raw stream. For 4 MB that
                // is 4161552, which after dropping the 16-byte header is image offset 4161536, the
                // start of the last 32768 image bytes. An image smaller than 32768 - 16 bytes
                // would give a negative start.
                if (DeviceIo.SendCommand(deviceIndex, commandId, address, command, imageSize + 16 - tailSize, 0u, tailBuffer, tailSize, tailSize) != 0)
                {
                    logger.Log(StringTable2.GetString(2026706448));
                    return -3;
                }

                // Image bytes are taken from raw offset 16, after the header, and the final 16 of
                // them are still unread at this point.
                Array.Copy(rawBuffer, 16L, imageData, 0L, (long)imageSize);
                // The tail overwrites the last 32768 image bytes, which both fills in the missing
                // 16 bytes and replaces the overlapping range with the second read.
                Array.Copy(tailBuffer, 0, imageData, imageData.Length - tailBuffer.Length, tailBuffer.Length);
                break;

            default:
                logger.Log(StringTable2.GetString(2026706655));

                // For all other ids, a single read of imageSize + 16 bytes returns the header and
                // the whole image together, so no tail read is needed.
                if (SendExtendedCommand(deviceIndex, commandId, command, 0x00, page, address, 0x00, rawBuffer, imageSize + 16) != 0)
                {
                    logger.Log(StringTable2.GetString(2026706481));
                    return -2;
                }

                Array.Copy(rawBuffer, 0, header, 0, 0x10);
                Array.Copy(rawBuffer, 16L, imageData, 0L, (long)imageSize);
                break;
        }

        logger.Log(StringTable2.GetString(2026706546));
        // The header and the image go to two separate files, and both file names come from the
        // string table. Nothing is written if either read failed.
        SystemUtils.WriteBytesToFile(StringTable2.GetString(2026706496), header);

        logger.Log(StringTable2.GetString(2026706855));
        SystemUtils.WriteBytesToFile(StringTable2.GetString(2026706830), imageData);

        // Return codes are 0 for success, -1 for a zero size, -2 for a failed bulk read, and -3
        // for a failed tail read.
        return 0;
    }

    public static void DumpBlockToLog(byte deviceIndex, int commandId, byte mode, UInt32 address, UInt32 length, Logger logger)
    {
        // The buffer is sized to length, and that full size is passed as dataLength while the
        // length argument is 0. A length of 0 gives an empty buffer.
        byte[] buffer = new byte[length];

        logger.Log(StringTable2.GetString(2026706880));

        // On a nonzero status this returns with no file written. Only the log shows that the dump
        // failed.
        if (SendCommandWithBuffer(deviceIndex, commandId, mode, address, 0x00, buffer, length) != 0)
        {
            logger.Log(StringTable2.GetString(2026706739));
            return;
        }

        logger.Log(StringTable2.GetString(2026706731));
        // The data itself goes to a file named by the string table. The logger receives only the
        // status messages.
        SystemUtils.WriteBytesToFile(StringTable2.GetString(2026706805), buffer);
    }

    public static void ReadDeviceInfo(byte deviceIndex, int commandId, Logger logger)
    {
        byte[] resource = null;
        // The bytes come from an embedded resource and are sent before the follow-up command. The
        // order matters because the command is issued only after the buffer has been accepted.
        resource = UiResources.BytesResource113();

        logger.Log(StringTable2.GetString(2026730034));

        // A nonzero status from sending the resource ends the sequence, so the command below is
        // never sent.
        if (SendResourceBuffer(deviceIndex, commandId, resource, (byte)0, logger) != 0)
        {
            logger.Log(StringTable2.GetString(2026730028));
            return;
        }

        logger.Log(StringTable2.GetString(2026706784));

        // The same commandId is reused with a bare value of 0. A nonzero status here is logged and
        // skips the final message.
        if (DeviceIo.SendCommand(deviceIndex, commandId, 0) != 0)
        {
            logger.Log(StringTable2.GetString(2026706777));
            return;
        }

        logger.Log(StringTable2.GetString(2026706111));
    }

    public static bool TrySendCommand(byte deviceIndex, int commandId, byte page, byte option, Logger logger)
    {
        logger.Log(StringTable2.GetString(2026726746));

        // The value 1 fits in a byte, so it reaches the device unchanged on either path of
        // SendSimpleCommand.
        if (SendSimpleCommand(deviceIndex, commandId, 0x00000001, page, option) != 0)
        {
            logger.Log(StringTable2.GetString(2026706072));
            return false;
        }

        logger.Log(StringTable2.GetString(2026726061));

        return true;
    }

    public static void ReportDeviceMatch(byte deviceIndex, int commandId, Logger logger)
    {
        int start = 0;
        int length = 0;
        Boolean matched = false;
        // The length comes from a single byte and the start from a word, both read for the current
        // model. A CurrentDeviceModel that was never set is passed as 0.
        length = DeviceFlashTool.ReadBufferByte(deviceIndex, commandId, CurrentDeviceModel, logger);
        start = DeviceFlashTool.ReadBufferWord(deviceIndex, commandId, CurrentDeviceModel, logger);

        // The loop keeps scanning after a hit, but matched never goes back to false, so the result
        // is the same as stopping at the first hit. The pair must match Start and Length of the
        // same entry.
        for (int index = 0; index < DeviceMatchTable.Length; index++)
        {
            if (start == DeviceMatchTable[index].Start && length == DeviceMatchTable[index].Length) { matched = true; }
        }

        // With no match, model 5016 gets its own report routine and every other model gets the
        // general one. The method then returns without the match log message.
        if (matched == false)
        {
            if (CurrentDeviceModel == 5016)
                ReportVendorSmart5016(deviceIndex, commandId, logger);
            else
                ReportVendorSmart(deviceIndex, commandId, logger);
            return;
        }

        // Only a start and length pair found in DeviceMatchTable leads to the info report.
        logger.Log(StringTable2.GetString(2026705887));
        ReportVendorSmartInfo(deviceIndex, commandId, logger);
    }

    public static void AddVendorSmart5012Rows(fae_tool.VENDOR_SMART_5012 report, System.Windows.Forms.DataGridView grid)
    {
        // Every row has four cells: two table strings, the report field, and a trailing table
        // string that several rows share. The grid's columns must already exist, and rows appear
        // in the order of these calls.
        grid.Rows.Add(StringTable2.GetString(2026727315), StringTable2.GetString(2026705072), report.device_capacity, StringTable2.GetString(2026727000));
        grid.Rows.Add(StringTable2.GetString(2026727394), StringTable2.GetString(2026705070), report.user_capacity, StringTable2.GetString(2026727000));
        grid.Rows.Add(StringTable2.GetString(2026727373), StringTable2.GetString(2026705050), report.nand_read, StringTable2.GetString(2026727000));
        grid.Rows.Add(StringTable2.GetString(2026727214), StringTable2.GetString(2026717051), report.nand_write, StringTable2.GetString(2026727000));
        grid.Rows.Add(StringTable2.GetString(2026727176), StringTable2.GetString(2026705034), report.nand_erase, StringTable2.GetString(2026727000));
        grid.Rows.Add(StringTable2.GetString(2026727254), StringTable2.GetString(2026705113), report.ssd_life_remaining_percent_d3, StringTable2.GetString(2026725489));
        grid.Rows.Add(StringTable2.GetString(2026726578), StringTable2.GetString(2026704933), report.ssd_life_used_percent_d3, StringTable2.GetString(2026725489));
        grid.Rows.Add(StringTable2.GetString(2026726559), StringTable2.GetString(2026704900), report.wp_water_mark, StringTable2.GetString(2026733138));
        grid.Rows.Add(StringTable2.GetString(2026726649), StringTable2.GetString(2026705008), report.highest_temperature, StringTable2.GetString(2026705002));
        grid.Rows.Add(StringTable2.GetString(2026726596), StringTable2.GetString(2026704893), report.flash_unc_error_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026726605), StringTable2.GetString(2026704978), report.data_e3d_error, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026726454), StringTable2.GetString(2026705726), report.phy_error_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026726423), StringTable2.GetString(2026704975), report.total_bad_block_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026726516), StringTable2.GetString(2026705684), report.total_early_bad_block_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026726470), StringTable2.GetString(2026705782), report.total_later_bad_block_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026726804), StringTable2.GetString(2026705315), report.read_fail_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026716514), StringTable2.GetString(2026705305), report.program_fail_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026716492), StringTable2.GetString(2026705394), report.erase_fail_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026715799), StringTable2.GetString(2026705364), report.system_table_copy_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026715891), StringTable2.GetString(2026705354), report.read_move_table_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026705241), StringTable2.GetString(2026705198), report.data_read_retry_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026705218), StringTable2.GetString(2026705154), report.raid_ecc_retry_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026705227), StringTable2.GetString(2026705253), report.raid_ecc_failed_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704572), StringTable2.GetString(2026716185), report.total_erase_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704537), StringTable2.GetString(2026711805), report.d2_d3_max_erase_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704615), StringTable2.GetString(2026705744), report.d2_d3_average_erase_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704586), StringTable2.GetString(2026704549), report.d2_d3_min_erase_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704435), StringTable2.GetString(2026704514), report.background_read_count, StringTable2.GetString(2026727000));
        grid.Rows.Add(StringTable2.GetString(2026704420), StringTable2.GetString(2026704616), report.host_write_uncorrectable_sector_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704391), StringTable2.GetString(2026712563), report.ps3_enter_success, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026710546), StringTable2.GetString(2026712368), report.ps4_enter_success, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704449), StringTable2.GetString(2026704429), report.wear_leveling_count, StringTable2.GetString(2026726928));
        grid.Rows.Add(StringTable2.GetString(2026704808), StringTable2.GetString(2026704392), report.chip_internal_temperature, StringTable2.GetString(2026705002));
        grid.Rows.Add(StringTable2.GetString(2026704884), StringTable2.GetString(2026704488), report.thermal_throttling, StringTable2.GetString(2026733138));
        grid.Rows.Add(StringTable2.GetString(2026704849), StringTable2.GetString(2026704458), report.thermal_throttling_time, StringTable2.GetString(2026733138));
        grid.Rows.Add(StringTable2.GetString(2026704695), StringTable2.GetString(2026704785), report.fw_code_update_count, StringTable2.GetString(2026726928));
        // The last row comes from a different report field from the d3 life percentages shown
        // earlier, and it uses the same trailing string as those rows.
        grid.Rows.Add(StringTable2.GetString(2026703515), StringTable2.GetString(2026765492), report.current_d1_ssd_life_used_percent, StringTable2.GetString(2026725489));
    }
}
