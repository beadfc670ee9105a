/*
 * Decodes radiation-meter response frames into RadiationObj records, each holding a timestamp, a
 * signed reading, a unit and the raw function code. listdata picks the frame layout from the
 * command byte at index 1. 0xF2 and 0xF3 frames carry a run of 10-byte history records, and every
 * other code carries a single reading at fixed offsets. The private helpers rebuild each reading
 * from a flag byte (sign, overflow, decimal count), three bytes of packed digits and five time
 * bytes, and listdata appends each decoded object to the caller's list. The provider field is
 * rewritten for every reading, so concurrent calls on one instance share it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace RadiationMeter
{
    class AnalyzeData
    {
        //数据格式类
        NumberFormatInfo provider = null;


        public AnalyzeData()
        {
            provider = new NumberFormatInfo();
        }
        /// <summary>
        /// 分析数组，组合数据，加入时间
        /// </summary>
        /// <param name="listOutAnalyzeData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string listdata(ref List<RadiationObj> listOutAnalyzeData, byte[] data)
        {
            string strResult = "";

            // Index 1 holds the command code; index 0 is not read here.
            if (data[1] == 0xF2 || data[1] == 0xF3)
            {
                //历史数据
                //组包
                int nNumber = (data[2] << 8) | data[3];//长度

                // Bytes 2 and 3 give the payload length big-endian, and dividing by 10 gives the
                // record count: 0x00 0x1E is 30 bytes, so 3 records at offsets 4, 14 and 24. Any
                // remainder is dropped.
                nNumber /= 10;

                for (int i = 0; i < nNumber; i++)
                {
                    byte[] DataLog = new byte[10];
                    // Records follow the 4-byte header back to back, so the frame must hold at
                    // least 4 + 10*n bytes or Array.Copy throws.
                    Array.Copy(data, 4 + i * 10, DataLog, 0, DataLog.Length);
                    //解析每条数据单位
                    //数据
                    RadiationObj obj = new RadiationObj();
                    // Record layout: bytes 0-4 time, 5-7 packed digits, 8 flag byte, 9 unit code.
                    byte[] dateByte = new byte[5];
                    Array.Copy(DataLog, 0, dateByte, 0, dateByte.Length);
                    //辐射量
                    byte[] countByte = new byte[3];
                    Array.Copy(DataLog, 5, countByte, 0, countByte.Length);
                    //解析辐射量
                    string resultcount = parseOverflow(DataLog[8]);
                    // When bit 6 of the flag byte is set the value stays "OL" and the sign and
                    // digits are ignored; otherwise the result is the sign followed by the
                    // formatted number.
                    if (resultcount != "OL")
                    {
                        resultcount = parseSign(DataLog[8]);
                        resultcount += outDataString(parseDecimalLength(DataLog[8]), parseDataString(countByte));
                    }

                    //解析时间
                    obj.RadiationTime = parseTime(dateByte);
                    //加入辐射量
                    obj.RadiationData = resultcount;
                    // The last record byte is decoded into a unit and also kept as its decimal
                    // text, so 4 gives "μSv/h" and "4".
                    obj.RadiationUnit = unitinfo(DataLog[DataLog.Length - 1]);
                    obj.RadiationFun = DataLog[DataLog.Length - 1].ToString();

                    listOutAnalyzeData.Add(obj);
                }

            }
            else//F0,F1,F4,F5不同返回设置
            {
                //数据
                RadiationObj obj = new RadiationObj();
                byte[] dateByte = new byte[5];
                // Single-reading layout: time at 4-8, digits at 9-11, flag byte at 12, and the
                // unit code in the second-to-last byte of the frame, so the frame length decides
                // where the unit is read.
                Array.Copy(data, 4, dateByte, 0, dateByte.Length);
                //辐射量
                byte[] countByte = new byte[3];
                Array.Copy(data, 9, countByte, 0, countByte.Length);
                //解析辐射量
                string resultcount = parseOverflow(data[12]);
                if (resultcount != "OL")
                {
                    resultcount = parseSign(data[12]);
                    resultcount += outDataString(parseDecimalLength(data[12]), parseDataString(countByte));
                }
                
                //解析时间
                obj.RadiationTime = parseTime(dateByte);
                //加入辐射量
                obj.RadiationData = resultcount;
                obj.RadiationUnit = unitinfo(data[data.Length - 2]);
                obj.RadiationFun = data[data.Length - 2].ToString(); 
                listOutAnalyzeData.Add(obj);
                

            }
            return strResult;
        }
        /// <summary>
        /// 符号
        /// </summary>
        /// <param name="byteMessage"></param>
        /// <returns></returns>
        private string parseSign(byte byteMessage)
        {
            // Bit 7 of the flag byte marks a negative reading.
            if ((byteMessage & 0x80) > 0)
            {
                return "-";
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 解析溢出
        /// </summary>
        /// <param name="byteMessage"></param>
        /// <returns></returns>
        private string parseOverflow(byte byteMessage)
        {
            // Bit 6 of the flag byte marks an overflowed reading, shown as "OL".
            if ((byteMessage & 0x40) > 0)
            {
                return "OL";
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 解析小数点长度
        /// </summary>
        /// <param name="byteMessage"></param>
        /// <returns></returns>
        private int parseDecimalLength(byte byteMessage)
        {
            // The low 6 bits give how many of the six digits follow the decimal point.
            return (byteMessage & 0x3F);
        }
        /// <summary>
        /// 解析数据组
        /// </summary>
        /// <param name="byteMessage"></param>
        /// <returns></returns>
        private string parseDataString(byte[] byteMessage)
        {
            string resultString = "";
            // Each byte holds two digits, high nibble first, and earlier bytes are the less
            // significant ones. Prepending the low nibble and then the high nibble turns 0x56,
            // 0x34, 0x12 into "56", then "3456", then "123456".
            for (int i = 0; i < 3; i++)
            {
                byte packedDigits = byteMessage[i];
                resultString = (packedDigits & 0x0f).ToString() + resultString;
                resultString = (packedDigits >> 4 & 0x0f).ToString() + resultString;
            }
            return resultString;
        }
        /// <summary>
        /// 解析时间
        /// </summary>
        private string parseTime(byte[] byteMessage)
        {
            string year = "20";//年
            string month = "";//月
            string day = "";//日
            string hour = "";//小时
            string minute = "";//分钟
            // Time bytes are plain binary values, not packed digits: a year offset from 2000, then
            // month, day, hour and minute, each padded to two digits so the year stays four
            // digits.
            for (int i = 0; i < byteMessage.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        //年
                        if (byteMessage[i] < 10)
                        {
                            year += "0";
                        }
                        year += byteMessage[i];
                        break;
                    case 1:
                        //月
                        if (byteMessage[i] < 10)
                        {
                            month += "0";
                        }
                        month += byteMessage[i];
                        break;
                    case 2:
                        //日
                        if (byteMessage[i] < 10)
                        {
                            day += "0";
                        }
                        day += byteMessage[i];
                        break;
                    case 3:
                        //时
                        if (byteMessage[i] < 10)
                        {
                            hour += "0";
                        }
                        hour += byteMessage[i];
                        break;
                    case 4:
                        //分
                        if (byteMessage[i] < 10)
                        {
                            minute += "0";
                        }
                        minute += byteMessage[i];
                        break;
                }
            }

            // Output order is month-day-year hour:minute, the same MM-dd-yyyy order used in the
            // print title.
            return month + "-" + day + "-" + year + " " + hour + ":" + minute;
        }
        /// <summary>
        /// 输出指定格式数据字符串
        /// </summary>
        /// <param name="decimalLength"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        private string outDataString(int decimalLength, string digits)
        {
            string sDot = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int length = digits.Length;
            string strCount = digits.Insert(length - decimalLength, sDot);
            provider.NumberDecimalDigits = decimalLength;
            // Reformatting through provider drops leading zeros, always uses '.', and keeps
            // exactly decimalLength places, so "001234" with 3 decimals gives "1.234".
            strCount = Convert.ToDouble(strCount).ToString("F", provider);
            return strCount;
        }
        /// <summary>
        /// 测量单位
        /// </summary>
        /// <param name="byteMess"></param>
        /// <returns></returns>
        private string unitinfo(byte byteMess)
        {
            string str = "";
            // Codes 1-3 share μSv and codes 8-10 share pulse; any other code yields an empty unit.
            switch (byteMess)
            {
                case 0x01:
                    str = "μSv";
                    break;
                case 0x02:
                    str = "μSv";
                    break;
                case 0x03:
                    str = "μSv";
                    break;
                case 0x04:
                    str = "μSv/h";
                    break;
                case 0x05:
                    str = "mR/h";
                    break;
                case 0x06:
                    str = "cps";
                    break;
                case 0x07:
                    str = "cpm";
                    break;
                case 0x08:
                    str = "pulse";
                    break;
                case 0x09:
                    str = "pulse";
                    break;
                case 0x0a:
                    str = "pulse";
                    break;

            }
            return str;

        }

    }
}
