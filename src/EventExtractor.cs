/*
 * Finds dates and times written in English in free text with one case-insensitive regular
 * expression. Find then turns each match into a moment relative to a given "now": DateOf resolves
 * the date part and TimeOf the time part, and any match that names an impossible date or time is
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EventExtractor
{
    // A date and time found in a text, with the words it came from.
    public class ExtractedDate
    {
        public DateTime When;
        public string Words;

        public override string ToString()
        {
            return When.ToString("ddd d MMM yyyy, HH:mm") + "  (\"" + Words + "\")";
        }
    }

    public static class Extractor
    {
        /// <summary>
        /// The month may be written out in full or as three letters (four for "sept"), with an
        /// optional trailing dot. DateOf only reads its first three letters.
        /// </summary>
        private const string Month = @"(?<month>jan(?:uary)?|feb(?:ruary)?|mar(?:ch)?|apr(?:il)?|may|june?|july?|aug(?:ust)?|sep(?:t(?:ember)?)?|oct(?:ober)?|nov(?:ember)?|dec(?:ember)?)\.?";
        /// <summary>
        /// An optional four-digit year, which may follow a comma, such as ", 2031".
        /// </summary>
        private const string Year = @"(?:,?\s+(?<year>\d{4}))?";
        /// <summary>
        /// One of these five forms: today or tomorrow; a weekday; month then day ("march 3rd"); day
        /// then month ("3 of march"); or numbers with the month first ("3/14", "3/14/31"). Each
        /// form sets exactly one of relative, weekday or day.
        /// </summary>
        private const string Date = @"(?:(?<relative>today|tomorrow)|(?<weekday>(?:mon|tues|wednes|thurs|fri|satur|sun)day)|"
            + Month + @"\s+(?<day>\d{1,2})(?:st|nd|rd|th)?" + Year + @"|(?<day>\d{1,2})(?:st|nd|rd|th)?\s+(?:of\s+)?" + Month + Year
            + @"|(?<monthnumber>\d{1,2})/(?<day>\d{1,2})(?:/(?<year>\d{4}|\d{2}))?)";
        /// <summary>
        /// A 12-hour time needs an a or p and may omit its minutes ("9am", "9:30 p.m."). A 24-hour
        /// time needs its minutes ("21:30"). Noon and midday name 12:00.
        /// </summary>
        private const string Time = @"(?:(?<hour>\d{1,2})(?::(?<minute>\d{2}))?\s*(?<ampm>[ap])\.?m\.?|(?<hour>\d{1,2}):(?<minute>\d{2})|(?<noon>noon|midday))";

        // A date with a time just before or after it, or either alone.
        private static readonly Regex expression = new Regex(@"\b(?:" + Date + @"(?:[\s,]*(?:(?:at|by|around|@)\s*)?" + Time + @")?|"
            + Time + @"(?:[\s,]*(?:on\s+)?" + Date + @")?)\b", RegexOptions.IgnoreCase);

        // The dates and times the text names, relative to now. A date without a time takes 6:00;
        // a time without a date is its next occurrence; a date without a year is the next such date.
        public static List<ExtractedDate> Find(string text, DateTime now)
        {
            List<ExtractedDate> found = new List<ExtractedDate>();
            // A null text is searched as empty and gives an empty list.
            foreach (Match match in expression.Matches(text ?? ""))
            {
                DateTime? date = DateOf(match, now);
                TimeSpan? time = TimeOf(match);
                // A time was written but TimeOf rejected it, as with "13pm" or "25:00". The whole
                // match is skipped rather than given 6:00.
                if (date == null || (time == null && (match.Groups["hour"].Success || match.Groups["noon"].Success)))
                    continue;
                DateTime when = date.Value + (time ?? TimeSpan.FromHours(6));
                // This applies only when no date was written, because DateOf then gave today. For
                // example, at 15:00 "10am" becomes 10:00 tomorrow. "today 10am" keeps 10:00 today
                // even when that has passed.
                if (when <= now && !match.Groups["day"].Success && !match.Groups["relative"].Success && !match.Groups["weekday"].Success)
                    when = when.AddDays(1);
                // Words keeps the matched text as written, for the picker to show.
                found.Add(new ExtractedDate { When = when, Words = match.Value });
            }
            return found;
        }

        // Null when the match names an impossible date; today when it names none.
        private static DateTime? DateOf(Match match, DateTime now)
        {
            Group relative = match.Groups["relative"], weekday = match.Groups["weekday"], day = match.Groups["day"];
            if (relative.Success)
                return now.Date.AddDays(relative.Value.ToLower() == "tomorrow" ? 1 : 0);
            if (weekday.Success)
            {
                // The group holds the full weekday name, such as "Friday", which parses
                // case-insensitively into DayOfWeek.
                DayOfWeek target = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), weekday.Value, true);
                // This gives 1 to 7 days ahead, so the weekday named is always a later day. On a
                // Wednesday (3), "friday" (5) gives (5 - 3 + 6) % 7 + 1 = 2 days ahead, and
                // "wednesday" gives 7.
                return now.Date.AddDays(((int)target - (int)now.DayOfWeek + 6) % 7 + 1);
            }
            // Only a time was written, so Find applies that time to today.
            if (!day.Success)
                return now.Date;
            // The month's position in the string of abbreviations, divided by 3, counts from zero.
            // For example, "sept" reads "sep" at index 24, and 24 / 3 + 1 = 9.
            int month = match.Groups["month"].Success
                ? "janfebmaraprmayjunjulaugsepoctnovdec".IndexOf(match.Groups["month"].Value.Substring(0, 3).ToLower()) / 3 + 1
                : int.Parse(match.Groups["monthnumber"].Value);
            int year = match.Groups["year"].Success ? int.Parse(match.Groups["year"].Value) : now.Year;
            // Two-digit years fall in the 2000s: "3/14/31" gives 2031.
            year += year < 100 ? 2000 : 0;
            // The month is checked before DaysInMonth, which would throw for a month outside 1 to
            // 12. Dates such as "2/30" or "13/1" give null.
            if (month < 1 || month > 12 || int.Parse(day.Value) < 1 || int.Parse(day.Value) > DateTime.DaysInMonth(year, month))
                return null;
            DateTime date = new DateTime(year, month, int.Parse(day.Value));
            // Only a date with no year written moves forward. On 10 June, "march 3" gives 3 March
            // of next year, while "march 3, 2020" stays in the past.
            return date < now.Date && !match.Groups["year"].Success ? date.AddYears(1) : date;
        }

        // Null when the match names no time, or an impossible one.
        private static TimeSpan? TimeOf(Match match)
        {
            // Noon is checked first because it sets no hour group.
            if (match.Groups["noon"].Success)
                return TimeSpan.FromHours(12);
            // No time was written; Find then uses 6:00 if the date is valid.
            if (!match.Groups["hour"].Success)
                return null;
            int hour = int.Parse(match.Groups["hour"].Value);
            // With no minutes written, the time falls on the hour: "9am" gives 9:00.
            int minute = match.Groups["minute"].Success ? int.Parse(match.Groups["minute"].Value) : 0;
            if (match.Groups["ampm"].Success)
            {
                // With a.m. or p.m., the hour must be from 1 to 12, so "0am" and "13pm" are
                // rejected.
                if (hour < 1 || hour > 12)
                    return null;
                // 12am gives 0, 12pm gives 12, and 3pm gives 3 + 12 = 15.
                hour = hour % 12 + (match.Groups["ampm"].Value.ToLower() == "p" ? 12 : 0);
            }
            // This bounds 24-hour times such as "24:00", and minutes in both forms.
            if (hour > 23 || minute > 59)
                return null;
            return new TimeSpan(hour, minute, 0);
        }
    }
}
