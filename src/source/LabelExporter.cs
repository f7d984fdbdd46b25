using System.Linq;
using System.Text;
using System.Threading;

internal sealed partial class LabelExporter
{
    public static bool PatchConsoleRegisters(byte drive, int target, ProductCode product, Logger logger)
    {
        string message;
        byte[] portBuffer = new byte[512];
        byte[] buffer = new byte[512];
        byte[] savedPrimary = new byte[512];
        byte[] savedSecondary = new byte[512];
        int setAttempt;
        int clearAttempt;
        int enableAttempt;
        int disableAttempt;
        string identifier = string.Empty;

        if (product != ProductCode.Ps5012 && product != ProductCode.Ps5013 && product != ProductCode.Ps5016 && product != ProductCode.Ps5019)
        {
            return true;
        }

        logger.Log(drive, StringTable2.fan(2026735721));

        if (DeviceIo.glt(drive, buffer) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026735711));
            return false;
        }

        identifier = System.Text.Encoding.ASCII.GetString(buffer, 8, 16);
        if (!identifier.Contains(StringTable2.fan(2026734428)) && !identifier.Contains(StringTable2.fan(2026734409)))
        {
            return true;
        }

        System.Array.Clear(portBuffer, 0, 512);
        if (DeviceIo.glq(drive, 72, 0, portBuffer, 1) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026822206));
            return false;
        }
        logger.Log(drive, StringTable2.fan(2026821972));

        if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
        {
            logger.Log(drive, StringTable2.fan(2026735734));
            if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026759408));
                return false;
            }

            System.Array.Copy(buffer, savedPrimary, 512);


            buffer[2] = (byte)((buffer[2] & 0xFA) | 0x1);

            logger.Log(drive, StringTable2.fan(2026736033));
            if (DeviceIo.gls(drive, target, 4, 8388864, buffer) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }


        }
        else if (product == ProductCode.Ps5013)
        {
            logger.Log(drive, StringTable2.fan(2026735734));
            if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026759408));
                return false;
            }
            System.Array.Copy(buffer, savedPrimary, 512);

            buffer[2] = (byte)(buffer[2] | 0x1);

            logger.Log(drive, StringTable2.fan(2026736033));
            if (DeviceIo.gls(drive, target, 4, 8388864, buffer) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }

            logger.Log(drive, StringTable2.fan(2026735734));
            if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026759408));
                return false;
            }

            buffer[2] = (byte)(buffer[2] & 0xFB);

            logger.Log(drive, StringTable2.fan(2026736033));
            if (DeviceIo.gls(drive, target, 4, 8388864, buffer) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if (DeviceIo.glr(drive, target, 4, 13527060, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026759408));
                return false;
            }
            buffer[1] = (byte)(buffer[1] | 0x20);
            System.Array.Copy(buffer, savedSecondary, 512);

            if (DeviceIo.gls(drive, target, 4, 13527060, buffer) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }


        }
        else if (product == ProductCode.Ps5019)
        {
            logger.Log(drive, StringTable2.fan(2026735734));
            if (DeviceIo.glr(drive, target, 4, 4160774324, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026759408));
                return false;
            }
            System.Array.Copy(buffer, savedPrimary, 512);


            buffer[0] = (byte)(buffer[0] & 0xFE);

            logger.Log(drive, StringTable2.fan(2026736033));
            if (DeviceIo.gls(drive, target, 4, 4160774324, buffer) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }

            logger.Log(drive, StringTable2.fan(2026735734));
            if (DeviceIo.glr(drive, target, 4, 4160774340, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026759408));
                return false;
            }
            System.Array.Copy(buffer, savedSecondary, 512);


            buffer[0] = (byte)(buffer[0] & 0xFD);
            if (DeviceIo.gls(drive, target, 4, 4160774340, buffer) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }


        }

        for (setAttempt = 0; setAttempt < 2; setAttempt++)
        {
            portBuffer[0] |= 0x40;
            if (DeviceIo.glr(drive, 72, 1, portBuffer, 1) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026822910));
                return false;
            }
            Thread.Sleep(1000);
            System.Array.Clear(buffer, 0, 512);
            if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
            {

                if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }

                if ((buffer[2] & 0x02) != 0)
                {
                    break;
                }

                if (setAttempt != 0)
                {
                    message = string.Format(StringTable2.fan(2026821956), buffer[3], buffer[2], buffer[1], buffer[0]);
                    logger.Log(drive, message);
                    return false;
                }
            }
            else if (product == ProductCode.Ps5013)
            {

                if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }

                if ((buffer[2] & 0x02) != 0)
                {
                    break;
                }

                if (setAttempt != 0)
                {
                    message = string.Format(StringTable2.fan(2026821956), buffer[3], buffer[2], buffer[1], buffer[0]);
                    logger.Log(drive, message);
                    return false;
                }
            }
            else if (product == ProductCode.Ps5019)
            {

                if (DeviceIo.glr(drive, target, 4, 4160774592, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }

                if ((buffer[0] & 0x02) != 0)
                {
                    break;
                }

                if (setAttempt != 0)
                {
                    message = string.Format(StringTable2.fan(2026821956), buffer[3], buffer[2], buffer[1], buffer[0]);
                    logger.Log(drive, message);
                    return false;
                }
            }
        }

        for (clearAttempt = 0; clearAttempt < 2; clearAttempt++)
        {
            portBuffer[0] &= 0xBF;
            if (DeviceIo.glr(drive, 72, 1, portBuffer, 1) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026823163));
                return false;
            }
            Thread.Sleep(1000);
            System.Array.Clear(buffer, 0, 512);
            if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
            {

                if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }

                if ((buffer[2] & 0x02) != 0x02)
                {
                    break;
                }

                if (clearAttempt != 0)
                {
                    message = string.Format(StringTable2.fan(2026821278), buffer[3], buffer[2], buffer[1], buffer[0]);
                    logger.Log(drive, message);
                    return false;
                }
            }
            else if (product == ProductCode.Ps5013)
            {

                if (DeviceIo.glr(drive, target, 4, 8388864, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }

                if ((buffer[2] & 0x02) != 0x02)
                {
                    break;
                }

                if (clearAttempt != 0)
                {
                    message = string.Format(StringTable2.fan(2026821278), buffer[3], buffer[2], buffer[1], buffer[0]);
                    logger.Log(drive, message);
                    return false;
                }
            }
            else if (product == ProductCode.Ps5019)
            {

                if (DeviceIo.glr(drive, target, 4, 4160774592, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }

                if ((buffer[0] & 0x02) != 0x02)
                {
                    break;
                }

                if (clearAttempt != 0)
                {
                    message = string.Format(StringTable2.fan(2026821278), buffer[3], buffer[2], buffer[1], buffer[0]);
                    logger.Log(drive, message);
                    return false;
                }
            }
        }

        if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
        {
            if (DeviceIo.gls(drive, target, 4, 8388864, savedPrimary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
        }
        else if (product == ProductCode.Ps5013)
        {
            if (DeviceIo.gls(drive, target, 4, 13527060, savedSecondary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if (DeviceIo.gls(drive, target, 4, 8388864, savedPrimary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
        }
        else if (product == ProductCode.Ps5019)
        {
            if (DeviceIo.gls(drive, target, 4, 4160774340, savedSecondary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if (DeviceIo.gls(drive, target, 4, 4160774324, savedPrimary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
        }
        logger.Log(drive, StringTable2.fan(2026822470));
        logger.Log(drive, StringTable2.fan(2026821765));

        for (enableAttempt = 0; enableAttempt < 2; enableAttempt++)
        {
            if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
            {
                if (DeviceIo.glr(drive, target, 4, 8389120, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                System.Array.Copy(buffer, savedPrimary, 512);


                buffer[2] = (byte)(buffer[2] | 0x1);
                buffer[3] = (byte)(buffer[3] | 0x40);
                if (DeviceIo.gls(drive, target, 4, 8389120, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
                if (DeviceIo.glr(drive, target, 4, 8388880, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                System.Array.Copy(buffer, savedSecondary, 512);

                buffer[0] = (byte)(buffer[0] | 0x04);
                if (DeviceIo.gls(drive, target, 4, 8388880, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
                if (DeviceIo.glr(drive, target, 4, 8388880, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                buffer[0] = (byte)(buffer[0] | 0x01);
                if (DeviceIo.gls(drive, target, 4, 8388880, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
            }
            else if (product == ProductCode.Ps5013)
            {
                if (DeviceIo.glr(drive, target, 4, 8389124, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                System.Array.Copy(buffer, savedPrimary, 512);

                buffer[1] = (byte)(buffer[1] & 0xFC);
                if (DeviceIo.gls(drive, target, 4, 8389124, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
                if (DeviceIo.glr(drive, target, 4, 8388868, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                System.Array.Copy(buffer, savedSecondary, 512);

                buffer[2] = (byte)(buffer[2] & 0xFB);
                if (DeviceIo.gls(drive, target, 4, 8388868, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
            }
            else if (product == ProductCode.Ps5019)
            {
                if (DeviceIo.glr(drive, target, 4, 4160774328, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                System.Array.Copy(buffer, savedPrimary, 512);

                buffer[0] = (byte)(buffer[0] | 0x02);
                buffer[0] = (byte)(buffer[0] & 0xFE);
                if (DeviceIo.gls(drive, target, 4, 4160774328, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
                if (DeviceIo.glr(drive, target, 4, 4160774600, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                System.Array.Copy(buffer, savedSecondary, 512);

                buffer[1] = (byte)(buffer[1] & 0xFD);
                if (DeviceIo.gls(drive, target, 4, 4160774600, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
            }
            Thread.Sleep(1000);
            System.Array.Clear(portBuffer, 0, 512);
            if (DeviceIo.glq(drive, 72, 0, portBuffer, 1) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026822206));
                return false;
            }

            if ((portBuffer[0] & 0x20) == 0x20)
            {
                break;
            }
            if (enableAttempt == 0)
            {
                message = string.Format(StringTable2.fan(2026821708), portBuffer[0]);
                logger.Log(drive, message);
            }
            else
            {
                message = string.Format(StringTable2.fan(2026822032), portBuffer[0]);
                logger.Log(drive, message);
                return false;
            }
        }

        for (disableAttempt = 0; disableAttempt < 2; disableAttempt++)
        {
            if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
            {
                if (DeviceIo.glr(drive, target, 4, 8388880, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                buffer[0] &= 0xFE;
                if (DeviceIo.gls(drive, target, 4, 8388880, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
            }
            else if (product == ProductCode.Ps5013)
            {
                if (DeviceIo.glr(drive, target, 4, 8388868, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                buffer[2] = (byte)(buffer[2] | 0x04);
                if (DeviceIo.gls(drive, target, 4, 8388868, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
            }
            else if (product == ProductCode.Ps5019)
            {
                if (DeviceIo.glr(drive, target, 4, 4160774600, buffer, 512) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026759408));
                    return false;
                }
                buffer[1] = (byte)(buffer[1] | 0x02);
                if (DeviceIo.gls(drive, target, 4, 4160774600, buffer) != 0)
                {
                    logger.Log(drive, StringTable2.fan(2026736005));
                    return false;
                }
            }
            Thread.Sleep(1000);
            System.Array.Clear(portBuffer, 0, 512);
            if (DeviceIo.glq(drive, 72, 0, portBuffer, 1) != 0)
            {
                message = string.Format(StringTable2.fan(2026821335), portBuffer[0]);
                logger.Log(drive, message);
                return false;
            }
            if ((portBuffer[0] & 0x20) == 0)
            {
                break;
            }

            if (disableAttempt == 0)
            {
                message = string.Format(StringTable2.fan(2026821156), portBuffer[0]);
                logger.Log(drive, message);
            }
            else
            {
                message = string.Format(StringTable2.fan(2026821129), portBuffer[0]);
                logger.Log(drive, message);
                return false;
            }
        }


        if (product == ProductCode.Ps5012 || product == ProductCode.Ps5016)
        {
            if (DeviceIo.gls(drive, target, 4, 8388880, savedSecondary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if (DeviceIo.gls(drive, target, 4, 8389120, savedPrimary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
        }
        else if (product == ProductCode.Ps5013)
        {
            if (DeviceIo.gls(drive, target, 4, 8388868, savedSecondary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if (DeviceIo.gls(drive, target, 4, 8389124, savedPrimary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
        }
        else if (product == ProductCode.Ps5019)
        {
            if (DeviceIo.gls(drive, target, 4, 4160774600, savedSecondary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if (DeviceIo.gls(drive, target, 4, 4160774328, savedPrimary) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
        }

        return true;

    }

    public static bool PatchSecondaryRegisters(byte drive, int target, ProductCode product, Logger logger)
    {
        byte[] buffer = new byte[512];
        byte[] command = new byte[512];
        byte[] savedTertiary = new byte[512];
        string message;
        byte[] savedPrimary = new byte[512];
        byte[] savedSecondary = new byte[512];
        int setAttempt;
        int clearAttempt;
        int enableAttempt;
        int disableAttempt;
        string identifier = string.Empty;

        if (product != ProductCode.Ps5016)
        {
            return true;
        }

        logger.Log(drive, StringTable2.fan(2026735721));

        if (DeviceIo.glt(drive, buffer) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026735711));
            return false;
        }

        identifier = System.Text.Encoding.ASCII.GetString(buffer, 8, 16);
        if (!identifier.Contains(StringTable2.fan(2026734428)))
        {
            return true;

        }

        if (DeviceIo.glr(drive, target, 0x4, 8389120, buffer, 512) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026759408));
            return false;
        }
        System.Array.Copy(buffer, savedPrimary, 512);

        buffer[3] = (byte)((buffer[3] | 0x40) & 0xCF);

        if (DeviceIo.gls(drive, target, 0x4, 8389120, buffer) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026736005));
            return false;
        }
        if (DeviceIo.glr(drive, target, 0x1, 8388902, buffer, 512) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026759408));
            return false;
        }
        System.Array.Copy(buffer, savedSecondary, 512);


        buffer[0] = (byte)(buffer[0] & 0xFB);

        if (DeviceIo.gls(drive, target, 0x1, 8388902, buffer) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026736005));
            return false;
        }
        if (DeviceIo.glr(drive, target, 0x1, 8388903, buffer, 512) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026759408));
            return false;
        }
        System.Array.Copy(buffer, savedTertiary, 512);


        buffer[0] = (byte)(buffer[0] & 0xFB);
        if (DeviceIo.gls(drive, target, 0x1, 8388903, buffer) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026736005));
            return false;
        }

        for (setAttempt = 0; setAttempt < 2; setAttempt++)
        {
            command[0] = 0xF9;
            command[1] = 0xFF;
            if (DeviceFlashTool.ReadRegisterPair(drive, command) != 0)
            {
                message = string.Format(StringTable2.fan(2026821206), command[1], command[0]);
                logger.Log(drive, message);
                return false;
            }
            command[0] = 2;
            command[1] = 0;

            if (DeviceFlashTool.ReadRegisterPairAlt(drive, command) != 0)
            {
                message = string.Format(StringTable2.fan(2026821563), command[1], command[0]);
                logger.Log(drive, message);
                return false;
            }
            Thread.Sleep(1000);
            if (DeviceIo.glr(drive, target, 0x1, 8388902, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if ((buffer[0] & 0x02) == 0x02)
            {
                break;
            }
            if (setAttempt != 0)
            {
                message = string.Format(StringTable2.fan(2026821517), buffer[3], buffer[2], buffer[1], buffer[0]);
                logger.Log(drive, message);
                return false;
            }
        }

        for (clearAttempt = 0; clearAttempt < 2; clearAttempt++)
        {
            command[0] = 0;
            command[1] = 0;

            if (DeviceFlashTool.ReadRegisterPairAlt(drive, command) != 0)
            {
                message = string.Format(StringTable2.fan(2026821563), command[1], command[0]);
                logger.Log(drive, message);
                return false;
            }
            Thread.Sleep(1000);
            if (DeviceIo.glr(drive, target, 0x1, 8388902, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if ((buffer[0] & 0x02) == 0)
            {
                break;
            }
            if (clearAttempt != 0)
            {
                message = string.Format(StringTable2.fan(2026821517), buffer[3], buffer[2], buffer[1], buffer[0]);
                logger.Log(drive, message);
                return false;
            }
        }

        for (enableAttempt = 0; enableAttempt < 2; enableAttempt++)
        {
            command[0] = 4;
            command[1] = 0;

            if (DeviceFlashTool.ReadRegisterPairAlt(drive, command) != 0)
            {
                message = string.Format(StringTable2.fan(2026821563), command[1], command[0]);
                logger.Log(drive, message);
                return false;
            }
            Thread.Sleep(1000);
            if (DeviceIo.glr(drive, target, 0x1, 8388903, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if ((buffer[0] & 0x02) == 0x02)
            {
                break;
            }
            if (enableAttempt != 0)
            {
                message = string.Format(StringTable2.fan(2026821517), buffer[3], buffer[2], buffer[1], buffer[0]);
                logger.Log(drive, message);
                return false;
            }
        }

        for (disableAttempt = 0; disableAttempt < 2; disableAttempt++)
        {
            command[0] = 0;
            command[1] = 0;

            if (DeviceFlashTool.ReadRegisterPairAlt(drive, command) != 0)
            {
                message = string.Format(StringTable2.fan(2026821563), command[1], command[0]);
                logger.Log(drive, message);
                return false;
            }
            Thread.Sleep(1000);
            if (DeviceIo.glr(drive, target, 0x1, 8388903, buffer, 512) != 0)
            {
                logger.Log(drive, StringTable2.fan(2026736005));
                return false;
            }
            if ((buffer[0] & 0x02) == 0)
            {
                break;
            }
            if (disableAttempt != 0)
            {
                message = string.Format(StringTable2.fan(2026821517), buffer[3], buffer[2], buffer[1], buffer[0]);
                logger.Log(drive, message);
                return false;
            }
        }

        command[0] = 0xFF;
        command[1] = 0xFF;

        if (DeviceFlashTool.ReadRegisterPair(drive, command) != 0)
        {
            message = string.Format(StringTable2.fan(2026821206), command[1], command[0]);
            logger.Log(drive, message);
            return false;
        }

        if (DeviceIo.gls(drive, target, 0x1, 8388903, savedTertiary) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026736005));
            return false;
        }
        if (DeviceIo.gls(drive, target, 0x1, 8388902, savedSecondary) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026736005));
            return false;
        }
        if (DeviceIo.gls(drive, target, 0x4, 8389120, savedPrimary) != 0)
        {
            logger.Log(drive, StringTable2.fan(2026736005));
            return false;
        }
        return true;

    }

    public static bool ValidateCountLimits(byte drive, int target, ref FullDeviceReport report, Logger logger)
    {
        int limit = 0;
        if ((target == 7) || (target == 8))
        {
            limit = 50;
            int configuredMin;
            bool hasMin = int.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026821573), GetIniPath()), out configuredMin);
            if (hasMin)
            {
                limit = configuredMin;
            }

            if (report.Drive.RatioC < limit)
            {
                report.Identity.Field038 = StringTable2.fan(2026821427);
                report.Identity.Field039 = StringTable2.fan(2026821408) + limit + StringTable2.fan(2026821501) + report.Drive.RatioC + StringTable2.fan(2026821454);
                report.Identity.Field044 = StringTable2.fan(2026693444);
                return false;
            }

            if (report.Drive.Health == ProductCode.Ps5008)
            {
                limit = 500;
            }
            else if (report.Drive.Health == ProductCode.Ps5013)
            {
                limit = 350;
            }
            else if (report.Drive.Health == ProductCode.Ps5018)
            {
                limit = 1200;
            }
            else if ((report.Drive.Health == ProductCode.Ps5015) || (report.Drive.Health == ProductCode.Ps5019))
            {
                limit = 600;
            }
            else if (report.Drive.Health == ProductCode.Ps5021)
            {
                limit = 400;
            }
            else
            {
                limit = 800;
            }
            int configuredMax;
            bool hasMax = int.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026820784), GetIniPath()), out configuredMax);
            if (hasMax)
            {
                limit = configuredMax;
            }

            if (report.Drive.RatioC > limit)
            {
                report.Identity.Field038 = StringTable2.fan(2026820782);
                report.Identity.Field039 = StringTable2.fan(2026820755) + report.Drive.RatioC + StringTable2.fan(2026820808) + limit + StringTable2.fan(2026820645);
                report.Identity.Field044 = StringTable2.fan(2026693444);
                return false;
            }
        }
        return true;
    }
}
