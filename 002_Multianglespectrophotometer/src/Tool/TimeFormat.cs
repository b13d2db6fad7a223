/*
 * Extension methods that format DateTime and DateTimeOffset values as "yyyy-MM-dd HH:mm:ss"
 * strings and parse such strings back using the invariant culture. Both format constants hold the
 * same pattern, so no output carries an offset.
 */
using System;
using System.Globalization;

namespace Multi_angle_spectrophotometer.Tool
{
    public static class TimeFormat
    {
        /// <summary>
        /// 格式化时间为带时区的字符串
        /// </summary>
        /// <param name="dateTimeOffset">类型</param>
        /// <returns>返回数据</returns>
        public static string ToStrTime(this DateTimeOffset dateTimeOffset)
        {
            return dateTimeOffset.ToString(FORMAT_TIME_WITH_ZONE);
        }

        /// <summary>
        /// 以某天为中心设置时分秒
        /// </summary>
        /// <param name="dateTimeOffset"></param>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public static string ToStrTime(this DateTimeOffset dateTimeOffset, TimeSpan timeSpan)
        {
            // Keeps the date and offset but replaces the time of day: any time on a given day with
            // timeSpan 23:59:59 gives that day at 23:59:59. A span of a day or more rolls over
            // into later days.
            return new DateTimeOffset(dateTimeOffset.Date.Add(timeSpan), dateTimeOffset.Offset).ToString(FORMAT_TIME);
        }

        /// <summary>
        /// 将时间格式化为不带时区字符串
        /// </summary>
        /// <param name="dateTime">类型</param>
        /// <returns>返回数据</returns>
        public static string ToStrTime(this DateTime dateTime)
        {
            return dateTime.ToString(FORMAT_TIME);
        }

        /// <summary>
        /// 不带时区的字符串转DateTime
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this string time)
        {
            // The input must match the pattern exactly, seconds included and with no offset; any
            // other shape throws FormatException.
            return DateTime.ParseExact(time, FORMAT_TIME, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 不带时区的字符串格式化为DateTimeOffset
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTimeOffset ToDateTimeOffset(this string time)
        {
            // The string carries no offset, so ParseExact assigns the local time zone's offset.
            return DateTimeOffset.ParseExact(time, FORMAT_TIME, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 不带时区的时间格式
        /// </summary>
        public static readonly string FORMAT_TIME = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 带时区的时间格式
        /// </summary>
        public static readonly string FORMAT_TIME_WITH_ZONE = "yyyy-MM-dd HH:mm:ss";
    }
}
