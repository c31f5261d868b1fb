/*
 * Stateless byte-level helpers: splitting an int into bytes, an XOR checksum over a frame, hex and
 * decimal character conversion, reading the number in a port name, testing each nibble of a byte
 * for a decimal digit, and printing a byte as bits. The ArrayList overloads copy the list to a
 * byte array and pass it to the array versions, so the list must hold only boxed bytes.
 */
using System;
using System.Collections;

using System.Text.RegularExpressions;

namespace TelnoZo.GSMCommCore
{
    public class BasicFunctions
    {

        /// <summary>
        /// With HI, 0x1234 splits into LO 0x34 and HI 0x12; HI drops any bits above 15.
        /// </summary>
        public static byte LO(int val)
        {
            return (byte)(val & 0x00FF);
        }
        public static byte HI(int val)
        {
            return (byte)((val >> 8) & 0x00FF);
        }

        #region CRC

        public static byte CRC_XOR_Get(ArrayList list)
        {
            return CRC_XOR_Get((byte[])list.ToArray(typeof(byte)));
        }

        /// <summary>
        /// XOR of every byte: {0x12, 0x34} gives 0x26, and an empty array gives 0.
        /// </summary>
        public static byte CRC_XOR_Get(byte[] list)
        {
            byte temp = 0;
            foreach (byte item in list)
            {
                temp ^= item;
            }
            return temp;
        }

        public static bool CRC_XOR_Check(ArrayList list)
        {
            return CRC_XOR_Check((byte[])list.ToArray(typeof(byte)));
        }

        /// <summary>
        /// A frame that ends in its own XOR byte folds to zero, so {0x12, 0x34, 0x26} passes; an
        /// empty array also passes.
        /// </summary>
        public static bool CRC_XOR_Check(byte[] list)
        {
            byte temp = 0;
            foreach (byte item in list)
            {
                temp ^= item;
            }
            return (temp == 0);
        }

        #endregion

        #region String/byte/char/integer converters

        /// <summary>
        /// Accepts either letter case; any character outside 0-9, a-f and A-F yields 0xFF.
        /// </summary>
        public static byte CharToByte(char ch)
        {
            //If char is number
            if ((ch >= '0') && (ch <= '9'))
            {
                return (byte)(ch - '0');
            }
            //Else if char is lower case letter
            else if ((ch >= 'a') && (ch <= 'f'))
            {
                return (byte)(ch - 'a' + 10);
            }
            //Else if char is upper case letter
            else if ((ch >= 'A') && (ch <= 'F'))
            {
                return (byte)(ch - 'A' + 10);
            }
            return 0xFF;
        }

        public static byte StrToByte(char Hi, char Lo, bool hex)
        {
            int r = hex ? 16 : 10;
            // For '4' and '2' this gives 0x42 in hex mode and 42 in decimal mode.
            return (byte)(CharToByte(Hi) * r + CharToByte(Lo));
        }


        public static int ParseCOMName(string name)
        {
            // Takes the first run of digits, so "COM12" gives 12.
            Match m = Regex.Match(name, @"\d+");
            if (!m.Success)
            {
                return -1;
            }
            else
            {
                return Convert.ToInt32(m.ToString());
            }
        }

        public static bool CheckDigitChar(char val)
        {
            if (val < '0' || val > '9')
            {
                return false;
            }
            return true;
        }

        public static bool CheckDigitByte(byte val)
        {
            return CheckDigitByteHI(val) & CheckDigitByteLO(val);
        }

        public static bool CheckDigitByteHI(byte val)
        {
            char ch;
            // X2 puts the high nibble first, so this tests the high nibble: 0x4F passes here but
            // fails CheckDigitByteLO.
            ch = val.ToString("X2")[0];
            if (ch < '0' || ch > '9')
            {
                return false;
            }
            return true;                
        }

        public static bool CheckDigitByteLO(byte val)
        {
            char ch;
            ch = val.ToString("X2")[1];
            if (ch < '0' || ch > '9')
            {
                return false;
            }
            return true;     
        }

        public static string FormatByteToBIN(byte data)
        {
            string temp = "";
            // Bits are prepended from least to most significant, with a space after the fourth, so
            // 0xA5 becomes "1010 0101".
            for (int i = 0; i < 8; i++)
            {
                if ((data & 0x01) != 0)
                {
                    temp = "1" + temp;
                }
                else
                {
                    temp = "0" + temp;
                }
                if (i == 3)
                {
                    temp = " " + temp;
                }
                data >>= 1;
            }
            return temp;
        }
        #endregion
    }
}
