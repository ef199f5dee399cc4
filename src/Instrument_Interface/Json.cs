/*
 * Holds a duration as a count of ticks and converts it to and from ISO 8601 duration text,
 * clock-style strings, minutes and millisecond strings. A Json.NET converter makes the type
 * serialise as duration text. Reading goes through XmlConvert.ToTimeSpan and writing goes through
 * ToJsonValue, so a value written by the converter reads back with its whole seconds. Every text
 * form folds whole days into the hour field instead of showing a day count.
 */
using Newtonsoft.Json;
using System;
using System.Xml;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class OneDayTimeSpan
    {
        /// <summary>
        /// Ticks are 100-nanosecond units, as in TimeSpan; nothing here keeps the value within one
        /// day.
        /// </summary>
        private long _ticks;

        public OneDayTimeSpan()
        {
            _ticks = 0;
        }

        public OneDayTimeSpan(long ticks)
        {
            _ticks = ticks;
        }

        public OneDayTimeSpan(int hours, int minutes, int seconds)
        {
            _ticks = new TimeSpan(hours, minutes, seconds).Ticks;
        }

        public OneDayTimeSpan(string jsonText)
        {
            // Expects ISO 8601 duration text such as PT01H30M00S; other text makes XmlConvert
            // throw a FormatException.
            _ticks = XmlConvert.ToTimeSpan(jsonText).Ticks;
        }

        public void AddSeconds(int seconds)
        {
            // One second is 10,000,000 ticks; the L suffix makes the product a long, so large
            // second counts are not multiplied in int.
            _ticks += seconds * 10000000L;
        }

        public override string ToString()
        {
            var timeSpan = new TimeSpan(_ticks);
            // Days are folded into hours, so 26 hours prints as 26:00:00 rather than rolling over
            // to 02:00:00.
            var hours = timeSpan.Days * 24 + timeSpan.Hours;
            return $"{hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
        }

        public string ToStringHHMM()
        {
            var timeSpan = new TimeSpan(_ticks);
            var hours = timeSpan.Days * 24 + timeSpan.Hours;
            return $"{hours:00}:{timeSpan.Minutes:00}";
        }

        public string ToJsonValue()
        {
            var timeSpan = new TimeSpan(_ticks);
            var hours = timeSpan.Days * 24 + timeSpan.Hours;
            return $"PT{hours:00}H{timeSpan.Minutes:00}M{timeSpan.Seconds:00}S";
        }

        public DateTime ToDateTime()
        {
            var timeSpan = new TimeSpan(_ticks);
            // The result is a date in year 1 whose time of day equals the span; a span of a day or
            // more moves the date forward.
            return new DateTime(timeSpan.Ticks);
        }

        public long Ticks => _ticks;

        public double GetTotalSeconds()
        {
            var timeSpan = new TimeSpan(_ticks);
            return timeSpan.TotalSeconds;
        }

        public double GetTotalMinutes()
        {
            var timeSpan = new TimeSpan(_ticks);
            return timeSpan.TotalMinutes;
        }

        public string ConvertMinutesToHoursMinutes()
        {
            // Truncates to whole minutes: 90.75 minutes gives 90, which prints as 01:30.
            var minutes = (int)GetTotalMinutes();
            var hours = minutes / 60;
            minutes %= 60;
            return $"{hours:00}:{minutes:00}";
        }

        public static int ConvertHoursMinutesToMinutes(string hoursMinutes)
        {
            // Only the exact five-character HH:MM shape is accepted, and the separator character
            // is not checked. "07:30" gives 7 * 60 + 30 = 450, while null, other lengths or
            // non-numeric parts give 0.
            if (hoursMinutes is {Length: 5})
            {
                var hoursStr = hoursMinutes.Substring(0, 2);
                var minutesStr = hoursMinutes.Substring(3, 2);
                if (int.TryParse(hoursStr, out var hours) && int.TryParse(minutesStr, out var minutes))
                {
                    return hours * 60 + minutes;
                }
            }

            return 0;
        }

        public static OneDayTimeSpan NullMsAsOneDayTimeSpan(string value)
        {
            // The literal NULL maps to a zero span; any other text must be a whole millisecond
            // count, or long.Parse throws.
            if (value == "NULL")
            {
                return new OneDayTimeSpan();
            }
            // One millisecond is 10,000 ticks, so "1500" becomes 15,000,000 ticks, which is 1.5
            // seconds.
            return new OneDayTimeSpan(long.Parse(value) * 10000);
        }

        public static OneDayTimeSpan MsAsOneDayTimeSpan(string value)
        {
            return new OneDayTimeSpan(long.Parse(value) * 10000);
        }
    }

    public class OneDayTimeSpanConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(OneDayTimeSpan));
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override object ReadJson(JsonReader reader, Type objectType,
            object existingValue, JsonSerializer serializer)
        {
            if (objectType != typeof(OneDayTimeSpan))
            {
                throw new ArgumentException();
            }

            // Only string tokens are parsed; a JSON null or a number token yields null.
            if (reader.Value is string jsonValue)
            {
                return new OneDayTimeSpan(jsonValue);
            }

            return null;
        }

        public override void WriteJson(JsonWriter writer, Object value,
            JsonSerializer serializer)
        {
            // Writes the PT..H..M..S text that ReadJson parses back, dropping any fraction of a
            // second.
            var text = ((OneDayTimeSpan)value).ToJsonValue();
            writer.WriteValue(text);
        }
    }
}
