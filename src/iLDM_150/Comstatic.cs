/*
 * Lists serial port names by reading the values under
 * HKEY_LOCAL_MACHINE\Hardware\DEVICEMAP\SERIALCOMM through the ANSI registry API in advapi32.
 * GetSerialPortNames opens the key, enumerates each value's data, takes the first COM name found
 * in it, and keeps each name once in registry order. Any exception during enumeration is
 * swallowed, and the key is closed only if it was opened. An empty array is returned when nothing
 * was found or the key could not be opened.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace iLDM_150
{
    class Comstatic
    {
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegCloseKey", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        static extern int RegCloseKey(int hKey);
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        static extern int RegOpenKey(uint hKey, string lpSubKey, ref int phkResult);
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        static extern int RegEnumValue(int hKey, int dwIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpValueName, ref int lpcbValueName, int lpReserved, int lpType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);
        const int ERROR_SUCCESS = 0;
        /// <summary>
        /// Predefined root key handle passed to RegOpenKey.
        /// </summary>
        const uint HKEY_LOCAL_MACHINE = 0x80000002;
        /// <summary>
        /// Return code that ends the enumeration loop.
        /// </summary>
        const int ERROR_NO_MORE_ITEMS = 259;

        public static string[] GetSerialPortNames()
        {
            string[] values = null;
            List<string> lstPortName = new List<string>();

            int hkey = -1;
            int result = RegOpenKey(HKEY_LOCAL_MACHINE,
                @"Hardware\DEVICEMAP\SERIALCOMM", ref hkey);

            try
            {
                if (result == ERROR_SUCCESS)
                {
                    int index = 0;
                    // Both buffers hold 255 characters. The size arguments are in/out, so
                    // RegEnumValue replaces them with the actual lengths.
                    int valueBufferSize = 255;
                    int returnValue = ERROR_SUCCESS;
                    string valueName = "".PadRight(valueBufferSize, ' ');
                    int valueNameSize = valueBufferSize;
                    int dataBufferSize = valueBufferSize;
                    string dataBuffer = "".PadRight(valueBufferSize, ' ');
                    // The loop stops only on ERROR_NO_MORE_ITEMS, and index advances by one value
                    // per pass.
                    while ((returnValue = RegEnumValue(hkey, index, ref valueName, ref valueNameSize, 0, 0, ref dataBuffer, ref dataBufferSize)) != ERROR_NO_MORE_ITEMS)
                    {
                        if (dataBufferSize > 0)
                        {
                            // A stored string's length includes its terminating null, which is
                            // trimmed before the text is taken.
                            if (dataBuffer[dataBufferSize - 1] == 0)
                                dataBufferSize--;
                            string item = dataBuffer.Substring(0, dataBufferSize);
                            // Matches COM1 to COM99; a longer number such as COM123 is cut to its
                            // first two digits, giving COM12.
                            string pattern = @"COM[1-9][0-9]?";
                            if (Regex.IsMatch(item, pattern, RegexOptions.IgnoreCase))
                            {
                                item = Regex.Match(item, pattern, RegexOptions.IgnoreCase).Value;
                                item = item.Trim(new char[] { '(', ')' });
                                //如果字符串不包含，即添加
                                if (!lstPortName.Contains(item))
                                {
                                    lstPortName.Add(item);
                                }
                            }
                        }
                        index++;
                        // Sizes are reset on each pass because the previous call shrank them to
                        // the last value's length.
                        valueName = "".PadRight(valueBufferSize, ' ');
                        valueNameSize = valueBufferSize;
                        dataBufferSize = valueBufferSize;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing only on success avoids passing the unopened -1 handle.
                if (result == ERROR_SUCCESS)
                    RegCloseKey(hkey);
            }
            if (lstPortName.Count == 0)
                values = new string[0];
            else
                values = lstPortName.ToArray();
            return values;
        }
    }
}
